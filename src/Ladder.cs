/*
 * Holds per-ladder settings for the inspector: entry, bottom, top and exit transforms, integer
 * entry and exit types for each end, and a telekinesis time defaulting to five seconds.
 */
using UnityEngine;

public class Ladder : MonoBehaviour
{

    public enum Side
    {
        Left,
        Right,
        Telekinesis
    }

	public bool alignWithLadder;
	public bool align;
	public bool pickAtTop;
	public Side PickSide;
	public Transform entry;
	public Transform bottom;
	public Transform top;
	public Transform exit;
	public int BottomEntryType;
	public int TopEntryType;
	public int BottomExitType;
	public int TopExitType;
	public int layerToActvate;
	public Transform rotation;
	public bool NoOffMeshLink;
	public Transform PostLadderWalk;
    public float TelekinesisTime = 5f;
}
