using System;
using UnityEngine;

/// <summary>
/// Named idles of an NPC: StartIdle cross-fades the NPC's Animation to the clip of the named idle.
/// </summary>
public class NPCIdleBehaviour : MonoBehaviour
{
    [Serializable]
    public class Idle
    {
        public string name;
        public string clip;
    }

    public Idle[] idles;
    public float fadeLength = 0.3f;

    public void StartIdle(string idleName)
    {
        foreach (Idle idle in idles)
        {
            if (idle.name == idleName)
            {
                animation.CrossFade(idle.clip, fadeLength);
                return;
            }
        }
    }
}
