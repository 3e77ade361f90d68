/*
 * Runs a timed seat change for the lcium character in Scene_Stage12, written as a Boo.Lang
 * generator whose enumerator moves through numbered states. Archive05Generator.GetEnumerator gives
 * the scene to a DeskEnumerator. Each MoveNext call then does one stage: clear gameflag[10], start
 * music and the fadein alpha tween, and wait 0.7 s; rewrite the ten-slot desk_chara table for the
 * slot named by desk_val, swap which of each affected character's two GameObjects is active,
 * reverse the tween and wait 0.5 s; finally restore several scene objects and set gameflag[10]
 * again. desk_val and desk_chara are read from the scene, and desk_chara is indexed 0 to 9, so it
 * needs at least ten entries.
 */
using Boo.Lang;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public partial class Scene_Stage12 : MonoBehaviour
{
	internal sealed partial class Archive05Generator : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Each call builds a new DeskEnumerator bound to the scene held in ala, so enumerating the
		/// generator twice runs the whole sequence twice. The enumerator keeps no link back to this
		/// generator.
		/// </summary>
		public override IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new DeskEnumerator(ala);
		}

		/// <summary>
		/// State machine behind Archive05Generator. _state selects the stage MoveNext runs, and
		/// Yield(n, wait) stores n as the next state and the wait as Current. The pauses only
		/// happen if whatever drives MoveNext waits out each yielded WaitForSeconds before calling
		/// again. Every object, flag and table it touches lives on owner.
		/// </summary>
		[Serializable]
		internal sealed class DeskEnumerator : GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
		{
			/// <summary>
			/// Scene whose GameObjects, gameflag array, desk_val and desk_chara every state reads
			/// or changes. It is set once, by the constructor.
			/// </summary>
			internal Scene_Stage12 owner;

			/// <summary>
			/// Takes the scene to act on. _state is not set here, so the first MoveNext falls into
			/// the default branch unless _state already holds 1, 2 or 3.
			/// </summary>
			public DeskEnumerator(Scene_Stage12 self_)
			{
				owner = self_;
			}

			/// <summary>
			/// Advances one stage per call. It returns true while a wait is pending and false once
			/// finished. The order of states is default, then 2, then 3, then 1; state 1 is where
			/// the sequence rests after the last stage.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					default:
						// Cleared here and set back to true only in state 3, so gameflag[10] stays
						// false for the 0.7 s and 0.5 s waits and everything done between them.
						owner.js.gameflag[10] = false;
						// Starts scene music through BGMplay with index 32, before the tween
						// starts.
						owner.BGMplay(32);
						// Hides chara_sel for the sequence; no later state in this enumerator
						// turns it back on.
						owner.chara_sel.SetActive(false);
						// ef2 is stored on the scene rather than in a local because state 2 uses
						// it again to run the same tween backwards. If fadein carries no
						// TweenAlpha, ef2 becomes null and the Play call below throws.
						owner.ef2 = (TweenAlpha)owner.fadein.GetComponent(typeof(TweenAlpha));
						// Play(true) runs the alpha tween forward; state 2 later calls Play(false)
						// on the same component to reverse it.
						owner.ef2.Play(true);
						// fadein is switched on after its tween has been told to play forward.
						owner.fadein.SetActive(true);
						// Returns a 0.7 s wait and sets the next state to 2, so state 1 is skipped
						// on the way in.
						return Yield(2, new WaitForSeconds(0.7f));
					// State 1 is the resting state set by YieldDefault(1) in state 3, so any
					// further MoveNext returns false without touching the scene.
					case 1:
						return false;
					case 2:
						// Default pair before any slot is checked: chara_lcium hidden,
						// chara_lcium2 shown. If desk_val is outside 0 to 9, none of the blocks
						// below runs. The pair then stays this way, chara_lcium2 keeps its old
						// transform, and desk_chara is unchanged.
						owner.chara_lcium.SetActive(false);
						owner.chara_lcium2.SetActive(true);
						// Each desk_val block differs only in its slot index, target position and
						// yaw, and runs in three steps. First it swaps the object pair of whoever
						// the slot names now, then it removes "lcium" from the other nine slots,
						// then it toggles the slot between "lcium" and empty. desk_val is never
						// changed inside a block, so only one of these if blocks can run.
						if (owner.desk_val == 0)
						{
							// These checks read slot 0 before it is rewritten below, so they act
							// on its occupant at the start of the step. If that occupant is
							// "lcium", this undoes the default pair: chara_lcium is shown and
							// chara_lcium2 hidden.
							if (owner.desk_chara[0] == "lcium")
							{
								owner.chara_lcium.SetActive(true);
								owner.chara_lcium2.SetActive(false);
							}
							// Any other listed name gets its first object shown and its "2" object
							// hidden. An empty slot, or a name not in this list, changes no
							// object.
							if (owner.desk_chara[0] == "runaru")
							{
								owner.chara_runaru.SetActive(true);
								owner.chara_runaru2.SetActive(false);
							}
							if (owner.desk_chara[0] == "takuto")
							{
								owner.chara_takuto.SetActive(true);
								owner.chara_takuto2.SetActive(false);
							}
							if (owner.desk_chara[0] == "dornemex")
							{
								owner.chara_dornemex.SetActive(true);
								owner.chara_dornemex2.SetActive(false);
							}
							if (owner.desk_chara[0] == "bucyo")
							{
								owner.chara_bucyo.SetActive(true);
								owner.chara_bucyo2.SetActive(false);
							}
							if (owner.desk_chara[0] == "kasumi")
							{
								owner.chara_kasumi.SetActive(true);
								owner.chara_kasumi2.SetActive(false);
							}
							if (owner.desk_chara[0] == "minami")
							{
								owner.chara_minami.SetActive(true);
								owner.chara_minami2.SetActive(false);
							}
							if (owner.desk_chara[0] == "miwa")
							{
								owner.chara_miwa.SetActive(true);
								owner.chara_miwa2.SetActive(false);
							}
							if (owner.desk_chara[0] == "homare")
							{
								owner.chara_homare.SetActive(true);
								owner.chara_homare2.SetActive(false);
							}
							if (owner.desk_chara[0] == "kaicyo")
							{
								owner.chara_kaicyo.SetActive(true);
								owner.chara_kaicyo2.SetActive(false);
							}
							// Clears "lcium" from slots 1 to 9. After the toggle below, "lcium"
							// can then appear only in slot 0, so the whole table holds it at most
							// once.
							if (owner.desk_chara[1] == "lcium")
							{
								owner.desk_chara[1] = string.Empty;
							}
							if (owner.desk_chara[2] == "lcium")
							{
								owner.desk_chara[2] = string.Empty;
							}
							if (owner.desk_chara[3] == "lcium")
							{
								owner.desk_chara[3] = string.Empty;
							}
							if (owner.desk_chara[4] == "lcium")
							{
								owner.desk_chara[4] = string.Empty;
							}
							if (owner.desk_chara[5] == "lcium")
							{
								owner.desk_chara[5] = string.Empty;
							}
							if (owner.desk_chara[6] == "lcium")
							{
								owner.desk_chara[6] = string.Empty;
							}
							if (owner.desk_chara[7] == "lcium")
							{
								owner.desk_chara[7] = string.Empty;
							}
							if (owner.desk_chara[8] == "lcium")
							{
								owner.desk_chara[8] = string.Empty;
							}
							if (owner.desk_chara[9] == "lcium")
							{
								owner.desk_chara[9] = string.Empty;
							}
							// Toggle. If slot 0 held "lcium", it becomes empty; any other value,
							// another character's name included, is overwritten with "lcium".
							// Example: with desk_chara[0] == "runaru", chara_runaru is shown,
							// chara_runaru2 hidden, chara_lcium2 stays shown, and desk_chara[0]
							// ends as "lcium".
							if (owner.desk_chara[0] == "lcium")
							{
								owner.desk_chara[0] = string.Empty;
							}
							else
							{
								owner.desk_chara[0] = "lcium";
							}
							// Places chara_lcium2 at desk 0, (-2.826, 0, 15.045), with yaw 55°.
							// This runs even when the toggle emptied the slot; chara_lcium2 was
							// hidden above in that case and is moved while inactive.
							owner.chara_lcium2.transform.position = new Vector3(-2.826f, 0f, 15.045f);
							owner.chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
						}
						// Desk 1 block, following the same three steps as the desk 0 block, with
						// slot 1 as the target.
						if (owner.desk_val == 1)
						{
							// Reads slot 1's occupant before the toggle. Example: if slot 1 names
							// "kasumi", chara_kasumi is shown, chara_kasumi2 hidden, and slot 1 is
							// then overwritten with "lcium".
							if (owner.desk_chara[1] == "lcium")
							{
								owner.chara_lcium.SetActive(true);
								owner.chara_lcium2.SetActive(false);
							}
							if (owner.desk_chara[1] == "runaru")
							{
								owner.chara_runaru.SetActive(true);
								owner.chara_runaru2.SetActive(false);
							}
							if (owner.desk_chara[1] == "takuto")
							{
								owner.chara_takuto.SetActive(true);
								owner.chara_takuto2.SetActive(false);
							}
							if (owner.desk_chara[1] == "dornemex")
							{
								owner.chara_dornemex.SetActive(true);
								owner.chara_dornemex2.SetActive(false);
							}
							if (owner.desk_chara[1] == "bucyo")
							{
								owner.chara_bucyo.SetActive(true);
								owner.chara_bucyo2.SetActive(false);
							}
							if (owner.desk_chara[1] == "kasumi")
							{
								owner.chara_kasumi.SetActive(true);
								owner.chara_kasumi2.SetActive(false);
							}
							if (owner.desk_chara[1] == "minami")
							{
								owner.chara_minami.SetActive(true);
								owner.chara_minami2.SetActive(false);
							}
							if (owner.desk_chara[1] == "miwa")
							{
								owner.chara_miwa.SetActive(true);
								owner.chara_miwa2.SetActive(false);
							}
							if (owner.desk_chara[1] == "homare")
							{
								owner.chara_homare.SetActive(true);
								owner.chara_homare2.SetActive(false);
							}
							if (owner.desk_chara[1] == "kaicyo")
							{
								owner.chara_kaicyo.SetActive(true);
								owner.chara_kaicyo2.SetActive(false);
							}
							// Slot 0 is checked here in place of slot 1, so slots 0 and 2 to 9 are
							// cleared and slot 1 is left for the toggle.
							if (owner.desk_chara[0] == "lcium")
							{
								owner.desk_chara[0] = string.Empty;
							}
							if (owner.desk_chara[2] == "lcium")
							{
								owner.desk_chara[2] = string.Empty;
							}
							if (owner.desk_chara[3] == "lcium")
							{
								owner.desk_chara[3] = string.Empty;
							}
							if (owner.desk_chara[4] == "lcium")
							{
								owner.desk_chara[4] = string.Empty;
							}
							if (owner.desk_chara[5] == "lcium")
							{
								owner.desk_chara[5] = string.Empty;
							}
							if (owner.desk_chara[6] == "lcium")
							{
								owner.desk_chara[6] = string.Empty;
							}
							if (owner.desk_chara[7] == "lcium")
							{
								owner.desk_chara[7] = string.Empty;
							}
							if (owner.desk_chara[8] == "lcium")
							{
								owner.desk_chara[8] = string.Empty;
							}
							if (owner.desk_chara[9] == "lcium")
							{
								owner.desk_chara[9] = string.Empty;
							}
							// Empties slot 1 when it already held "lcium"; otherwise writes
							// "lcium" over whatever was there.
							if (owner.desk_chara[1] == "lcium")
							{
								owner.desk_chara[1] = string.Empty;
							}
							else
							{
								owner.desk_chara[1] = "lcium";
							}
							// Desk 1 is 0.606 further along x and 0.793 lower along z than desk 0
							// (-2.826, 15.045 to -2.22, 14.252), with the same 55° yaw.
							owner.chara_lcium2.transform.position = new Vector3(-2.22f, 0f, 14.252f);
							owner.chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
						}
						// Desk 2 block; only the slot index and target transform differ from the
						// blocks above.
						if (owner.desk_val == 2)
						{
							if (owner.desk_chara[2] == "lcium")
							{
								owner.chara_lcium.SetActive(true);
								owner.chara_lcium2.SetActive(false);
							}
							if (owner.desk_chara[2] == "runaru")
							{
								owner.chara_runaru.SetActive(true);
								owner.chara_runaru2.SetActive(false);
							}
							if (owner.desk_chara[2] == "takuto")
							{
								owner.chara_takuto.SetActive(true);
								owner.chara_takuto2.SetActive(false);
							}
							if (owner.desk_chara[2] == "dornemex")
							{
								owner.chara_dornemex.SetActive(true);
								owner.chara_dornemex2.SetActive(false);
							}
							if (owner.desk_chara[2] == "bucyo")
							{
								owner.chara_bucyo.SetActive(true);
								owner.chara_bucyo2.SetActive(false);
							}
							if (owner.desk_chara[2] == "kasumi")
							{
								owner.chara_kasumi.SetActive(true);
								owner.chara_kasumi2.SetActive(false);
							}
							if (owner.desk_chara[2] == "minami")
							{
								owner.chara_minami.SetActive(true);
								owner.chara_minami2.SetActive(false);
							}
							if (owner.desk_chara[2] == "miwa")
							{
								owner.chara_miwa.SetActive(true);
								owner.chara_miwa2.SetActive(false);
							}
							if (owner.desk_chara[2] == "homare")
							{
								owner.chara_homare.SetActive(true);
								owner.chara_homare2.SetActive(false);
							}
							if (owner.desk_chara[2] == "kaicyo")
							{
								owner.chara_kaicyo.SetActive(true);
								owner.chara_kaicyo2.SetActive(false);
							}
							// Clears "lcium" from slots 1, 0 and 3 to 9, leaving slot 2 for the
							// toggle.
							if (owner.desk_chara[1] == "lcium")
							{
								owner.desk_chara[1] = string.Empty;
							}
							if (owner.desk_chara[0] == "lcium")
							{
								owner.desk_chara[0] = string.Empty;
							}
							if (owner.desk_chara[3] == "lcium")
							{
								owner.desk_chara[3] = string.Empty;
							}
							if (owner.desk_chara[4] == "lcium")
							{
								owner.desk_chara[4] = string.Empty;
							}
							if (owner.desk_chara[5] == "lcium")
							{
								owner.desk_chara[5] = string.Empty;
							}
							if (owner.desk_chara[6] == "lcium")
							{
								owner.desk_chara[6] = string.Empty;
							}
							if (owner.desk_chara[7] == "lcium")
							{
								owner.desk_chara[7] = string.Empty;
							}
							if (owner.desk_chara[8] == "lcium")
							{
								owner.desk_chara[8] = string.Empty;
							}
							if (owner.desk_chara[9] == "lcium")
							{
								owner.desk_chara[9] = string.Empty;
							}
							// Slot 2 toggle: "lcium" becomes empty, and any other value becomes
							// "lcium".
							if (owner.desk_chara[2] == "lcium")
							{
								owner.desk_chara[2] = string.Empty;
							}
							else
							{
								owner.desk_chara[2] = "lcium";
							}
							// Desk 2 is at (-1.675, 0, 13.434), a step of +0.545 in x and -0.818
							// in z from desk 1, with yaw 55°.
							owner.chara_lcium2.transform.position = new Vector3(-1.675f, 0f, 13.434f);
							owner.chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
						}
						// Desk 3 block, with slot 3 as the target.
						if (owner.desk_val == 3)
						{
							if (owner.desk_chara[3] == "lcium")
							{
								owner.chara_lcium.SetActive(true);
								owner.chara_lcium2.SetActive(false);
							}
							if (owner.desk_chara[3] == "runaru")
							{
								owner.chara_runaru.SetActive(true);
								owner.chara_runaru2.SetActive(false);
							}
							if (owner.desk_chara[3] == "takuto")
							{
								owner.chara_takuto.SetActive(true);
								owner.chara_takuto2.SetActive(false);
							}
							if (owner.desk_chara[3] == "dornemex")
							{
								owner.chara_dornemex.SetActive(true);
								owner.chara_dornemex2.SetActive(false);
							}
							if (owner.desk_chara[3] == "bucyo")
							{
								owner.chara_bucyo.SetActive(true);
								owner.chara_bucyo2.SetActive(false);
							}
							if (owner.desk_chara[3] == "kasumi")
							{
								owner.chara_kasumi.SetActive(true);
								owner.chara_kasumi2.SetActive(false);
							}
							if (owner.desk_chara[3] == "minami")
							{
								owner.chara_minami.SetActive(true);
								owner.chara_minami2.SetActive(false);
							}
							if (owner.desk_chara[3] == "miwa")
							{
								owner.chara_miwa.SetActive(true);
								owner.chara_miwa2.SetActive(false);
							}
							if (owner.desk_chara[3] == "homare")
							{
								owner.chara_homare.SetActive(true);
								owner.chara_homare2.SetActive(false);
							}
							if (owner.desk_chara[3] == "kaicyo")
							{
								owner.chara_kaicyo.SetActive(true);
								owner.chara_kaicyo2.SetActive(false);
							}
							// Clears "lcium" from every slot except 3, in the order 1, 2, 0, 4 to
							// 9. The order does not matter because each check only empties a slot.
							if (owner.desk_chara[1] == "lcium")
							{
								owner.desk_chara[1] = string.Empty;
							}
							if (owner.desk_chara[2] == "lcium")
							{
								owner.desk_chara[2] = string.Empty;
							}
							if (owner.desk_chara[0] == "lcium")
							{
								owner.desk_chara[0] = string.Empty;
							}
							if (owner.desk_chara[4] == "lcium")
							{
								owner.desk_chara[4] = string.Empty;
							}
							if (owner.desk_chara[5] == "lcium")
							{
								owner.desk_chara[5] = string.Empty;
							}
							if (owner.desk_chara[6] == "lcium")
							{
								owner.desk_chara[6] = string.Empty;
							}
							if (owner.desk_chara[7] == "lcium")
							{
								owner.desk_chara[7] = string.Empty;
							}
							if (owner.desk_chara[8] == "lcium")
							{
								owner.desk_chara[8] = string.Empty;
							}
							if (owner.desk_chara[9] == "lcium")
							{
								owner.desk_chara[9] = string.Empty;
							}
							// Slot 3 toggle; a second entry at desk 3 removes lcium from the
							// table.
							if (owner.desk_chara[3] == "lcium")
							{
								owner.desk_chara[3] = string.Empty;
							}
							else
							{
								owner.desk_chara[3] = "lcium";
							}
							// Desk 3 is at (-1.101, 0, 12.708), a step of +0.574 in x and -0.726
							// in z from desk 2.
							owner.chara_lcium2.transform.position = new Vector3(-1.101f, 0f, 12.708f);
							owner.chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
						}
						// Desk 4 block, the last of the five desks that use yaw 55°.
						if (owner.desk_val == 4)
						{
							if (owner.desk_chara[4] == "lcium")
							{
								owner.chara_lcium.SetActive(true);
								owner.chara_lcium2.SetActive(false);
							}
							if (owner.desk_chara[4] == "runaru")
							{
								owner.chara_runaru.SetActive(true);
								owner.chara_runaru2.SetActive(false);
							}
							if (owner.desk_chara[4] == "takuto")
							{
								owner.chara_takuto.SetActive(true);
								owner.chara_takuto2.SetActive(false);
							}
							if (owner.desk_chara[4] == "dornemex")
							{
								owner.chara_dornemex.SetActive(true);
								owner.chara_dornemex2.SetActive(false);
							}
							if (owner.desk_chara[4] == "bucyo")
							{
								owner.chara_bucyo.SetActive(true);
								owner.chara_bucyo2.SetActive(false);
							}
							if (owner.desk_chara[4] == "kasumi")
							{
								owner.chara_kasumi.SetActive(true);
								owner.chara_kasumi2.SetActive(false);
							}
							if (owner.desk_chara[4] == "minami")
							{
								owner.chara_minami.SetActive(true);
								owner.chara_minami2.SetActive(false);
							}
							if (owner.desk_chara[4] == "miwa")
							{
								owner.chara_miwa.SetActive(true);
								owner.chara_miwa2.SetActive(false);
							}
							if (owner.desk_chara[4] == "homare")
							{
								owner.chara_homare.SetActive(true);
								owner.chara_homare2.SetActive(false);
							}
							if (owner.desk_chara[4] == "kaicyo")
							{
								owner.chara_kaicyo.SetActive(true);
								owner.chara_kaicyo2.SetActive(false);
							}
							// Clears "lcium" from slots 1 to 3, 0 and 5 to 9, leaving only slot 4
							// for the toggle.
							if (owner.desk_chara[1] == "lcium")
							{
								owner.desk_chara[1] = string.Empty;
							}
							if (owner.desk_chara[2] == "lcium")
							{
								owner.desk_chara[2] = string.Empty;
							}
							if (owner.desk_chara[3] == "lcium")
							{
								owner.desk_chara[3] = string.Empty;
							}
							if (owner.desk_chara[0] == "lcium")
							{
								owner.desk_chara[0] = string.Empty;
							}
							if (owner.desk_chara[5] == "lcium")
							{
								owner.desk_chara[5] = string.Empty;
							}
							if (owner.desk_chara[6] == "lcium")
							{
								owner.desk_chara[6] = string.Empty;
							}
							if (owner.desk_chara[7] == "lcium")
							{
								owner.desk_chara[7] = string.Empty;
							}
							if (owner.desk_chara[8] == "lcium")
							{
								owner.desk_chara[8] = string.Empty;
							}
							if (owner.desk_chara[9] == "lcium")
							{
								owner.desk_chara[9] = string.Empty;
							}
							// Slot 4 toggle.
							if (owner.desk_chara[4] == "lcium")
							{
								owner.desk_chara[4] = string.Empty;
							}
							else
							{
								owner.desk_chara[4] = "lcium";
							}
							// Desk 4 is at (-0.567, 0, 11.893), a step of +0.534 in x and -0.815
							// in z from desk 3, still with yaw 55°.
							owner.chara_lcium2.transform.position = new Vector3(-0.567f, 0f, 11.893f);
							owner.chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
						}
						// Desks 5 to 9 use the same swap, clearing and toggle steps. chara_lcium2
						// is turned to yaw -135°, 180° from the 55° used for desks 0 to 4.
						if (owner.desk_val == 5)
						{
							if (owner.desk_chara[5] == "lcium")
							{
								owner.chara_lcium.SetActive(true);
								owner.chara_lcium2.SetActive(false);
							}
							if (owner.desk_chara[5] == "runaru")
							{
								owner.chara_runaru.SetActive(true);
								owner.chara_runaru2.SetActive(false);
							}
							if (owner.desk_chara[5] == "takuto")
							{
								owner.chara_takuto.SetActive(true);
								owner.chara_takuto2.SetActive(false);
							}
							if (owner.desk_chara[5] == "dornemex")
							{
								owner.chara_dornemex.SetActive(true);
								owner.chara_dornemex2.SetActive(false);
							}
							if (owner.desk_chara[5] == "bucyo")
							{
								owner.chara_bucyo.SetActive(true);
								owner.chara_bucyo2.SetActive(false);
							}
							if (owner.desk_chara[5] == "kasumi")
							{
								owner.chara_kasumi.SetActive(true);
								owner.chara_kasumi2.SetActive(false);
							}
							if (owner.desk_chara[5] == "minami")
							{
								owner.chara_minami.SetActive(true);
								owner.chara_minami2.SetActive(false);
							}
							if (owner.desk_chara[5] == "miwa")
							{
								owner.chara_miwa.SetActive(true);
								owner.chara_miwa2.SetActive(false);
							}
							if (owner.desk_chara[5] == "homare")
							{
								owner.chara_homare.SetActive(true);
								owner.chara_homare2.SetActive(false);
							}
							if (owner.desk_chara[5] == "kaicyo")
							{
								owner.chara_kaicyo.SetActive(true);
								owner.chara_kaicyo2.SetActive(false);
							}
							// Clears "lcium" from slots 1 to 4, 0 and 6 to 9, leaving slot 5 for
							// the toggle.
							if (owner.desk_chara[1] == "lcium")
							{
								owner.desk_chara[1] = string.Empty;
							}
							if (owner.desk_chara[2] == "lcium")
							{
								owner.desk_chara[2] = string.Empty;
							}
							if (owner.desk_chara[3] == "lcium")
							{
								owner.desk_chara[3] = string.Empty;
							}
							if (owner.desk_chara[4] == "lcium")
							{
								owner.desk_chara[4] = string.Empty;
							}
							if (owner.desk_chara[0] == "lcium")
							{
								owner.desk_chara[0] = string.Empty;
							}
							if (owner.desk_chara[6] == "lcium")
							{
								owner.desk_chara[6] = string.Empty;
							}
							if (owner.desk_chara[7] == "lcium")
							{
								owner.desk_chara[7] = string.Empty;
							}
							if (owner.desk_chara[8] == "lcium")
							{
								owner.desk_chara[8] = string.Empty;
							}
							if (owner.desk_chara[9] == "lcium")
							{
								owner.desk_chara[9] = string.Empty;
							}
							// Slot 5 toggle.
							if (owner.desk_chara[5] == "lcium")
							{
								owner.desk_chara[5] = string.Empty;
							}
							else
							{
								owner.desk_chara[5] = "lcium";
							}
							// Desk 5 is at (0.947, 0, 17.566), the first of the -135° positions.
							owner.chara_lcium2.transform.position = new Vector3(0.947f, 0f, 17.566f);
							owner.chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
						}
						// Desk 6 block, with slot 6 as the target.
						if (owner.desk_val == 6)
						{
							if (owner.desk_chara[6] == "lcium")
							{
								owner.chara_lcium.SetActive(true);
								owner.chara_lcium2.SetActive(false);
							}
							if (owner.desk_chara[6] == "runaru")
							{
								owner.chara_runaru.SetActive(true);
								owner.chara_runaru2.SetActive(false);
							}
							if (owner.desk_chara[6] == "takuto")
							{
								owner.chara_takuto.SetActive(true);
								owner.chara_takuto2.SetActive(false);
							}
							if (owner.desk_chara[6] == "dornemex")
							{
								owner.chara_dornemex.SetActive(true);
								owner.chara_dornemex2.SetActive(false);
							}
							if (owner.desk_chara[6] == "bucyo")
							{
								owner.chara_bucyo.SetActive(true);
								owner.chara_bucyo2.SetActive(false);
							}
							if (owner.desk_chara[6] == "kasumi")
							{
								owner.chara_kasumi.SetActive(true);
								owner.chara_kasumi2.SetActive(false);
							}
							if (owner.desk_chara[6] == "minami")
							{
								owner.chara_minami.SetActive(true);
								owner.chara_minami2.SetActive(false);
							}
							if (owner.desk_chara[6] == "miwa")
							{
								owner.chara_miwa.SetActive(true);
								owner.chara_miwa2.SetActive(false);
							}
							if (owner.desk_chara[6] == "homare")
							{
								owner.chara_homare.SetActive(true);
								owner.chara_homare2.SetActive(false);
							}
							if (owner.desk_chara[6] == "kaicyo")
							{
								owner.chara_kaicyo.SetActive(true);
								owner.chara_kaicyo2.SetActive(false);
							}
							// Clears "lcium" from slots 1 to 5, 0 and 7 to 9.
							if (owner.desk_chara[1] == "lcium")
							{
								owner.desk_chara[1] = string.Empty;
							}
							if (owner.desk_chara[2] == "lcium")
							{
								owner.desk_chara[2] = string.Empty;
							}
							if (owner.desk_chara[3] == "lcium")
							{
								owner.desk_chara[3] = string.Empty;
							}
							if (owner.desk_chara[4] == "lcium")
							{
								owner.desk_chara[4] = string.Empty;
							}
							if (owner.desk_chara[5] == "lcium")
							{
								owner.desk_chara[5] = string.Empty;
							}
							if (owner.desk_chara[0] == "lcium")
							{
								owner.desk_chara[0] = string.Empty;
							}
							if (owner.desk_chara[7] == "lcium")
							{
								owner.desk_chara[7] = string.Empty;
							}
							if (owner.desk_chara[8] == "lcium")
							{
								owner.desk_chara[8] = string.Empty;
							}
							if (owner.desk_chara[9] == "lcium")
							{
								owner.desk_chara[9] = string.Empty;
							}
							// Slot 6 toggle.
							if (owner.desk_chara[6] == "lcium")
							{
								owner.desk_chara[6] = string.Empty;
							}
							else
							{
								owner.desk_chara[6] = "lcium";
							}
							// Desk 6 is at (1.54, 0, 16.8), a step of +0.593 in x and -0.766 in z
							// from desk 5.
							owner.chara_lcium2.transform.position = new Vector3(1.54f, 0f, 16.8f);
							owner.chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
						}
						// Desk 7 block, with slot 7 as the target.
						if (owner.desk_val == 7)
						{
							if (owner.desk_chara[7] == "lcium")
							{
								owner.chara_lcium.SetActive(true);
								owner.chara_lcium2.SetActive(false);
							}
							if (owner.desk_chara[7] == "runaru")
							{
								owner.chara_runaru.SetActive(true);
								owner.chara_runaru2.SetActive(false);
							}
							if (owner.desk_chara[7] == "takuto")
							{
								owner.chara_takuto.SetActive(true);
								owner.chara_takuto2.SetActive(false);
							}
							if (owner.desk_chara[7] == "dornemex")
							{
								owner.chara_dornemex.SetActive(true);
								owner.chara_dornemex2.SetActive(false);
							}
							if (owner.desk_chara[7] == "bucyo")
							{
								owner.chara_bucyo.SetActive(true);
								owner.chara_bucyo2.SetActive(false);
							}
							if (owner.desk_chara[7] == "kasumi")
							{
								owner.chara_kasumi.SetActive(true);
								owner.chara_kasumi2.SetActive(false);
							}
							if (owner.desk_chara[7] == "minami")
							{
								owner.chara_minami.SetActive(true);
								owner.chara_minami2.SetActive(false);
							}
							if (owner.desk_chara[7] == "miwa")
							{
								owner.chara_miwa.SetActive(true);
								owner.chara_miwa2.SetActive(false);
							}
							if (owner.desk_chara[7] == "homare")
							{
								owner.chara_homare.SetActive(true);
								owner.chara_homare2.SetActive(false);
							}
							if (owner.desk_chara[7] == "kaicyo")
							{
								owner.chara_kaicyo.SetActive(true);
								owner.chara_kaicyo2.SetActive(false);
							}
							// Clears "lcium" from slots 1 to 6, 0, 8 and 9.
							if (owner.desk_chara[1] == "lcium")
							{
								owner.desk_chara[1] = string.Empty;
							}
							if (owner.desk_chara[2] == "lcium")
							{
								owner.desk_chara[2] = string.Empty;
							}
							if (owner.desk_chara[3] == "lcium")
							{
								owner.desk_chara[3] = string.Empty;
							}
							if (owner.desk_chara[4] == "lcium")
							{
								owner.desk_chara[4] = string.Empty;
							}
							if (owner.desk_chara[5] == "lcium")
							{
								owner.desk_chara[5] = string.Empty;
							}
							if (owner.desk_chara[6] == "lcium")
							{
								owner.desk_chara[6] = string.Empty;
							}
							if (owner.desk_chara[0] == "lcium")
							{
								owner.desk_chara[0] = string.Empty;
							}
							if (owner.desk_chara[8] == "lcium")
							{
								owner.desk_chara[8] = string.Empty;
							}
							if (owner.desk_chara[9] == "lcium")
							{
								owner.desk_chara[9] = string.Empty;
							}
							// Slot 7 toggle.
							if (owner.desk_chara[7] == "lcium")
							{
								owner.desk_chara[7] = string.Empty;
							}
							else
							{
								owner.desk_chara[7] = "lcium";
							}
							// Desk 7 is at (2.03, 0, 16.014), a step of +0.49 in x and -0.786 in z
							// from desk 6.
							owner.chara_lcium2.transform.position = new Vector3(2.03f, 0f, 16.014f);
							owner.chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
						}
						// Desk 8 block, with slot 8 as the target.
						if (owner.desk_val == 8)
						{
							if (owner.desk_chara[8] == "lcium")
							{
								owner.chara_lcium.SetActive(true);
								owner.chara_lcium2.SetActive(false);
							}
							if (owner.desk_chara[8] == "runaru")
							{
								owner.chara_runaru.SetActive(true);
								owner.chara_runaru2.SetActive(false);
							}
							if (owner.desk_chara[8] == "takuto")
							{
								owner.chara_takuto.SetActive(true);
								owner.chara_takuto2.SetActive(false);
							}
							if (owner.desk_chara[8] == "dornemex")
							{
								owner.chara_dornemex.SetActive(true);
								owner.chara_dornemex2.SetActive(false);
							}
							if (owner.desk_chara[8] == "bucyo")
							{
								owner.chara_bucyo.SetActive(true);
								owner.chara_bucyo2.SetActive(false);
							}
							if (owner.desk_chara[8] == "kasumi")
							{
								owner.chara_kasumi.SetActive(true);
								owner.chara_kasumi2.SetActive(false);
							}
							if (owner.desk_chara[8] == "minami")
							{
								owner.chara_minami.SetActive(true);
								owner.chara_minami2.SetActive(false);
							}
							if (owner.desk_chara[8] == "miwa")
							{
								owner.chara_miwa.SetActive(true);
								owner.chara_miwa2.SetActive(false);
							}
							if (owner.desk_chara[8] == "homare")
							{
								owner.chara_homare.SetActive(true);
								owner.chara_homare2.SetActive(false);
							}
							if (owner.desk_chara[8] == "kaicyo")
							{
								owner.chara_kaicyo.SetActive(true);
								owner.chara_kaicyo2.SetActive(false);
							}
							// Clears "lcium" from slots 1 to 7, 0 and 9.
							if (owner.desk_chara[1] == "lcium")
							{
								owner.desk_chara[1] = string.Empty;
							}
							if (owner.desk_chara[2] == "lcium")
							{
								owner.desk_chara[2] = string.Empty;
							}
							if (owner.desk_chara[3] == "lcium")
							{
								owner.desk_chara[3] = string.Empty;
							}
							if (owner.desk_chara[4] == "lcium")
							{
								owner.desk_chara[4] = string.Empty;
							}
							if (owner.desk_chara[5] == "lcium")
							{
								owner.desk_chara[5] = string.Empty;
							}
							if (owner.desk_chara[6] == "lcium")
							{
								owner.desk_chara[6] = string.Empty;
							}
							if (owner.desk_chara[7] == "lcium")
							{
								owner.desk_chara[7] = string.Empty;
							}
							if (owner.desk_chara[0] == "lcium")
							{
								owner.desk_chara[0] = string.Empty;
							}
							if (owner.desk_chara[9] == "lcium")
							{
								owner.desk_chara[9] = string.Empty;
							}
							// Slot 8 toggle.
							if (owner.desk_chara[8] == "lcium")
							{
								owner.desk_chara[8] = string.Empty;
							}
							else
							{
								owner.desk_chara[8] = "lcium";
							}
							// Desk 8 is at (2.592, 0, 15.246), a step of +0.562 in x and -0.768 in
							// z from desk 7.
							owner.chara_lcium2.transform.position = new Vector3(2.592f, 0f, 15.246f);
							owner.chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
						}
						// Desk 9 block, the highest slot index this enumerator handles.
						if (owner.desk_val == 9)
						{
							// Example: with desk_val 9 and desk_chara[9] == "lcium", chara_lcium
							// is shown and chara_lcium2 hidden. Slot 9 is then emptied, and
							// chara_lcium2 is still moved to (3.14, 0, 14.51).
							if (owner.desk_chara[9] == "lcium")
							{
								owner.chara_lcium.SetActive(true);
								owner.chara_lcium2.SetActive(false);
							}
							if (owner.desk_chara[9] == "runaru")
							{
								owner.chara_runaru.SetActive(true);
								owner.chara_runaru2.SetActive(false);
							}
							if (owner.desk_chara[9] == "takuto")
							{
								owner.chara_takuto.SetActive(true);
								owner.chara_takuto2.SetActive(false);
							}
							if (owner.desk_chara[9] == "dornemex")
							{
								owner.chara_dornemex.SetActive(true);
								owner.chara_dornemex2.SetActive(false);
							}
							if (owner.desk_chara[9] == "bucyo")
							{
								owner.chara_bucyo.SetActive(true);
								owner.chara_bucyo2.SetActive(false);
							}
							if (owner.desk_chara[9] == "kasumi")
							{
								owner.chara_kasumi.SetActive(true);
								owner.chara_kasumi2.SetActive(false);
							}
							if (owner.desk_chara[9] == "minami")
							{
								owner.chara_minami.SetActive(true);
								owner.chara_minami2.SetActive(false);
							}
							if (owner.desk_chara[9] == "miwa")
							{
								owner.chara_miwa.SetActive(true);
								owner.chara_miwa2.SetActive(false);
							}
							if (owner.desk_chara[9] == "homare")
							{
								owner.chara_homare.SetActive(true);
								owner.chara_homare2.SetActive(false);
							}
							if (owner.desk_chara[9] == "kaicyo")
							{
								owner.chara_kaicyo.SetActive(true);
								owner.chara_kaicyo2.SetActive(false);
							}
							if (owner.desk_chara[1] == "lcium")
							{
								owner.desk_chara[1] = string.Empty;
							}
							if (owner.desk_chara[2] == "lcium")
							{
								owner.desk_chara[2] = string.Empty;
							}
							if (owner.desk_chara[3] == "lcium")
							{
								owner.desk_chara[3] = string.Empty;
							}
							if (owner.desk_chara[4] == "lcium")
							{
								owner.desk_chara[4] = string.Empty;
							}
							if (owner.desk_chara[5] == "lcium")
							{
								owner.desk_chara[5] = string.Empty;
							}
							if (owner.desk_chara[6] == "lcium")
							{
								owner.desk_chara[6] = string.Empty;
							}
							if (owner.desk_chara[7] == "lcium")
							{
								owner.desk_chara[7] = string.Empty;
							}
							if (owner.desk_chara[8] == "lcium")
							{
								owner.desk_chara[8] = string.Empty;
							}
							// Slot 0 is checked here in place of slot 9, which is left for the
							// toggle.
							if (owner.desk_chara[0] == "lcium")
							{
								owner.desk_chara[0] = string.Empty;
							}
							// Slot 9 toggle.
							if (owner.desk_chara[9] == "lcium")
							{
								owner.desk_chara[9] = string.Empty;
							}
							else
							{
								owner.desk_chara[9] = "lcium";
							}
							// Desk 9 is at (3.14, 0, 14.51), a step of +0.548 in x and -0.736 in z
							// from desk 8.
							owner.chara_lcium2.transform.position = new Vector3(3.14f, 0f, 14.51f);
							owner.chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
						}
						// Reverses the alpha tween started in the default state. Every object and
						// desk_chara change in this state happens between the forward and reverse
						// runs.
						owner.ef2.Play(false);
						// 0.5 s wait; the next call runs state 3.
						return Yield(3, new WaitForSeconds(0.5f));
					case 3:
						// fadein is turned off only after the 0.5 s wait, which gives the reverse
						// tween that long to play.
						owner.fadein.SetActive(false);
						// Turns cicon and flame back on and hides flame04. chara_sel, hidden in
						// the first state, is not restored here.
						owner.cicon.SetActive(true);
						owner.flame.SetActive(true);
						owner.flame04.SetActive(false);
						owner.SpeakFalse();
						// Sets gameflag[10] back to true, closing the span that began in the first
						// state.
						owner.js.gameflag[10] = true;
						// YieldDefault(1) leaves the enumerator in state 1 with a default Current.
						// Returning false ends the enumeration on this same call instead of
						// yielding one more time.
						YieldDefault(1);
						return false;
				}
			}
		}
	}

	[Serializable]
	internal sealed partial class hi : GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Holds a Scene_Stage12 reference, the same type DeskEnumerator keeps in owner.
		/// </summary>
		internal Scene_Stage12 alc;
	}
}
