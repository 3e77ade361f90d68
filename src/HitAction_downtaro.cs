/*
 * Knocks the character down behind a fade when a collider named fighter_col stays in its trigger.
 * OnTriggerStay returns a hand-built enumerator, and Unity runs it as a coroutine. That enumerator
 * keeps the collider and this component so its states can reach them across the two waits. At the
 * end it sets gameflag[FlagInt] on the Game_item_twin taken from aa, and then disables this
 * component.
 */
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

	/// <summary>
	/// This indexes js.gameflag, which has 23 entries, so it must be from 0 to 22.
	/// </summary>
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
		// aa must carry a Game_item_twin, because the last state writes through js without a
		// check.
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin));
	}

	public virtual IEnumerator OnTriggerStay(Collider other)
	{
		// Each call builds a fresh enumerator, so every stay message starts its own run from the
		// first state.
		return new OnTriggerStayGenerator(other, this).GetEnumerator();
	}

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

		/// <summary>
		/// Each enumerator gets its own copy of the other and owner references, starting from the
		/// default state.
		/// </summary>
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

			/// <summary>
			/// The first call knocks taro down behind the fade and waits 0.7 s, state 2 fades back
			/// and waits 0.5 s, state 3 sets the flag and ends. State 1 is the finished state.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
					{
						if (other.gameObject.name == "fighter_col")
						{
							// The collider goes off first, as in HitAction_magictaro, so the stay
							// does not restart this while the waits run.
							((CapsuleCollider)owner.GetComponent(typeof(CapsuleCollider))).enabled = false;
							owner.ef2 = (TweenAlpha)owner.fadein.GetComponent(typeof(TweenAlpha));
							owner.ef2.Play(true);
							owner.fadein.SetActive(true);
							owner.BGMplay(0);
							owner.animation.CrossFade("chara_miko@down01", 1f);
							owner.belbevik.SetActive(false);
							return Yield(2, new WaitForSeconds(0.7f));
						}
						// A collider with any other name ends the run at once by going straight to
						// the finished state.
						YieldDefault(1);
						return false;
					}
					case 2:
					{
						// This reverses the tween that the first state fetched and started, so it
						// relies on ef2 having been set there.
						owner.ef2.Play(false);
						return Yield(3, new WaitForSeconds(0.5f));
					}
					case 3:
					{
						owner.fadein.SetActive(false);
						((CapsuleCollider)owner.GetComponent(typeof(CapsuleCollider))).enabled = true;
						// The collider is turned back on before the flag is set and before the
						// component is disabled.
						owner.js.gameflag[owner.FlagInt] = true;
						((HitAction_downtaro)owner.GetComponent(typeof(HitAction_downtaro))).enabled = false;
						YieldDefault(1);
						return false;
					}
					case 1:
					{
						return false;
					}
				}
			}
		}
	}
}
