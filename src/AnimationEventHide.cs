/*
 * Sets listed GameObjects inactive: Hide turns off one by index, skipping out-of-range indices;
 * HideAll turns off every entry.
 */
using UnityEngine;

public class AnimationEventHide : MonoBehaviour {
	
	public GameObject[] objects;
	public void Hide(int id)
	{
		if(id >= objects.Length || id < 0)
			return;
		
		objects[id].SetActive(false);
	}
	
	public void HideAll(int id)
	{
		for(int i = 0; i < objects.Length; i++)
		{
			objects[i].SetActive(false);
		}
	}
}
