/*
 * An AdventureNPC combat opponent. CombatPhase caches the attack states and queues idle clips.
 * ChooseAttack picks at random among the AttackType values that a PajakPath allows, and Attack
 * plays that clip, advances a fixed idle pattern and queues the next three idles. Update reports
 * the end of an attack through onAttackEnd once its clip passes a set point. PajakiDisable ends
 * combat, and cutscene 13 plays either at once or when the current attack ends.
 */
using UnityEngine;

public class GasienicaNPC : AdventureNPC
{	
	/// <summary>
	/// Indexed like AttackType's bits: 0 Slash, 1 Thrust1, 2 Thrust2, 3 Stab1, 4 Stab2.
	/// </summary>
	public AnimationClip[] attackClip;
	private AnimationState[] attackState;

	public bool isUnderAttack;
	
	private int idleId;
	
	[System.FlagsAttribute]
	public enum AttackType
	{
		Slash = 1 << 0,
		Thrust1 = 1 << 1,
		Thrust2 = 1 << 2,
		Stab1 = 1 << 3,
		Stab2 = 1 << 4,
	};
	
	public AttackType attackType;
	
	/// <summary>
	/// An entry of 0 queues CombatIdle1 and an entry of 1 queues CombatIdle2; idleId walks this
	/// fixed pattern.
	/// </summary>
	private int[] randomIdleLoop = new int[10]{0,0,1,0,1,0,1,0,1,1};
	public NPCHeadController npcHeadCombat;
	
	private System.Collections.Generic.List<AttackType> possibleAttack;
	
	private bool inAttackState;
	
	public GameObject weapon;
	public GameObject faja;
	
	public event OnAttackEnd onAttackEnd;

	public override int OnBeforeEnter(bool play)
	{
		return -1;
	}
	
	
	public void CombatPhase()
	{
		base.LookAtCtrl = npcHeadCombat;
		attackState = new AnimationState[5];
		for(int i = 0; i < attackClip.Length; i++)
		{
			attackState[i] = animation[attackClip[i].name];
		}
		
		// Clamp keeps the idles from looping, so the queued cross-fades play one after another.
		animation["CombatIdle1"].wrapMode = WrapMode.Clamp;
		animation["CombatIdle2"].wrapMode = WrapMode.Clamp;
		isUnderAttack = true;
		inAttackState = false;
		idleId = 0;
		QueueIdle();
	}
	
	public override void Update()
	{
		if(inAttackState)
		{
			// Each attack counts as ended partway through its clip; Slash, for example, ends at
			// 45.6% of it.
			if(attackState[0].enabled && ( attackState[0].normalizedTime >= 0.456f ))
			{
				AttackEnded();
			}
			if(attackState[1].enabled && (attackState[1].normalizedTime >= 0.455))
			{
				AttackEnded();
			}
			if(attackState[2].enabled && (attackState[2].normalizedTime >= 0.462f))
			{
				AttackEnded();
			}
			if(attackState[3].enabled && (attackState[3].normalizedTime >= 0.305f))
			{
				AttackEnded();
			}
			if(attackState[4].enabled && (attackState[4].normalizedTime >= 0.29))
			{
				AttackEnded();
			}
		}
	}
	
	public AttackType ChooseAttack(PajakPath path)
	{
		possibleAttack = new System.Collections.Generic.List<GasienicaNPC.AttackType>();
		foreach (AttackType type in System.Enum.GetValues(typeof(AttackType)))
		{
			if(path.IsAttackPosible(type))
			{
				possibleAttack.Add(type);
			}
		}
		
		// Random.Range with integers excludes the upper bound, so each allowed attack is equally
		// likely.
		attackType = possibleAttack[Random.Range(0,possibleAttack.Count)];
		return attackType;
	}
	
	private void QueueIdle()
	{
		for(int i = 0; i < 3; i++)
		{
			// Wraps past the end: idleId 8 reads entries 8, 9 and 0, which queues CombatIdle2,
			// CombatIdle2 and then CombatIdle1.
			int j = idleId+i;
			if(j >= randomIdleLoop.Length)
			{
				j -= randomIdleLoop.Length;
			}
			if(randomIdleLoop[j] == 0)
			{
				animation.CrossFadeQueued("CombatIdle1");
			}
			else
				if(randomIdleLoop[j] == 1)
			{
				animation.CrossFadeQueued("CombatIdle2");
			}
		}
	}
	
	public void Attack()
	{
		if(attackType == AttackType.Slash)
		{
			animation.CrossFade(attackState[0].name,0.3f,PlayMode.StopAll);
			SoundSystem.Instance.PlayAudioClip(SoundSystem.SoundPlayFlags.Sfx,"4/swist szabla");
		}
		if(attackType == AttackType.Thrust1)
		{
			animation.CrossFade(attackState[1].name,0.3f,PlayMode.StopAll);
		}
		if(attackType == AttackType.Thrust2)
		{
			animation.CrossFade(attackState[2].name,0.3f,PlayMode.StopAll);
		}
		if(attackType == AttackType.Stab1)
		{
			animation.CrossFade(attackState[3].name,0.3f,PlayMode.StopAll);
		}
		if(attackType == AttackType.Stab2)
		{
			animation.CrossFade(attackState[4].name,0.3f,PlayMode.StopAll);
		}
		inAttackState = true;
		idleId++;
		if(idleId >= randomIdleLoop.Length)
		{
			idleId = 0;
		}
		QueueIdle();
	}
	
	
	private void AttackEnded()
	{
		inAttackState = false;
		if(onAttackEnd != null)
		{
			onAttackEnd();
		}
		// If combat was ended during this attack, the cutscene that PajakiDisable held back plays
		// now.
		if(!isUnderAttack)
		{
			CutsceneManager.Instance.PlayCutsceneChecked(13,true);
		}
	}
	
	public void PajakiDisable()
	{
		isUnderAttack = false;
		animation["CombatIdle1"].wrapMode = WrapMode.Loop;
		animation.CrossFade("CombatIdle1",1.0f);
		if(!inAttackState)
		{
			CutsceneManager.Instance.PlayCutsceneChecked(13,true);
		}
	}
	
	public void SchowajBron(string s, int p)
	{
		weapon.SetActive(false);
	}
	
	/// <summary>
	/// A p of 0 hides the object and a p of 1 shows it; other values change nothing.
	/// </summary>
	public void PokazFaje(string s, int p)
	{
		if(p == 0)
		{
			faja.SetActive(false);
		}
		
		if(p == 1)
		{
			faja.SetActive(true);
		}
	}
}
