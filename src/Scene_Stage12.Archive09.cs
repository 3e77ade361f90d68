/*
 * Moves the character held in chara_miwa and chara_miwa2 onto or off the desk chosen by desk_val,
 * while a fade covers the scene. js.gameflag[10] is cleared at the start and set again at the end,
 * so the whole change sits between those two writes. The character changes happen between a
 * forward play of the fadein TweenAlpha and its reverse. desk_chara is the shared record of which
 * name sits at each of ten slots. The chosen slot's occupant goes back to its first object, every
 * other "miwa" entry is erased, and the chosen slot then toggles between "miwa" and "". Last,
 * chara_miwa2 gets that desk's fixed pose and the interface objects are switched back.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour
{
	/// <summary>
	/// Because it yields, it must be started as a coroutine. Every desk block reads indices 0
	/// through 9, so desk_chara needs at least ten elements or indexing throws. The ten blocks
	/// differ only in slot index and pose, so a change such as a new character name has to be
	/// repeated in all of them. If desk_val is outside 0..9, no block runs: chara_miwa stays
	/// hidden, chara_miwa2 stays visible at its previous transform, and desk_chara is unchanged.
	/// </summary>
	public IEnumerator Archive09 ()
	{
		// This flag is set back to true only by the final statement. It reads false for the whole
		// run, and stays false if the coroutine is stopped before reaching the end.
		js.gameflag [10] = false;
		BGMplay (32);
		chara_sel.SetActive (false);
		// The TweenAlpha is kept in ef2 so that the Play(false) near the end reverses this same
		// tween rather than looking it up again.
		ef2 = (TweenAlpha)fadein.GetComponent (typeof(TweenAlpha));
		ef2.Play (true);
		fadein.SetActive(true);
		// The 0.7 s wait lets the fade run first, so the object swaps below happen behind it and
		// are not seen switching.
		yield return new WaitForSeconds (0.7f);
		// This is the default outcome: Miwa shown as the placed variant. The matching desk block
		// undoes it when the chosen slot already holds "miwa", which is the toggle-off case.
		chara_miwa.SetActive (false);
		chara_miwa2.SetActive (true);
		// Desk 0. A slot holds one string, so at most one of the ten name checks matches. That
		// character is switched back to its first object and its second object is hidden. An empty
		// or unlisted name matches nothing and leaves all objects as they are.
		if (desk_val == 0) {
			if (desk_chara [0] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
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
			if (desk_chara [0] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [0] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [0] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [0] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [0] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [0] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			// Erasing every other "miwa" entry leaves at most one slot naming her, matching the
			// single chara_miwa2 object. Slot 0 is skipped here because the toggle below decides
			// it.
			if (desk_chara [1] == "miwa") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "miwa") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "miwa") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "miwa") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "miwa") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "miwa") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "miwa") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "miwa") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "miwa") {
				desk_chara [9] = "";
			}
			// Toggle: if slot 0 already said "miwa", it becomes empty, and the check above has
			// already shown chara_miwa again. Otherwise "miwa" overwrites whatever name was there;
			// that character's second object was already hidden above.
			if (desk_chara [0] == "miwa") {
				desk_chara [0] = "";
			} else {
				desk_chara [0] = "miwa";
			}
			// The pose is written even in the toggle-off case, when chara_miwa2 is inactive, so it
			// only shows the next time that object is enabled. Desks 0 to 4 share a 55° yaw and
			// desks 5 to 9 use -135°, exactly 180° apart.
			chara_miwa2.transform.position = new Vector3 (-2.826f, -0.06f, 15.045f);
			chara_miwa2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
		}
		// Desk 1 repeats desk 0's steps with index 1. Example: desk_chara[1] is "runaru" and
		// desk_chara[6] is "miwa". Then chara_runaru turns on and chara_runaru2 off, desk_chara[6]
		// becomes "", desk_chara[1] becomes "miwa", and chara_miwa2 moves to (-2.22, -0.06,
		// 14.252).
		if (desk_val == 1) {
			if (desk_chara [1] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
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
			if (desk_chara [1] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [1] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [1] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [1] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [1] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [1] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [0] == "miwa") {
				desk_chara [0] = "";
			}
			if (desk_chara [2] == "miwa") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "miwa") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "miwa") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "miwa") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "miwa") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "miwa") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "miwa") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "miwa") {
				desk_chara [9] = "";
			}
			// The clearing checks above skipped index 1, so a "miwa" already in slot 1 survives to
			// this test and causes the toggle-off.
			if (desk_chara [1] == "miwa") {
				desk_chara [1] = "";
			} else {
				desk_chara [1] = "miwa";
			}
			// Desks 0 to 4 form a row; each step moves about +0.53 to +0.61 in x and -0.73 to
			// -0.82 in z. From desk 0 (-2.826, 15.045) to desk 1 (-2.22, 14.252) is +0.606 in x
			// and -0.793 in z.
			chara_miwa2.transform.position = new Vector3 (-2.22f, -0.06f, 14.252f);
			chara_miwa2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
		}
		// Desk 2. Example of leaving: desk_chara[2] is "miwa". chara_miwa turns on and chara_miwa2
		// off, undoing the default set before the blocks. Any stray "miwa" in other slots is
		// cleared, slot 2 becomes "", and Miwa ends up off every desk.
		if (desk_val == 2) {
			if (desk_chara [2] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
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
			if (desk_chara [2] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [2] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [2] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [2] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [2] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [2] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			// Each slot test here is independent, so the order of the clearing checks (1, then 0,
			// then 3 onward) does not change the result.
			if (desk_chara [1] == "miwa") {
				desk_chara [1] = "";
			}
			if (desk_chara [0] == "miwa") {
				desk_chara [0] = "";
			}
			if (desk_chara [3] == "miwa") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "miwa") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "miwa") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "miwa") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "miwa") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "miwa") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "miwa") {
				desk_chara [9] = "";
			}
			if (desk_chara [2] == "miwa") {
				desk_chara [2] = "";
			} else {
				desk_chara [2] = "miwa";
			}
			// Desk 2 sits at x -1.675, z 13.434, the middle of the 55° row.
			chara_miwa2.transform.position = new Vector3 (-1.675f, -0.06f, 13.434f);
			chara_miwa2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
		}
		// Desk 3 follows the same three steps as the others: restore the occupant, erase other
		// "miwa" entries, then toggle slot 3.
		if (desk_val == 3) {
			if (desk_chara [3] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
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
			if (desk_chara [3] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [3] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [3] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [3] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [3] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [3] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "miwa") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "miwa") {
				desk_chara [2] = "";
			}
			if (desk_chara [0] == "miwa") {
				desk_chara [0] = "";
			}
			if (desk_chara [4] == "miwa") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "miwa") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "miwa") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "miwa") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "miwa") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "miwa") {
				desk_chara [9] = "";
			}
			if (desk_chara [3] == "miwa") {
				desk_chara [3] = "";
			} else {
				desk_chara [3] = "miwa";
			}
			// y is -0.06 for all ten desks, so only x, z and yaw differ between them.
			chara_miwa2.transform.position = new Vector3 (-1.101f, -0.06f, 12.708f);
			chara_miwa2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
		}
		// Desk 4 is the last desk facing 55°; its pose (-0.567, 11.893) has the smallest z of the
		// first row.
		if (desk_val == 4) {
			if (desk_chara [4] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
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
			if (desk_chara [4] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [4] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [4] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [4] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [4] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [4] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "miwa") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "miwa") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "miwa") {
				desk_chara [3] = "";
			}
			if (desk_chara [0] == "miwa") {
				desk_chara [0] = "";
			}
			if (desk_chara [5] == "miwa") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "miwa") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "miwa") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "miwa") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "miwa") {
				desk_chara [9] = "";
			}
			// A "miwa" left in slot 4 means Miwa was already here, so the slot empties instead of
			// being reassigned.
			if (desk_chara [4] == "miwa") {
				desk_chara [4] = "";
			} else {
				desk_chara [4] = "miwa";
			}
			chara_miwa2.transform.position = new Vector3 (-0.567f, -0.06f, 11.893f);
			chara_miwa2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
		}
		// Desk 5 starts the second row. The steps are unchanged, but the pose below faces the
		// opposite way.
		if (desk_val == 5) {
			if (desk_chara [5] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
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
			if (desk_chara [5] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [5] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [5] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [5] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [5] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [5] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "miwa") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "miwa") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "miwa") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "miwa") {
				desk_chara [4] = "";
			}
			if (desk_chara [0] == "miwa") {
				desk_chara [0] = "";
			}
			if (desk_chara [6] == "miwa") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "miwa") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "miwa") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "miwa") {
				desk_chara [9] = "";
			}
			if (desk_chara [5] == "miwa") {
				desk_chara [5] = "";
			} else {
				desk_chara [5] = "miwa";
			}
			// Desk 5's z of 17.566 is the largest of all ten. Desks 5 to 9 then step about +0.49
			// to +0.59 in x and -0.74 to -0.79 in z; desk 5 to desk 6 is +0.593 and -0.766.
			chara_miwa2.transform.position = new Vector3 (0.947f, -0.06f, 17.566f);
			chara_miwa2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		}
		// Desk 6. Whoever is named in slot 6 is switched back to their first object before Miwa
		// can take the slot.
		if (desk_val == 6) {
			if (desk_chara [6] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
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
			if (desk_chara [6] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [6] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [6] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [6] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [6] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [6] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "miwa") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "miwa") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "miwa") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "miwa") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "miwa") {
				desk_chara [5] = "";
			}
			if (desk_chara [0] == "miwa") {
				desk_chara [0] = "";
			}
			if (desk_chara [7] == "miwa") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "miwa") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "miwa") {
				desk_chara [9] = "";
			}
			// If "miwa" was already in slot 6, clearing it here is what makes Miwa leave the desk
			// on this call.
			if (desk_chara [6] == "miwa") {
				desk_chara [6] = "";
			} else {
				desk_chara [6] = "miwa";
			}
			chara_miwa2.transform.position = new Vector3 (1.54f, -0.06f, 16.8f);
			chara_miwa2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		}
		// Desk 7 uses the same matching; a name spelled differently from the ten listed is
		// replaced by "miwa" without any object being restored.
		if (desk_val == 7) {
			if (desk_chara [7] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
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
			if (desk_chara [7] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [7] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [7] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [7] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [7] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [7] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "miwa") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "miwa") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "miwa") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "miwa") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "miwa") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "miwa") {
				desk_chara [6] = "";
			}
			if (desk_chara [0] == "miwa") {
				desk_chara [0] = "";
			}
			if (desk_chara [8] == "miwa") {
				desk_chara [8] = "";
			}
			if (desk_chara [9] == "miwa") {
				desk_chara [9] = "";
			}
			if (desk_chara [7] == "miwa") {
				desk_chara [7] = "";
			} else {
				desk_chara [7] = "miwa";
			}
			// Desk 7 pose: (2.03, -0.06, 16.014) at -135°, 0.49 further along x than desk 6.
			chara_miwa2.transform.position = new Vector3 (2.03f, -0.06f, 16.014f);
			chara_miwa2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		}
		// Desk 8. As in every block, the chosen slot is tested once before clearing and once
		// after, and these tests see the same value because clearing skips it.
		if (desk_val == 8) {
			if (desk_chara [8] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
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
			if (desk_chara [8] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [8] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [8] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [8] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [8] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [8] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "miwa") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "miwa") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "miwa") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "miwa") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "miwa") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "miwa") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "miwa") {
				desk_chara [7] = "";
			}
			if (desk_chara [0] == "miwa") {
				desk_chara [0] = "";
			}
			if (desk_chara [9] == "miwa") {
				desk_chara [9] = "";
			}
			if (desk_chara [8] == "miwa") {
				desk_chara [8] = "";
			} else {
				desk_chara [8] = "miwa";
			}
			// Desk 8 pose: (2.592, -0.06, 15.246) facing -135°.
			chara_miwa2.transform.position = new Vector3 (2.592f, -0.06f, 15.246f);
			chara_miwa2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		}
		// Desk 9 is the highest slot and the last block. Any desk_val above 9 falls through all
		// ten blocks untouched.
		if (desk_val == 9) {
			if (desk_chara [9] == "miwa") {
				chara_miwa.SetActive (true);
				chara_miwa2.SetActive (false);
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
			if (desk_chara [9] == "bucyo") {
				chara_bucyo.SetActive (true);
				chara_bucyo2.SetActive (false);
			}
			if (desk_chara [9] == "kasumi") {
				chara_kasumi.SetActive (true);
				chara_kasumi2.SetActive (false);
			}
			if (desk_chara [9] == "minami") {
				chara_minami.SetActive (true);
				chara_minami2.SetActive (false);
			}
			if (desk_chara [9] == "dornemex") {
				chara_dornemex.SetActive (true);
				chara_dornemex2.SetActive (false);
			}
			if (desk_chara [9] == "homare") {
				chara_homare.SetActive (true);
				chara_homare2.SetActive (false);
			}
			if (desk_chara [9] == "kaicyo") {
				chara_kaicyo.SetActive (true);
				chara_kaicyo2.SetActive (false);
			}
			if (desk_chara [1] == "miwa") {
				desk_chara [1] = "";
			}
			if (desk_chara [2] == "miwa") {
				desk_chara [2] = "";
			}
			if (desk_chara [3] == "miwa") {
				desk_chara [3] = "";
			}
			if (desk_chara [4] == "miwa") {
				desk_chara [4] = "";
			}
			if (desk_chara [5] == "miwa") {
				desk_chara [5] = "";
			}
			if (desk_chara [6] == "miwa") {
				desk_chara [6] = "";
			}
			if (desk_chara [7] == "miwa") {
				desk_chara [7] = "";
			}
			if (desk_chara [8] == "miwa") {
				desk_chara [8] = "";
			}
			if (desk_chara [0] == "miwa") {
				desk_chara [0] = "";
			}
			// Toggle for slot 9, the same rule as every desk: "miwa" becomes "", anything else
			// becomes "miwa".
			if (desk_chara [9] == "miwa") {
				desk_chara [9] = "";
			} else {
				desk_chara [9] = "miwa";
			}
			// Desk 9 pose (3.14, -0.06, 14.51) ends the second row, facing -135°.
			chara_miwa2.transform.position = new Vector3 (3.14f, -0.06f, 14.51f);
			chara_miwa2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		}
		
		// This reverses the fade started at the top and uncovers the scene. The 0.5 s wait lets
		// the reverse play before fadein is disabled.
		ef2.Play (false);
		yield return new WaitForSeconds (0.5f);
		fadein.SetActive(false);
		// These are switched only after fadein is off, so they change on the uncovered scene, not
		// behind the fade.
		cicon.SetActive (true);
		flame.SetActive (true);
		flame04.SetActive (false);
		// SpeakFalse runs while js.gameflag[10] is still false, so whatever it does finishes
		// before the flag is restored.
		SpeakFalse ();
		// This is the last step of the coroutine, so a true value here marks that the desk change,
		// the fade-out and the interface restore have all run.
		js.gameflag [10] = true;
	}

}
