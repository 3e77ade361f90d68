/*
 * Runs a timed fade sequence that places or removes the character held in chara_bucyo at one of
 * ten desks, chosen by desk_val. The coroutine fades the screen in, swaps which of each
 * character's two scene objects is visible, and updates the shared desk_chara slot table. Each
 * slot holds one character name, and "bucyo" is kept in at most one slot after a run. It then
 * fades back out and restores the UI. Game flag 10 is cleared at the start and set again only at
 * the end, so it stays false for the whole sequence, about 1.2 seconds plus frame time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Scene_Stage12 : MonoBehaviour
{
	/// <summary>
	/// Coroutine, so it must be started with StartCoroutine; calling it directly only creates the
	/// iterator and runs nothing. It reads desk_val and desk_chara, and every branch indexes slots
	/// 0 through 9, so desk_chara needs at least ten entries. For each character, the plain object
	/// and the "2" object are swapped as a pair, and exactly one of them is left active by a
	/// branch. If desk_val is outside 0..9, no branch runs: chara_bucyo stays hidden and
	/// chara_bucyo2 stays active at whatever position it last had.
	/// </summary>
	IEnumerator ToggleBucyoAtDesk ()
	{
		// Music track 32 starts before the fade, so it plays across the whole transition.
		BGMplay (32);
		// Flag 10 stays false until the last line of this coroutine, so anything that checks it
		// sees false during both waits and the slot rewrite.
		js.gameflag [10] = false;
		chara_sel.SetActive (false);
		// The TweenAlpha on the fade object is cached in ef2, so the reverse play at the end runs
		// on the same tween that is started here.
		ef2 = (TweenAlpha)fadein.GetComponent (typeof(TweenAlpha));
		// Play(true) runs the alpha tween forward. The object is activated right after, in the
		// same frame, so nothing is drawn before the tween has its direction.
		ef2.Play (true);
		fadein.SetActive (true);
		// The 0.7-second wait lets the fade cover the scene before any character objects are
		// swapped, so the swap isn't seen.
		yield return new WaitForSeconds (0.7f);
		// By default the desk-side object chara_bucyo2 is shown and the plain chara_bucyo is
		// hidden. The branch below reverses this only when the chosen slot already holds "bucyo".
		chara_bucyo.SetActive (false);
		chara_bucyo2.SetActive (true);
		// Each of the ten branches follows the same three steps for slot desk_val. First, whoever
		// sits in that slot goes back to their plain object. Next, "bucyo" is cleared from every
		// other slot. Last, the chosen slot is toggled. The branches differ only in slot index, in
		// the order the other slots are cleared, and in the place and rotation given to
		// chara_bucyo2.
		if (desk_val == 0) {
			// Restore the current occupant: a match shows that character's plain object and hides
			// the "2" copy. A null or empty slot matches no name, so nothing is restored for it.
			if (desk_chara [0] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [0] == "runaru") {
				chara_runaru.SetActive (true);
				chara_runaru2.SetActive (false);
			}
			if (desk_chara [0] == "takuto") {
				chara_takuto.SetActive (true);
				chara_takuto2.SetActive (false);
			}
			if (desk_chara [0] == "lcium") {
				chara_lcium.SetActive (true);
				chara_lcium2.SetActive (false);
			}
			if (desk_chara [0] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [0] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [0] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [0] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
			}
			if (desk_chara [0] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [0] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			// Clear "bucyo" from every other slot so it can't end up recorded at two desks. Slot 0
			// itself is left out here on purpose, so the toggle below can still see whether it
			// held "bucyo".
			if (desk_chara [1] == "bucyo") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "bucyo") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "bucyo") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "bucyo") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "bucyo") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "bucyo") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "bucyo") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "bucyo") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "bucyo") {
				desk_chara [9] = "";
			}
			// Toggle: if the slot already held "bucyo", it is emptied and chara_bucyo was already
			// restored above. Otherwise it becomes "bucyo" and chara_bucyo2 stays active. For
			// example, desk_chara[0] == "kasumi" shows chara_kasumi, hides chara_kasumi2 and sets
			// the slot to "bucyo".
			if (desk_chara [0] == "bucyo") {
				desk_chara [0] = "";
			} else {
				desk_chara [0] = "bucyo";
			}
			// The position is set on either toggle outcome. When the slot was cleared,
			// chara_bucyo2 is inactive, so moving it has no visible effect.
			chara_bucyo2.transform.position = new Vector3 (-2.883f, -0.08f, 15.005f);
			chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
		}
		// Desk 1, handled the same way as desk 0. Only slot 1 is restored, cleared and toggled,
		// and the desk position differs.
		if (desk_val == 1) {
			if (desk_chara [1] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [1] == "runaru") {
				chara_runaru.SetActive (true);
				chara_runaru2.SetActive (false);
			}
			if (desk_chara [1] == "takuto") {
				chara_takuto.SetActive (true);
				chara_takuto2.SetActive (false);
			}
			if (desk_chara [1] == "lcium") {
				chara_lcium.SetActive (true);
				chara_lcium2.SetActive (false);
			}
			if (desk_chara [1] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [1] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [1] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [1] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
			}
			if (desk_chara [1] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [1] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			// Slot 0 is now in the clear list and slot 1 is left out, because slot 1 is the one
			// that gets toggled.
			if (desk_chara [0] == "bucyo") {
				desk_chara [0] = "";
			}
			if (desk_chara [2] == "bucyo") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "bucyo") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "bucyo") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "bucyo") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "bucyo") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "bucyo") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "bucyo") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "bucyo") {
				desk_chara [9] = "";
			}
			if (desk_chara [1] == "bucyo") {
				desk_chara [1] = "";
			} else {
				desk_chara [1] = "bucyo";
			}
			// Desks 0 to 4 all use Y rotation 55. Their x rises by about 0.55 to 0.6 and z falls
			// by about 0.75 to 0.8 from one desk to the next.
			chara_bucyo2.transform.position = new Vector3 (-2.292f, -0.08f, 14.201f);
			chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
		}
		// Desk 2. Example: desk_chara[2] == "runaru" and desk_chara[7] == "bucyo". Then
		// chara_runaru is shown, chara_runaru2 is hidden, slot 7 becomes "" and slot 2 becomes
		// "bucyo", so chara_bucyo2 moves from desk 7 to desk 2.
		if (desk_val == 2) {
			if (desk_chara [2] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [2] == "runaru") {
				chara_runaru.SetActive (true);
				chara_runaru2.SetActive (false);
			}
			if (desk_chara [2] == "takuto") {
				chara_takuto.SetActive (true);
				chara_takuto2.SetActive (false);
			}
			if (desk_chara [2] == "lcium") {
				chara_lcium.SetActive (true);
				chara_lcium2.SetActive (false);
			}
			if (desk_chara [2] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [2] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [2] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [2] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
			}
			if (desk_chara [2] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [2] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "bucyo") {
				desk_chara [1] = "";
			}
			if (desk_chara [0] == "bucyo") {
				desk_chara [0] = "";
			}
			if (desk_chara [3] == "bucyo") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "bucyo") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "bucyo") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "bucyo") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "bucyo") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "bucyo") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "bucyo") {
				desk_chara [9] = "";
			}
			// This check runs after the other slots are cleared. Slot 2 isn't in that clear list,
			// so its earlier value decides whether it is emptied or assigned.
			if (desk_chara [2] == "bucyo") {
				desk_chara [2] = "";
			} else {
				desk_chara [2] = "bucyo";
			}
			chara_bucyo2.transform.position = new Vector3 (-1.751f, -0.08f, 13.381f);
			chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
		}
		// Desk 3 follows the same pattern with slot 3.
		if (desk_val == 3) {
			if (desk_chara [3] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [3] == "runaru") {
				chara_runaru.SetActive (true);
				chara_runaru2.SetActive (false);
			}
			if (desk_chara [3] == "takuto") {
				chara_takuto.SetActive (true);
				chara_takuto2.SetActive (false);
			}
			if (desk_chara [3] == "lcium") {
				chara_lcium.SetActive (true);
				chara_lcium2.SetActive (false);
			}
			if (desk_chara [3] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [3] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [3] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [3] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
			}
			if (desk_chara [3] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [3] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "bucyo") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "bucyo") {
				desk_chara [2] = "";
			}
			if (desk_chara [0] == "bucyo") {
				desk_chara [0] = "";
			}
			if (desk_chara [4] == "bucyo") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "bucyo") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "bucyo") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "bucyo") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "bucyo") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "bucyo") {
				desk_chara [9] = "";
			}
			// If slot 3 held "bucyo", the slot is emptied. chara_bucyo was re-shown at the start
			// of this branch, and chara_bucyo2 remains hidden.
			if (desk_chara [3] == "bucyo") {
				desk_chara [3] = "";
			} else {
				desk_chara [3] = "bucyo";
			}
			chara_bucyo2.transform.position = new Vector3 (-1.181f, -0.08f, 12.652f);
			chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
		}
		// Desk 4 is the last desk of the first row that uses rotation 55.
		if (desk_val == 4) {
			if (desk_chara [4] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [4] == "runaru") {
				chara_runaru.SetActive (true);
				chara_runaru2.SetActive (false);
			}
			if (desk_chara [4] == "takuto") {
				chara_takuto.SetActive (true);
				chara_takuto2.SetActive (false);
			}
			if (desk_chara [4] == "lcium") {
				chara_lcium.SetActive (true);
				chara_lcium2.SetActive (false);
			}
			if (desk_chara [4] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [4] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [4] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [4] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
			}
			if (desk_chara [4] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [4] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "bucyo") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "bucyo") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "bucyo") {
				desk_chara [3] = "";
			}
			if (desk_chara [0] == "bucyo") {
				desk_chara [0] = "";
			}
			if (desk_chara [5] == "bucyo") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "bucyo") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "bucyo") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "bucyo") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "bucyo") {
				desk_chara [9] = "";
			}
			// If the slot held another character, that character's plain object was shown above
			// and its name is overwritten here. The slot table keeps no record of where that
			// character went.
			if (desk_chara [4] == "bucyo") {
				desk_chara [4] = "";
			} else {
				desk_chara [4] = "bucyo";
			}
			chara_bucyo2.transform.position = new Vector3 (-0.623f, -0.08f, 11.854f);
			chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
		}
		// Desk 5 starts the second group. Slots 5 to 9 face Y -135, which is 180 degrees from the
		// first group's 55, so these desks face the opposite way.
		if (desk_val == 5) {
			if (desk_chara [5] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [5] == "runaru") {
				chara_runaru.SetActive (true);
				chara_runaru2.SetActive (false);
			}
			if (desk_chara [5] == "takuto") {
				chara_takuto.SetActive (true);
				chara_takuto2.SetActive (false);
			}
			if (desk_chara [5] == "lcium") {
				chara_lcium.SetActive (true);
				chara_lcium2.SetActive (false);
			}
			if (desk_chara [5] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [5] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [5] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [5] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
			}
			if (desk_chara [5] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [5] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "bucyo") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "bucyo") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "bucyo") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "bucyo") {
				desk_chara [4] = "";
			}
			if (desk_chara [0] == "bucyo") {
				desk_chara [0] = "";
			}
			if (desk_chara [6] == "bucyo") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "bucyo") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "bucyo") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "bucyo") {
				desk_chara [9] = "";
			}
			// Same toggle for slot 5. The other slots were already stripped of "bucyo", so at most
			// one slot can hold it after this line.
			if (desk_chara [5] == "bucyo") {
				desk_chara [5] = "";
			} else {
				desk_chara [5] = "bucyo";
			}
			// Desks 5 to 9 continue along a parallel line. x rises by about 0.5 to 0.6 and z falls
			// by about 0.75 from one desk to the next.
			chara_bucyo2.transform.position = new Vector3 (0.947f, -0.08f, 17.566f);
			chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		}
		// Desk 6 follows the same pattern with slot 6.
		if (desk_val == 6) {
			if (desk_chara [6] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [6] == "runaru") {
				chara_runaru.SetActive (true);
				chara_runaru2.SetActive (false);
			}
			if (desk_chara [6] == "takuto") {
				chara_takuto.SetActive (true);
				chara_takuto2.SetActive (false);
			}
			if (desk_chara [6] == "lcium") {
				chara_lcium.SetActive (true);
				chara_lcium2.SetActive (false);
			}
			if (desk_chara [6] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [6] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [6] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [6] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
			}
			if (desk_chara [6] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [6] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "bucyo") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "bucyo") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "bucyo") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "bucyo") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "bucyo") {
				desk_chara [5] = "";
			}
			if (desk_chara [0] == "bucyo") {
				desk_chara [0] = "";
			}
			if (desk_chara [7] == "bucyo") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "bucyo") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "bucyo") {
				desk_chara [9] = "";
			}
			// Slot 6 is left out of the clear list above, so this test still sees its value from
			// before the coroutine ran.
			if (desk_chara [6] == "bucyo") {
				desk_chara [6] = "";
			} else {
				desk_chara [6] = "bucyo";
			}
			chara_bucyo2.transform.position = new Vector3 (1.54f, -0.08f, 16.8f);
			chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		}
		// Desk 7 follows the same pattern with slot 7.
		if (desk_val == 7) {
			if (desk_chara [7] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [7] == "runaru") {
				chara_runaru.SetActive (true);
				chara_runaru2.SetActive (false);
			}
			if (desk_chara [7] == "takuto") {
				chara_takuto.SetActive (true);
				chara_takuto2.SetActive (false);
			}
			if (desk_chara [7] == "lcium") {
				chara_lcium.SetActive (true);
				chara_lcium2.SetActive (false);
			}
			if (desk_chara [7] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [7] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [7] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [7] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
			}
			if (desk_chara [7] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [7] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "bucyo") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "bucyo") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "bucyo") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "bucyo") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "bucyo") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "bucyo") {
				desk_chara [6] = "";
			}
			if (desk_chara [0] == "bucyo") {
				desk_chara [0] = "";
			}
			if (desk_chara [8] == "bucyo") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "bucyo") {
				desk_chara [9] = "";
			}
			// Toggle for slot 7. Two runs in a row with the same desk_val undo each other: the
			// first sets "bucyo", the second clears it and shows chara_bucyo again.
			if (desk_chara [7] == "bucyo") {
				desk_chara [7] = "";
			} else {
				desk_chara [7] = "bucyo";
			}
			chara_bucyo2.transform.position = new Vector3 (2.03f, -0.08f, 16.014f);
			chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		}
		// Desk 8 follows the same pattern with slot 8.
		if (desk_val == 8) {
			if (desk_chara [8] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [8] == "runaru") {
				chara_runaru.SetActive (true);
				chara_runaru2.SetActive (false);
			}
			if (desk_chara [8] == "takuto") {
				chara_takuto.SetActive (true);
				chara_takuto2.SetActive (false);
			}
			if (desk_chara [8] == "lcium") {
				chara_lcium.SetActive (true);
				chara_lcium2.SetActive (false);
			}
			if (desk_chara [8] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [8] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [8] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [8] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
			}
			if (desk_chara [8] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [8] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "bucyo") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "bucyo") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "bucyo") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "bucyo") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "bucyo") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "bucyo") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "bucyo") {
				desk_chara [7] = "";
			}
			if (desk_chara [0] == "bucyo") {
				desk_chara [0] = "";
			}
			if (desk_chara [9] == "bucyo") {
				desk_chara [9] = "";
			}
			// Toggle for slot 8, after slots 0 to 7 and 9 were cleared of "bucyo".
			if (desk_chara [8] == "bucyo") {
				desk_chara [8] = "";
			} else {
				desk_chara [8] = "bucyo";
			}
			chara_bucyo2.transform.position = new Vector3 (2.592f, -0.08f, 15.246f);
			chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		}
		// Desk 9 is the highest slot index the branches handle. Here slot 0 is cleared last
		// instead of slot 9.
		if (desk_val == 9) {
			if (desk_chara [9] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [9] == "runaru") {
				chara_runaru.SetActive (true);
				chara_runaru2.SetActive (false);
			}
			if (desk_chara [9] == "takuto") {
				chara_takuto.SetActive (true);
				chara_takuto2.SetActive (false);
			}
			if (desk_chara [9] == "lcium") {
				chara_lcium.SetActive (true);
				chara_lcium2.SetActive (false);
			}
			if (desk_chara [9] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [9] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [9] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [9] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
			}
			if (desk_chara [9] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [9] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "bucyo") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "bucyo") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "bucyo") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "bucyo") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "bucyo") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "bucyo") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "bucyo") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "bucyo") {
				desk_chara [8] = "";
			}
			if (desk_chara [0] == "bucyo") {
				desk_chara [0] = "";
			}
			// Toggle for slot 9, the last of the ten branches.
			if (desk_chara [9] == "bucyo") {
				desk_chara [9] = "";
			} else {
				desk_chara [9] = "bucyo";
			}
			chara_bucyo2.transform.position = new Vector3 (3.14f, -0.08f, 14.51f);
			chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		}
		// Play(false) runs the same alpha tween in reverse to reveal the updated scene. This
		// happens only after all slot and object changes are done.
		ef2.Play (false);
		// The 0.5-second wait lets the reverse fade play before the fade object is turned off.
		// Deactivating it at once would cut the fade short.
		yield return new WaitForSeconds (0.5f);
		fadein.SetActive (false);
		// UI objects hidden or changed by the sequence are set back here: cicon and flame are
		// shown and flame04 is hidden. chara_sel, hidden at the start, is not re-enabled here.
		cicon.SetActive (true);
		flame.SetActive (true);
		flame04.SetActive (false);
		// SpeakFalse runs before flag 10 is set again, so its effects are in place when the flag
		// becomes true.
		SpeakFalse ();
		// Setting flag 10 back to true is the last step, and it is reached only if the coroutine
		// runs to the end. If the coroutine is stopped or its object is disabled while it waits,
		// the flag stays false.
		js.gameflag [10] = true;
	}
}
