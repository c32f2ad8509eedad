/*
 * Keeps one portal's collider group enabled, chosen by game variable 30273, and plays exit and
 * entry cutscenes when the hero moves between portals. OnBeforeEnter restores the group from the
 * variable on scene entry. OnPortalEnter stores the new id, swaps the groups and plays cutscenes
 * that depend on which portal was left and which was reached.
 */
using System;
using UnityEngine;

public class RasputinPortale : AdventureItem
{  [Serializable] public class PortalInfo
   { public Collider[] avaiable;
     
     public void SetActive()
     { for (int a = 0; a < avaiable.Length; a++)
       avaiable[a].enabled = true; }
     public void SetDeactive()
     { for (int a = 0; a < avaiable.Length; a++)
       avaiable[a].enabled = false; } }

   public PortalInfo[] portal;
   public AdventureItem[] kladka;

   int activePortal;

   public override int OnBeforeEnter(bool play) {
	 activePortal = AdventureManager.Instance.GetVariable(30273);

     for (int a = 0; a < portal.Length; a++)
	  portal[a].SetDeactive();
	 // The stored value must be a valid index into portal.
	 portal[activePortal].SetActive();
     return -1;
   }

   public void OnPortalEnter(string s, int id)
   { AdventureManager.Instance.SetVariable(30273, id);
     portal[activePortal].SetDeactive();

     // activePortal still holds the portal being left: going from 1 to 2 plays 84 here, then 72
     // below.
     CutsceneManager.Instance.PlayCutscene(83+activePortal);
     if (activePortal==0)
      CutsceneManager.Instance.PlayCutscene(93);

     activePortal = id;
     portal[activePortal].SetActive();

     CutsceneManager.Instance.PlayCutscene(70+activePortal);

     if (activePortal==0 && AdventureManager.Instance.GetVariable(1849)==7)
     	CutsceneManager.Instance.PlayCutscene(80);

     if (activePortal==2)
     { 	if (AdventureManager.Instance.GetVariable(30274)==3)
        { CutsceneManager.Instance.PlayCutscene(75);
          CutsceneManager.Instance.PlayCutscene(76);
          CutsceneManager.Instance.PlayCutscene(77); }
        else
        { CutsceneManager.Instance.PlayCutscene(88);
          CutsceneManager.Instance.PlayCutscene(89);
          CutsceneManager.Instance.PlayCutscene(90);

          if (AdventureManager.Instance.GetVariable(1841)==7)
	          CutsceneManager.Instance.PlayCutscene(75);
       	  if (AdventureManager.Instance.GetVariable(1842)==7)
	          CutsceneManager.Instance.PlayCutscene(76);
 		}
     }
     else
     { kladka[0].SetColliderEnabled(false, true);
	   kladka[1].SetColliderEnabled(false, true);
	   kladka[2].SetColliderEnabled(false, true); }
}
}
