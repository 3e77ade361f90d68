using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

[Serializable]
public partial class HitAction_downtaro : MonoBehaviour
{
	public AudioClip[] BGM;

	public AudioSource audioSource;

	public int FlagInt;

	public GameObject belbevik;

	public GameObject fadein;

	public TweenAlpha ef2;

	public GameObject aa;

	public Game_item_twin js;

	public HitAction_downtaro()
	{
		BGM = new AudioClip[6];
	}

	public virtual void Start()
	{
		// aa must carry a Game_item_twin, otherwise js stays null and any later use of it fails.
		js = (Game_item_twin)(object)aa.GetComponent(typeof(Game_item_twin));
	}

	/// <summary>
	/// Unity runs an IEnumerator-returning trigger callback as a coroutine, so the wait steps run
	/// across frames.
	/// </summary>
	public virtual IEnumerator OnTriggerStay(Collider other)
	{
		return new OnTriggerStayGenerator(other, this).GetEnumerator();
	}

	/// <summary>
	/// BGMno must index an assigned clip in BGM, which holds six entries by default.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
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

		internal HitAction_downtaro owner;

		public OnTriggerStayGenerator(Collider other, HitAction_downtaro self_)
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

			internal HitAction_downtaro owner;

			public OnTriggerStayEnumerator(Collider other, HitAction_downtaro self_)
			{
				this.other = other;
				owner = self_;
			}
		}
	}
}
