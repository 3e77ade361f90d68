using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

[Serializable]
public partial class HitAction_minamistage : MonoBehaviour
{
	public AudioClip[] BGM;

	public AudioSource audioSource;

	public GameObject DoorObj;

	public GameObject DoorObj2;

	public Vector3 MovePoint;

	public int FlagIntON;

	public int FlagIntOFF;

	public GameObject fadein;

	public TweenAlpha ef2;

	public GameObject aa;

	public Game_item_miko js;

	public HitAction_minamistage()
	{
		BGM = new AudioClip[6];
		// Defaults to 25 units along x.
		MovePoint = new Vector3(25f, 0f, 0f);
	}

	public virtual void Start()
	{
		// aa must carry a Game_item_miko, otherwise js stays null.
		js = (Game_item_miko)(object)aa.GetComponent(typeof(Game_item_miko));
	}

	/// <summary>
	/// Unity runs an IEnumerator-returning trigger callback as a coroutine, so the generated
	/// enumerator is what advances across frames.
	/// </summary>
	public virtual IEnumerator OnTriggerStay(Collider other)
	{
		return new OnTriggerStayGenerator(other, this).GetEnumerator();
	}

	public virtual void BGMplay(int BGMno)
	{
		// BGMno must index an assigned clip in BGM, which holds six entries by default.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public virtual void Main()
	{
	}

	[Serializable]
	internal sealed partial class OnTriggerStayGenerator : GenericGenerator<WaitForSeconds>
	{
		internal Collider other;

		internal HitAction_minamistage owner;

		public OnTriggerStayGenerator(Collider other, HitAction_minamistage self_)
		{
			this.other = other;
			owner = self_;
		}

		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new OnTriggerStayEnumerator(other, owner);
		}

		[Serializable]
		internal sealed partial class OnTriggerStayEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			internal Collider other;

			internal HitAction_minamistage owner;

			public OnTriggerStayEnumerator(Collider other, HitAction_minamistage self_)
			{
				this.other = other;
				owner = self_;
			}
		}
	}
}
