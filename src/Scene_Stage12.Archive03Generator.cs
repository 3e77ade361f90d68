/*
 * Runs a timed Scene_Stage12 sequence as a Boo-style coroutine that toggles whether "takuto" holds
 * the desk_chara slot picked by desk_val. The first step starts the TweenAlpha on fadein and waits
 * 0.7 s. The middle step updates the desk table and the paired chara_X / chara_X2 objects, moves
 * chara_takuto2, reverses the tween and waits 0.5 s. The last step restores the UI objects and
 * ends. All data lives on the owning scene through self: js.gameflag[10] stays false from the
 * first step to the last, and ef2 is set in the first step and reused in the second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Scene_Stage12 : MonoBehaviour 
{
	internal sealed partial class Archive03Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// The enumerator behind Archive03Generator. Its _state value picks which step MoveNext runs
		/// next, and every wait it yields is a WaitForSeconds.
		/// </summary>
		[System.Serializable]
		internal sealed class Archive03Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Scene whose objects, flags and desk table MoveNext reads and changes. It must be set
			/// before the first MoveNext, since every step dereferences it.
			/// </summary>
			internal Scene_Stage12 self;
			/// <summary>
			/// Only stores the scene. The first MoveNext therefore reaches the default branch as
			/// long as the starting _state is not 1, 2 or 3.
			/// </summary>
			public Archive03Enumerator(Scene_Stage12 self_) => self = self_;
			/// <summary>
			/// Each call runs one step. It either returns Yield(next state, wait), which hands
			/// Unity a WaitForSeconds and returns true, or returns false to finish. The order is
			/// default, then 2, then 3, then 1, with about 1.2 s of waiting in all.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
				// Every _state other than 1, 2 and 3 lands here, including the first call.
				// gameflag[10] is cleared before anything else and set back to true only in case
				// 3, so it reads false across both waits.
				default:
					self.js.gameflag[10] = false;
					self.BGMplay(32);
					self.chara_sel.SetActive(false);
					// ef2 is cached here because case 2 calls ef2.Play(false) on the same
					// component, so this step must run first. If fadein has no TweenAlpha,
					// GetComponent returns null, the cast keeps it null, and the next line throws.
					self.ef2 = (TweenAlpha)self.fadein.GetComponent(typeof(TweenAlpha));
					self.ef2.Play(true);
					self.fadein.SetActive(true);
					// Stores 2 as the next state and the 0.7 s wait as Current. Unity resumes the
					// coroutine in case 2 after that delay.
					return Yield(2, new WaitForSeconds(0.7f));
				case 2:
					// These two calls set the starting case: chara_takuto hidden and chara_takuto2
					// shown. A desk branch below reverses them only when takuto already sat at the
					// chosen desk. If desk_val is outside 0 to 9, no branch matches, desk_chara is
					// left as it was, and chara_takuto2 keeps its previous transform.
					self.chara_takuto.SetActive(false);
					self.chara_takuto2.SetActive(true);
					// Desk 0 branch. Each branch is a separate if on desk_val, and none changes
					// desk_val, so at most one branch runs per call. The ten checks read who sits
					// in slot 0 and, for that name, show chara_X and hide chara_X2. The names
					// differ, so at most one check fires, and an empty or unlisted name fires
					// none. For example, if slot 0 holds "runaru", chara_runaru is shown and
					// chara_runaru2 hidden, and the toggle below then overwrites slot 0 with
					// "takuto".
					if (self.desk_val == 0)
					{
						if (self.desk_chara[0] == "takuto")
						{
							self.chara_takuto.SetActive(true);
							self.chara_takuto2.SetActive(false);
						}
						if (self.desk_chara[0] == "runaru")
						{
							self.chara_runaru.SetActive(true);
							self.chara_runaru2.SetActive(false);
						}
						if (self.desk_chara[0] == "dornemex")
						{
							self.chara_dornemex.SetActive(true);
							self.chara_dornemex2.SetActive(false);
						}
						if (self.desk_chara[0] == "lcium")
						{
							self.chara_lcium.SetActive(true);
							self.chara_lcium2.SetActive(false);
						}
						if (self.desk_chara[0] == "bucyo")
						{
							self.chara_bucyo.SetActive(true);
							self.chara_bucyo2.SetActive(false);
						}
						if (self.desk_chara[0] == "kasumi")
						{
							self.chara_kasumi.SetActive(true);
							self.chara_kasumi2.SetActive(false);
						}
						if (self.desk_chara[0] == "minami")
						{
							self.chara_minami.SetActive(true);
							self.chara_minami2.SetActive(false);
						}
						if (self.desk_chara[0] == "miwa")
						{
							self.chara_miwa.SetActive(true);
							self.chara_miwa2.SetActive(false);
						}
						if (self.desk_chara[0] == "homare")
						{
							self.chara_homare.SetActive(true);
							self.chara_homare2.SetActive(false);
						}
						if (self.desk_chara[0] == "kaicyo")
						{
							self.chara_kaicyo.SetActive(true);
							self.chara_kaicyo2.SetActive(false);
						}
						// Removes takuto from slots 1 to 9 so he holds no slot other than the one
						// the toggle decides. The order of these clears does not affect the
						// result; other branches list slot 0 in place of their own slot.
						if (self.desk_chara[1] == "takuto")
						{
							self.desk_chara[1] = string.Empty;
						}
						if (self.desk_chara[2] == "takuto")
						{
							self.desk_chara[2] = string.Empty;
						}
						if (self.desk_chara[3] == "takuto")
						{
							self.desk_chara[3] = string.Empty;
						}
						if (self.desk_chara[4] == "takuto")
						{
							self.desk_chara[4] = string.Empty;
						}
						if (self.desk_chara[5] == "takuto")
						{
							self.desk_chara[5] = string.Empty;
						}
						if (self.desk_chara[6] == "takuto")
						{
							self.desk_chara[6] = string.Empty;
						}
						if (self.desk_chara[7] == "takuto")
						{
							self.desk_chara[7] = string.Empty;
						}
						if (self.desk_chara[8] == "takuto")
						{
							self.desk_chara[8] = string.Empty;
						}
						if (self.desk_chara[9] == "takuto")
						{
							self.desk_chara[9] = string.Empty;
						}
						// Toggle on slot 0. Its value is still the one read above, because the
						// clears never touch it. If takuto was here, the slot is emptied, and the
						// first check already showed chara_takuto and hid chara_takuto2. Otherwise
						// takuto takes the slot and replaces whoever was in it.
						if (self.desk_chara[0] == "takuto")
						{
							self.desk_chara[0] = string.Empty;
						}
						else
						{
							self.desk_chara[0] = "takuto";
						}
						// Places chara_takuto2 at desk 0, turned 55 degrees about Y. This runs
						// even when the toggle just emptied the slot, while chara_takuto2 is
						// hidden.
						self.chara_takuto2.transform.position = new Vector3(-2.883f, -0.08f, 15.005f);
						self.chara_takuto2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
					}
					// Desk 1 repeats desk 0 with index 1: a reveal check on slot 1, clears of the
					// other nine slots, and a toggle of slot 1.
					if (self.desk_val == 1)
					{
						if (self.desk_chara[1] == "takuto")
						{
							self.chara_takuto.SetActive(true);
							self.chara_takuto2.SetActive(false);
						}
						if (self.desk_chara[1] == "runaru")
						{
							self.chara_runaru.SetActive(true);
							self.chara_runaru2.SetActive(false);
						}
						if (self.desk_chara[1] == "dornemex")
						{
							self.chara_dornemex.SetActive(true);
							self.chara_dornemex2.SetActive(false);
						}
						if (self.desk_chara[1] == "lcium")
						{
							self.chara_lcium.SetActive(true);
							self.chara_lcium2.SetActive(false);
						}
						if (self.desk_chara[1] == "bucyo")
						{
							self.chara_bucyo.SetActive(true);
							self.chara_bucyo2.SetActive(false);
						}
						if (self.desk_chara[1] == "kasumi")
						{
							self.chara_kasumi.SetActive(true);
							self.chara_kasumi2.SetActive(false);
						}
						if (self.desk_chara[1] == "minami")
						{
							self.chara_minami.SetActive(true);
							self.chara_minami2.SetActive(false);
						}
						if (self.desk_chara[1] == "miwa")
						{
							self.chara_miwa.SetActive(true);
							self.chara_miwa2.SetActive(false);
						}
						if (self.desk_chara[1] == "homare")
						{
							self.chara_homare.SetActive(true);
							self.chara_homare2.SetActive(false);
						}
						if (self.desk_chara[1] == "kaicyo")
						{
							self.chara_kaicyo.SetActive(true);
							self.chara_kaicyo2.SetActive(false);
						}
						// Slot 0 is cleared here in place of slot 1, which is left for the toggle
						// below.
						if (self.desk_chara[0] == "takuto")
						{
							self.desk_chara[0] = string.Empty;
						}
						if (self.desk_chara[2] == "takuto")
						{
							self.desk_chara[2] = string.Empty;
						}
						if (self.desk_chara[3] == "takuto")
						{
							self.desk_chara[3] = string.Empty;
						}
						if (self.desk_chara[4] == "takuto")
						{
							self.desk_chara[4] = string.Empty;
						}
						if (self.desk_chara[5] == "takuto")
						{
							self.desk_chara[5] = string.Empty;
						}
						if (self.desk_chara[6] == "takuto")
						{
							self.desk_chara[6] = string.Empty;
						}
						if (self.desk_chara[7] == "takuto")
						{
							self.desk_chara[7] = string.Empty;
						}
						if (self.desk_chara[8] == "takuto")
						{
							self.desk_chara[8] = string.Empty;
						}
						if (self.desk_chara[9] == "takuto")
						{
							self.desk_chara[9] = string.Empty;
						}
						// If takuto was at desk 1 he leaves it; otherwise he takes it. For
						// example, with slot 1 empty and slot 4 "takuto", slot 4 is cleared above
						// and slot 1 becomes "takuto".
						if (self.desk_chara[1] == "takuto")
						{
							self.desk_chara[1] = string.Empty;
						}
						else
						{
							self.desk_chara[1] = "takuto";
						}
						// Desk 1's spot lies 0.591 further along x (from -2.883 to -2.292) and
						// 0.804 back along z (from 15.005 to 14.201) from desk 0, with the same 55
						// degree turn.
						self.chara_takuto2.transform.position = new Vector3(-2.292f, -0.08f, 14.201f);
						self.chara_takuto2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
					}
					// Desk 2 branch, the same three stages on slot 2.
					if (self.desk_val == 2)
					{
						if (self.desk_chara[2] == "takuto")
						{
							self.chara_takuto.SetActive(true);
							self.chara_takuto2.SetActive(false);
						}
						if (self.desk_chara[2] == "runaru")
						{
							self.chara_runaru.SetActive(true);
							self.chara_runaru2.SetActive(false);
						}
						if (self.desk_chara[2] == "dornemex")
						{
							self.chara_dornemex.SetActive(true);
							self.chara_dornemex2.SetActive(false);
						}
						if (self.desk_chara[2] == "lcium")
						{
							self.chara_lcium.SetActive(true);
							self.chara_lcium2.SetActive(false);
						}
						if (self.desk_chara[2] == "bucyo")
						{
							self.chara_bucyo.SetActive(true);
							self.chara_bucyo2.SetActive(false);
						}
						if (self.desk_chara[2] == "kasumi")
						{
							self.chara_kasumi.SetActive(true);
							self.chara_kasumi2.SetActive(false);
						}
						if (self.desk_chara[2] == "minami")
						{
							self.chara_minami.SetActive(true);
							self.chara_minami2.SetActive(false);
						}
						if (self.desk_chara[2] == "miwa")
						{
							self.chara_miwa.SetActive(true);
							self.chara_miwa2.SetActive(false);
						}
						if (self.desk_chara[2] == "homare")
						{
							self.chara_homare.SetActive(true);
							self.chara_homare2.SetActive(false);
						}
						if (self.desk_chara[2] == "kaicyo")
						{
							self.chara_kaicyo.SetActive(true);
							self.chara_kaicyo2.SetActive(false);
						}
						if (self.desk_chara[1] == "takuto")
						{
							self.desk_chara[1] = string.Empty;
						}
						if (self.desk_chara[0] == "takuto")
						{
							self.desk_chara[0] = string.Empty;
						}
						if (self.desk_chara[3] == "takuto")
						{
							self.desk_chara[3] = string.Empty;
						}
						if (self.desk_chara[4] == "takuto")
						{
							self.desk_chara[4] = string.Empty;
						}
						if (self.desk_chara[5] == "takuto")
						{
							self.desk_chara[5] = string.Empty;
						}
						if (self.desk_chara[6] == "takuto")
						{
							self.desk_chara[6] = string.Empty;
						}
						if (self.desk_chara[7] == "takuto")
						{
							self.desk_chara[7] = string.Empty;
						}
						if (self.desk_chara[8] == "takuto")
						{
							self.desk_chara[8] = string.Empty;
						}
						if (self.desk_chara[9] == "takuto")
						{
							self.desk_chara[9] = string.Empty;
						}
						// Toggle on slot 2. The reveal check above has already swapped takuto's
						// two objects if he was leaving.
						if (self.desk_chara[2] == "takuto")
						{
							self.desk_chara[2] = string.Empty;
						}
						else
						{
							self.desk_chara[2] = "takuto";
						}
						// Desk 2 spot (-1.751, -0.08, 13.381) continues the desk 0 to 4 row, with
						// x rising and z falling.
						self.chara_takuto2.transform.position = new Vector3(-1.751f, -0.08f, 13.381f);
						self.chara_takuto2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
					}
					// Desk 3 branch, the same stages on slot 3.
					if (self.desk_val == 3)
					{
						if (self.desk_chara[3] == "takuto")
						{
							self.chara_takuto.SetActive(true);
							self.chara_takuto2.SetActive(false);
						}
						if (self.desk_chara[3] == "runaru")
						{
							self.chara_runaru.SetActive(true);
							self.chara_runaru2.SetActive(false);
						}
						if (self.desk_chara[3] == "dornemex")
						{
							self.chara_dornemex.SetActive(true);
							self.chara_dornemex2.SetActive(false);
						}
						if (self.desk_chara[3] == "lcium")
						{
							self.chara_lcium.SetActive(true);
							self.chara_lcium2.SetActive(false);
						}
						if (self.desk_chara[3] == "bucyo")
						{
							self.chara_bucyo.SetActive(true);
							self.chara_bucyo2.SetActive(false);
						}
						if (self.desk_chara[3] == "kasumi")
						{
							self.chara_kasumi.SetActive(true);
							self.chara_kasumi2.SetActive(false);
						}
						if (self.desk_chara[3] == "minami")
						{
							self.chara_minami.SetActive(true);
							self.chara_minami2.SetActive(false);
						}
						if (self.desk_chara[3] == "miwa")
						{
							self.chara_miwa.SetActive(true);
							self.chara_miwa2.SetActive(false);
						}
						if (self.desk_chara[3] == "homare")
						{
							self.chara_homare.SetActive(true);
							self.chara_homare2.SetActive(false);
						}
						if (self.desk_chara[3] == "kaicyo")
						{
							self.chara_kaicyo.SetActive(true);
							self.chara_kaicyo2.SetActive(false);
						}
						if (self.desk_chara[1] == "takuto")
						{
							self.desk_chara[1] = string.Empty;
						}
						if (self.desk_chara[2] == "takuto")
						{
							self.desk_chara[2] = string.Empty;
						}
						if (self.desk_chara[0] == "takuto")
						{
							self.desk_chara[0] = string.Empty;
						}
						if (self.desk_chara[4] == "takuto")
						{
							self.desk_chara[4] = string.Empty;
						}
						if (self.desk_chara[5] == "takuto")
						{
							self.desk_chara[5] = string.Empty;
						}
						if (self.desk_chara[6] == "takuto")
						{
							self.desk_chara[6] = string.Empty;
						}
						if (self.desk_chara[7] == "takuto")
						{
							self.desk_chara[7] = string.Empty;
						}
						if (self.desk_chara[8] == "takuto")
						{
							self.desk_chara[8] = string.Empty;
						}
						if (self.desk_chara[9] == "takuto")
						{
							self.desk_chara[9] = string.Empty;
						}
						// Toggle on slot 3, read after only the other nine slots were cleared.
						if (self.desk_chara[3] == "takuto")
						{
							self.desk_chara[3] = string.Empty;
						}
						else
						{
							self.desk_chara[3] = "takuto";
						}
						// Desk 3 spot (-1.181, -0.08, 12.652), turned 55 degrees like desks 0 to
						// 4.
						self.chara_takuto2.transform.position = new Vector3(-1.181f, -0.08f, 12.652f);
						self.chara_takuto2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
					}
					// Desk 4 branch, the same stages on slot 4. It is the last desk with the 55
					// degree turn.
					if (self.desk_val == 4)
					{
						if (self.desk_chara[4] == "takuto")
						{
							self.chara_takuto.SetActive(true);
							self.chara_takuto2.SetActive(false);
						}
						if (self.desk_chara[4] == "runaru")
						{
							self.chara_runaru.SetActive(true);
							self.chara_runaru2.SetActive(false);
						}
						if (self.desk_chara[4] == "dornemex")
						{
							self.chara_dornemex.SetActive(true);
							self.chara_dornemex2.SetActive(false);
						}
						if (self.desk_chara[4] == "lcium")
						{
							self.chara_lcium.SetActive(true);
							self.chara_lcium2.SetActive(false);
						}
						if (self.desk_chara[4] == "bucyo")
						{
							self.chara_bucyo.SetActive(true);
							self.chara_bucyo2.SetActive(false);
						}
						if (self.desk_chara[4] == "kasumi")
						{
							self.chara_kasumi.SetActive(true);
							self.chara_kasumi2.SetActive(false);
						}
						if (self.desk_chara[4] == "minami")
						{
							self.chara_minami.SetActive(true);
							self.chara_minami2.SetActive(false);
						}
						if (self.desk_chara[4] == "miwa")
						{
							self.chara_miwa.SetActive(true);
							self.chara_miwa2.SetActive(false);
						}
						if (self.desk_chara[4] == "homare")
						{
							self.chara_homare.SetActive(true);
							self.chara_homare2.SetActive(false);
						}
						if (self.desk_chara[4] == "kaicyo")
						{
							self.chara_kaicyo.SetActive(true);
							self.chara_kaicyo2.SetActive(false);
						}
						if (self.desk_chara[1] == "takuto")
						{
							self.desk_chara[1] = string.Empty;
						}
						if (self.desk_chara[2] == "takuto")
						{
							self.desk_chara[2] = string.Empty;
						}
						if (self.desk_chara[3] == "takuto")
						{
							self.desk_chara[3] = string.Empty;
						}
						if (self.desk_chara[0] == "takuto")
						{
							self.desk_chara[0] = string.Empty;
						}
						if (self.desk_chara[5] == "takuto")
						{
							self.desk_chara[5] = string.Empty;
						}
						if (self.desk_chara[6] == "takuto")
						{
							self.desk_chara[6] = string.Empty;
						}
						if (self.desk_chara[7] == "takuto")
						{
							self.desk_chara[7] = string.Empty;
						}
						if (self.desk_chara[8] == "takuto")
						{
							self.desk_chara[8] = string.Empty;
						}
						if (self.desk_chara[9] == "takuto")
						{
							self.desk_chara[9] = string.Empty;
						}
						// Toggle on slot 4.
						if (self.desk_chara[4] == "takuto")
						{
							self.desk_chara[4] = string.Empty;
						}
						else
						{
							self.desk_chara[4] = "takuto";
						}
						// Desk 4 spot (-0.623, -0.08, 11.854) ends the first row, where z has
						// fallen by about 3.15 from desk 0.
						self.chara_takuto2.transform.position = new Vector3(-0.623f, -0.08f, 11.854f);
						self.chara_takuto2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
					}
					// Desk 5 branch, the same stages on slot 5. It starts the group whose
					// chara_takuto2 placement uses -135 degrees, which is 180 degrees from the 55
					// used for desks 0 to 4.
					if (self.desk_val == 5)
					{
						if (self.desk_chara[5] == "takuto")
						{
							self.chara_takuto.SetActive(true);
							self.chara_takuto2.SetActive(false);
						}
						if (self.desk_chara[5] == "runaru")
						{
							self.chara_runaru.SetActive(true);
							self.chara_runaru2.SetActive(false);
						}
						if (self.desk_chara[5] == "dornemex")
						{
							self.chara_dornemex.SetActive(true);
							self.chara_dornemex2.SetActive(false);
						}
						if (self.desk_chara[5] == "lcium")
						{
							self.chara_lcium.SetActive(true);
							self.chara_lcium2.SetActive(false);
						}
						if (self.desk_chara[5] == "bucyo")
						{
							self.chara_bucyo.SetActive(true);
							self.chara_bucyo2.SetActive(false);
						}
						if (self.desk_chara[5] == "kasumi")
						{
							self.chara_kasumi.SetActive(true);
							self.chara_kasumi2.SetActive(false);
						}
						if (self.desk_chara[5] == "minami")
						{
							self.chara_minami.SetActive(true);
							self.chara_minami2.SetActive(false);
						}
						if (self.desk_chara[5] == "miwa")
						{
							self.chara_miwa.SetActive(true);
							self.chara_miwa2.SetActive(false);
						}
						if (self.desk_chara[5] == "homare")
						{
							self.chara_homare.SetActive(true);
							self.chara_homare2.SetActive(false);
						}
						if (self.desk_chara[5] == "kaicyo")
						{
							self.chara_kaicyo.SetActive(true);
							self.chara_kaicyo2.SetActive(false);
						}
						if (self.desk_chara[1] == "takuto")
						{
							self.desk_chara[1] = string.Empty;
						}
						if (self.desk_chara[2] == "takuto")
						{
							self.desk_chara[2] = string.Empty;
						}
						if (self.desk_chara[3] == "takuto")
						{
							self.desk_chara[3] = string.Empty;
						}
						if (self.desk_chara[4] == "takuto")
						{
							self.desk_chara[4] = string.Empty;
						}
						if (self.desk_chara[0] == "takuto")
						{
							self.desk_chara[0] = string.Empty;
						}
						if (self.desk_chara[6] == "takuto")
						{
							self.desk_chara[6] = string.Empty;
						}
						if (self.desk_chara[7] == "takuto")
						{
							self.desk_chara[7] = string.Empty;
						}
						if (self.desk_chara[8] == "takuto")
						{
							self.desk_chara[8] = string.Empty;
						}
						if (self.desk_chara[9] == "takuto")
						{
							self.desk_chara[9] = string.Empty;
						}
						// Toggle on slot 5.
						if (self.desk_chara[5] == "takuto")
						{
							self.desk_chara[5] = string.Empty;
						}
						else
						{
							self.desk_chara[5] = "takuto";
						}
						// Desk 5 spot (0.947, -0.08, 17.566). Across desks 5 to 9, x rises to 3.14
						// while z falls to 14.51.
						self.chara_takuto2.transform.position = new Vector3(0.947f, -0.08f, 17.566f);
						self.chara_takuto2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
					}
					// Desk 6 branch, the same stages on slot 6.
					if (self.desk_val == 6)
					{
						if (self.desk_chara[6] == "takuto")
						{
							self.chara_takuto.SetActive(true);
							self.chara_takuto2.SetActive(false);
						}
						if (self.desk_chara[6] == "runaru")
						{
							self.chara_runaru.SetActive(true);
							self.chara_runaru2.SetActive(false);
						}
						if (self.desk_chara[6] == "dornemex")
						{
							self.chara_dornemex.SetActive(true);
							self.chara_dornemex2.SetActive(false);
						}
						if (self.desk_chara[6] == "lcium")
						{
							self.chara_lcium.SetActive(true);
							self.chara_lcium2.SetActive(false);
						}
						if (self.desk_chara[6] == "bucyo")
						{
							self.chara_bucyo.SetActive(true);
							self.chara_bucyo2.SetActive(false);
						}
						if (self.desk_chara[6] == "kasumi")
						{
							self.chara_kasumi.SetActive(true);
							self.chara_kasumi2.SetActive(false);
						}
						if (self.desk_chara[6] == "minami")
						{
							self.chara_minami.SetActive(true);
							self.chara_minami2.SetActive(false);
						}
						if (self.desk_chara[6] == "miwa")
						{
							self.chara_miwa.SetActive(true);
							self.chara_miwa2.SetActive(false);
						}
						if (self.desk_chara[6] == "homare")
						{
							self.chara_homare.SetActive(true);
							self.chara_homare2.SetActive(false);
						}
						if (self.desk_chara[6] == "kaicyo")
						{
							self.chara_kaicyo.SetActive(true);
							self.chara_kaicyo2.SetActive(false);
						}
						if (self.desk_chara[1] == "takuto")
						{
							self.desk_chara[1] = string.Empty;
						}
						if (self.desk_chara[2] == "takuto")
						{
							self.desk_chara[2] = string.Empty;
						}
						if (self.desk_chara[3] == "takuto")
						{
							self.desk_chara[3] = string.Empty;
						}
						if (self.desk_chara[4] == "takuto")
						{
							self.desk_chara[4] = string.Empty;
						}
						if (self.desk_chara[5] == "takuto")
						{
							self.desk_chara[5] = string.Empty;
						}
						if (self.desk_chara[0] == "takuto")
						{
							self.desk_chara[0] = string.Empty;
						}
						if (self.desk_chara[7] == "takuto")
						{
							self.desk_chara[7] = string.Empty;
						}
						if (self.desk_chara[8] == "takuto")
						{
							self.desk_chara[8] = string.Empty;
						}
						if (self.desk_chara[9] == "takuto")
						{
							self.desk_chara[9] = string.Empty;
						}
						// Toggle on slot 6.
						if (self.desk_chara[6] == "takuto")
						{
							self.desk_chara[6] = string.Empty;
						}
						else
						{
							self.desk_chara[6] = "takuto";
						}
						// Desk 6 spot (1.54, -0.08, 16.8), facing -135 degrees.
						self.chara_takuto2.transform.position = new Vector3(1.54f, -0.08f, 16.8f);
						self.chara_takuto2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
					}
					// Desk 7 branch, the same stages on slot 7.
					if (self.desk_val == 7)
					{
						if (self.desk_chara[7] == "takuto")
						{
							self.chara_takuto.SetActive(true);
							self.chara_takuto2.SetActive(false);
						}
						if (self.desk_chara[7] == "runaru")
						{
							self.chara_runaru.SetActive(true);
							self.chara_runaru2.SetActive(false);
						}
						if (self.desk_chara[7] == "dornemex")
						{
							self.chara_dornemex.SetActive(true);
							self.chara_dornemex2.SetActive(false);
						}
						if (self.desk_chara[7] == "lcium")
						{
							self.chara_lcium.SetActive(true);
							self.chara_lcium2.SetActive(false);
						}
						if (self.desk_chara[7] == "bucyo")
						{
							self.chara_bucyo.SetActive(true);
							self.chara_bucyo2.SetActive(false);
						}
						if (self.desk_chara[7] == "kasumi")
						{
							self.chara_kasumi.SetActive(true);
							self.chara_kasumi2.SetActive(false);
						}
						if (self.desk_chara[7] == "minami")
						{
							self.chara_minami.SetActive(true);
							self.chara_minami2.SetActive(false);
						}
						if (self.desk_chara[7] == "miwa")
						{
							self.chara_miwa.SetActive(true);
							self.chara_miwa2.SetActive(false);
						}
						if (self.desk_chara[7] == "homare")
						{
							self.chara_homare.SetActive(true);
							self.chara_homare2.SetActive(false);
						}
						if (self.desk_chara[7] == "kaicyo")
						{
							self.chara_kaicyo.SetActive(true);
							self.chara_kaicyo2.SetActive(false);
						}
						if (self.desk_chara[1] == "takuto")
						{
							self.desk_chara[1] = string.Empty;
						}
						if (self.desk_chara[2] == "takuto")
						{
							self.desk_chara[2] = string.Empty;
						}
						if (self.desk_chara[3] == "takuto")
						{
							self.desk_chara[3] = string.Empty;
						}
						if (self.desk_chara[4] == "takuto")
						{
							self.desk_chara[4] = string.Empty;
						}
						if (self.desk_chara[5] == "takuto")
						{
							self.desk_chara[5] = string.Empty;
						}
						if (self.desk_chara[6] == "takuto")
						{
							self.desk_chara[6] = string.Empty;
						}
						if (self.desk_chara[0] == "takuto")
						{
							self.desk_chara[0] = string.Empty;
						}
						if (self.desk_chara[8] == "takuto")
						{
							self.desk_chara[8] = string.Empty;
						}
						if (self.desk_chara[9] == "takuto")
						{
							self.desk_chara[9] = string.Empty;
						}
						// Toggle on slot 7.
						if (self.desk_chara[7] == "takuto")
						{
							self.desk_chara[7] = string.Empty;
						}
						else
						{
							self.desk_chara[7] = "takuto";
						}
						// Desk 7 spot (2.03, -0.08, 16.014).
						self.chara_takuto2.transform.position = new Vector3(2.03f, -0.08f, 16.014f);
						self.chara_takuto2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
					}
					// Desk 8 branch, the same stages on slot 8.
					if (self.desk_val == 8)
					{
						if (self.desk_chara[8] == "takuto")
						{
							self.chara_takuto.SetActive(true);
							self.chara_takuto2.SetActive(false);
						}
						if (self.desk_chara[8] == "runaru")
						{
							self.chara_runaru.SetActive(true);
							self.chara_runaru2.SetActive(false);
						}
						if (self.desk_chara[8] == "dornemex")
						{
							self.chara_dornemex.SetActive(true);
							self.chara_dornemex2.SetActive(false);
						}
						if (self.desk_chara[8] == "lcium")
						{
							self.chara_lcium.SetActive(true);
							self.chara_lcium2.SetActive(false);
						}
						if (self.desk_chara[8] == "bucyo")
						{
							self.chara_bucyo.SetActive(true);
							self.chara_bucyo2.SetActive(false);
						}
						if (self.desk_chara[8] == "kasumi")
						{
							self.chara_kasumi.SetActive(true);
							self.chara_kasumi2.SetActive(false);
						}
						if (self.desk_chara[8] == "minami")
						{
							self.chara_minami.SetActive(true);
							self.chara_minami2.SetActive(false);
						}
						if (self.desk_chara[8] == "miwa")
						{
							self.chara_miwa.SetActive(true);
							self.chara_miwa2.SetActive(false);
						}
						if (self.desk_chara[8] == "homare")
						{
							self.chara_homare.SetActive(true);
							self.chara_homare2.SetActive(false);
						}
						if (self.desk_chara[8] == "kaicyo")
						{
							self.chara_kaicyo.SetActive(true);
							self.chara_kaicyo2.SetActive(false);
						}
						if (self.desk_chara[1] == "takuto")
						{
							self.desk_chara[1] = string.Empty;
						}
						if (self.desk_chara[2] == "takuto")
						{
							self.desk_chara[2] = string.Empty;
						}
						if (self.desk_chara[3] == "takuto")
						{
							self.desk_chara[3] = string.Empty;
						}
						if (self.desk_chara[4] == "takuto")
						{
							self.desk_chara[4] = string.Empty;
						}
						if (self.desk_chara[5] == "takuto")
						{
							self.desk_chara[5] = string.Empty;
						}
						if (self.desk_chara[6] == "takuto")
						{
							self.desk_chara[6] = string.Empty;
						}
						if (self.desk_chara[7] == "takuto")
						{
							self.desk_chara[7] = string.Empty;
						}
						if (self.desk_chara[0] == "takuto")
						{
							self.desk_chara[0] = string.Empty;
						}
						if (self.desk_chara[9] == "takuto")
						{
							self.desk_chara[9] = string.Empty;
						}
						// Toggle on slot 8.
						if (self.desk_chara[8] == "takuto")
						{
							self.desk_chara[8] = string.Empty;
						}
						else
						{
							self.desk_chara[8] = "takuto";
						}
						// Desk 8 spot (2.592, -0.08, 15.246).
						self.chara_takuto2.transform.position = new Vector3(2.592f, -0.08f, 15.246f);
						self.chara_takuto2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
					}
					// Desk 9 branch, the highest index read. desk_chara must therefore have at
					// least ten elements whenever any branch runs, because each branch reads every
					// slot from 0 to 9.
					if (self.desk_val == 9)
					{
						if (self.desk_chara[9] == "takuto")
						{
							self.chara_takuto.SetActive(true);
							self.chara_takuto2.SetActive(false);
						}
						if (self.desk_chara[9] == "runaru")
						{
							self.chara_runaru.SetActive(true);
							self.chara_runaru2.SetActive(false);
						}
						if (self.desk_chara[9] == "dornemex")
						{
							self.chara_dornemex.SetActive(true);
							self.chara_dornemex2.SetActive(false);
						}
						if (self.desk_chara[9] == "lcium")
						{
							self.chara_lcium.SetActive(true);
							self.chara_lcium2.SetActive(false);
						}
						if (self.desk_chara[9] == "bucyo")
						{
							self.chara_bucyo.SetActive(true);
							self.chara_bucyo2.SetActive(false);
						}
						if (self.desk_chara[9] == "kasumi")
						{
							self.chara_kasumi.SetActive(true);
							self.chara_kasumi2.SetActive(false);
						}
						if (self.desk_chara[9] == "minami")
						{
							self.chara_minami.SetActive(true);
							self.chara_minami2.SetActive(false);
						}
						if (self.desk_chara[9] == "miwa")
						{
							self.chara_miwa.SetActive(true);
							self.chara_miwa2.SetActive(false);
						}
						if (self.desk_chara[9] == "homare")
						{
							self.chara_homare.SetActive(true);
							self.chara_homare2.SetActive(false);
						}
						if (self.desk_chara[9] == "kaicyo")
						{
							self.chara_kaicyo.SetActive(true);
							self.chara_kaicyo2.SetActive(false);
						}
						if (self.desk_chara[1] == "takuto")
						{
							self.desk_chara[1] = string.Empty;
						}
						if (self.desk_chara[2] == "takuto")
						{
							self.desk_chara[2] = string.Empty;
						}
						if (self.desk_chara[3] == "takuto")
						{
							self.desk_chara[3] = string.Empty;
						}
						if (self.desk_chara[4] == "takuto")
						{
							self.desk_chara[4] = string.Empty;
						}
						if (self.desk_chara[5] == "takuto")
						{
							self.desk_chara[5] = string.Empty;
						}
						if (self.desk_chara[6] == "takuto")
						{
							self.desk_chara[6] = string.Empty;
						}
						if (self.desk_chara[7] == "takuto")
						{
							self.desk_chara[7] = string.Empty;
						}
						if (self.desk_chara[8] == "takuto")
						{
							self.desk_chara[8] = string.Empty;
						}
						if (self.desk_chara[0] == "takuto")
						{
							self.desk_chara[0] = string.Empty;
						}
						// Toggle on slot 9. After any branch, takuto holds either this desk's slot
						// or no slot at all.
						if (self.desk_chara[9] == "takuto")
						{
							self.desk_chara[9] = string.Empty;
						}
						else
						{
							self.desk_chara[9] = "takuto";
						}
						self.chara_takuto2.transform.position = new Vector3(3.14f, -0.08f, 14.51f);
						self.chara_takuto2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
					}
					// Runs the tween cached in the default step in the opposite direction to the
					// earlier Play(true). It runs whether or not a desk branch matched.
					self.ef2.Play(false);
					// Stores 3 as the next state with a 0.5 s wait before the final step.
					return Yield(3, new WaitForSeconds(0.5f));
				case 3:
					// fadein is switched off only after the 0.5 s wait, which gives the reversed
					// tween that time before its object goes inactive.
					self.fadein.SetActive(false);
					self.cicon.SetActive(true);
					self.flame.SetActive(true);
					self.flame04.SetActive(false);
					self.SpeakFalse();
					// gameflag[10] is restored only after every object change and SpeakFalse, so
					// code that checks it never sees true partway through the sequence.
					self.js.gameflag[10] = true;
					// YieldDefault records state 1 with a default Current. Its return value is
					// dropped and false is returned, so the coroutine ends here instead of
					// yielding once more.
					YieldDefault(1);
					return false;
				// Finished state. Any later MoveNext returns false without touching the scene, so
				// this enumerator cannot replay the sequence.
				case 1:
					return false;
				}
			}
		}
	}

	[System.Serializable]
	internal sealed partial class UpdateGenerator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// Scene reference set by the constructor below.
		/// </summary>
		internal Scene_Stage12 self;

		public UpdateGenerator(Scene_Stage12 self_) => self = self_;
	}
}
