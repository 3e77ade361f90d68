/*
 * Moves the character behind a fade when an object named chara_minami stays in this trigger. The
 * coroutine disables the collider, fades out and plays clip 0, then waits 0.7 s. It moves
 * js.character, the Game_item_miko's object rather than the collider that touched, to MovePoint,
 * swaps the two doors and sets one flag while clearing another. It then fades back, waits 0.5 s
 * and turns the collider on again. Because this component is never disabled, the sequence can run
 * again on a later contact.
 */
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

	/// <summary>
	/// This defaults to (25,0,0), and it is used as a world position for both the character and the
	/// stored posi.
	/// </summary>
	public Vector3 MovePoint;

	/// <summary>
	/// Both indices point into Game_item_miko's 51 flags, so they must be from 0 to 50.
	/// </summary>
	public int FlagIntON;

	public int FlagIntOFF;

	public GameObject fadein;

	public TweenAlpha ef2;

	public GameObject aa;

	public Game_item_miko js;

	public HitAction_minamistage()
	{
		BGM = new AudioClip[6];
		MovePoint = new Vector3(25f, 0f, 0f);
	}

	public virtual void Start()
	{
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
	}

	public virtual IEnumerator OnTriggerStay(Collider other)
	{
		// Unity runs the returned enumerator as a coroutine, and each stay message starts a fresh
		// run from the first state.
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

			/// <summary>
			/// The first call fades out and waits 0.7 s, state 2 moves minami to MovePoint, swaps
			/// the doors and the flags behind the fade and waits 0.5 s, state 3 ends. State 1 is the
			/// finished state.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
					{
						if (other.gameObject.name == "chara_minami")
						{
							((CapsuleCollider)owner.GetComponent(typeof(CapsuleCollider))).enabled = false;
							owner.ef2 = (TweenAlpha)owner.fadein.GetComponent(typeof(TweenAlpha));
							owner.ef2.Play(true);
							owner.fadein.SetActive(true);
							owner.BGMplay(0);
							return Yield(2, new WaitForSeconds(0.7f));
						}
						// A collider with any other name ends the run at once by going straight to
						// the finished state.
						YieldDefault(1);
						return false;
					}
					case 2:
					{
						// As in HitAction_nurseopen: posi and rota are stored to match the new pose.
						owner.js.character.transform.position = owner.MovePoint;
						owner.js.posi = owner.MovePoint;
						// rota is read back from the character's current Y angle, because the move
						// changes only its position.
						owner.js.rota = owner.js.character.transform.localEulerAngles.y;
						owner.DoorObj.SetActive(false);
						owner.DoorObj2.SetActive(true);
						// The clear runs after the set, so if FlagIntON equals FlagIntOFF that
						// flag ends up false.
						owner.js.gameflag[owner.FlagIntON] = true;
						owner.js.gameflag[owner.FlagIntOFF] = false;
						owner.ef2.Play(false);
						return Yield(3, new WaitForSeconds(0.5f));
					}
					case 3:
					{
						// The collider comes back on only after the fade is hidden, so a new run
						// cannot start during the transition.
						owner.fadein.SetActive(false);
						((CapsuleCollider)owner.GetComponent(typeof(CapsuleCollider))).enabled = true;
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
