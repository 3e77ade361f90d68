/*
 * Coroutine that runs a fade, then moves the runaru character into or out of the desk slot chosen
 * by desk_val, then fades back and restores the UI. It shares state with the rest of Scene_Stage12
 * through desk_chara, the ten-slot record of which name sits at which desk, and through the paired
 * scene objects chara_X and chara_X2 for each character. For the chosen slot it shows the chara_X
 * object and hides the chara_X2 object of the current occupant, drops "runaru" from every other
 * slot, and then toggles "runaru" in the chosen slot. When runaru is placed, chara_runaru2 is
 * moved to that desk's fixed position and facing. js.gameflag[10] is held false from the first
 * step until the coroutine's last line.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour {

	/// <summary>
	/// Must be started with StartCoroutine, because the yields below are the only things that space
	/// the fade-in, the slot update and the fade-out. desk_val and desk_chara must already be set
	/// by the caller; desk_val is read only after the 0.7 s wait, so a change made during that wait
	/// is the one used.
	/// </summary>
	public virtual IEnumerator Archive02 () {

		// Cleared here and set back to true only as the very last step. Any code that checks
		// js.gameflag[10] therefore sees false for the whole fade and slot update, which lasts
		// about 1.2 s.
		js.gameflag[10] = false;
		BGMplay (32);
		chara_sel.SetActive (false);

		// ef2 is a shared field, so the same TweenAlpha played forward here is played in reverse
		// at the end. Nothing else should reassign ef2 while this coroutine runs.
		ef2 = fadein.GetComponent<TweenAlpha> ();
		ef2.Play (true);
		fadein.SetActive (true);

		// The desk change happens during this pause, after the fade tween has started.
		yield return new WaitForSeconds (0.7f);

		// This starts from the default "placed" state: chara_runaru is hidden and chara_runaru2 is
		// shown. Each desk block below either keeps this state, when runaru is being seated, or
		// undoes it, when runaru was already in that slot. With desk_val outside 0–9, no block
		// runs and this default stays as it is, with chara_runaru2 left at whatever position it
		// last had.
		chara_runaru.SetActive (false);
		chara_runaru2.SetActive (true);
		// 配置位置１
		if (desk_val == 0) {
			if(desk_chara[0] == "runaru"){chara_runaru.SetActive (true);chara_runaru2.SetActive (false);}if(desk_chara[0] == "dornemex"){chara_dornemex.SetActive (true);chara_dornemex2.SetActive (false);}if(desk_chara[0] == "takuto"){chara_takuto.SetActive (true);chara_takuto2.SetActive (false);}if(desk_chara[0] == "lcium"){chara_lcium.SetActive (true);chara_lcium2.SetActive (false);}if(desk_chara[0] == "bucyo"){chara_bucyo.SetActive (true);chara_bucyo2.SetActive (false);}if(desk_chara[0] == "kasumi"){chara_kasumi.SetActive (true);chara_kasumi2.SetActive (false);}if(desk_chara[0] == "minami"){chara_minami.SetActive (true);chara_minami2.SetActive (false);}if(desk_chara[0] == "miwa"){chara_miwa.SetActive (true);chara_miwa2.SetActive (false);}if(desk_chara[0] == "homare"){chara_homare.SetActive (true);chara_homare2.SetActive (false);}if(desk_chara[0] == "kaicyo"){chara_kaicyo.SetActive (true);chara_kaicyo2.SetActive (false);}
			// This and the following lines clear "runaru" from the nine other slots. Because this
			// happens before slot 0 is toggled, runaru is recorded in at most one slot afterwards.
			if(desk_chara[1] == "runaru"){desk_chara[1] = string.Empty;}
			if(desk_chara[2] == "runaru"){desk_chara[2] = string.Empty;}
			if(desk_chara[3] == "runaru"){desk_chara[3] = string.Empty;}
			if(desk_chara[4] == "runaru"){desk_chara[4] = string.Empty;}
			if(desk_chara[5] == "runaru"){desk_chara[5] = string.Empty;}
			if(desk_chara[6] == "runaru"){desk_chara[6] = string.Empty;}
			if(desk_chara[7] == "runaru"){desk_chara[7] = string.Empty;}
			if(desk_chara[8] == "runaru"){desk_chara[8] = string.Empty;}
			if(desk_chara[9] == "runaru"){desk_chara[9] = string.Empty;}
			if(desk_chara[0] == "runaru"){desk_chara[0] = string.Empty;}
			else {desk_chara[0] = "runaru";}
			chara_runaru2.transform.position = new Vector3(-2.826f, -0.06f, 15.045f);
			// Slots 0–4 use a yaw of 55°, and slots 5–9 use −135°, which is the same line turned
			// 180°.
			chara_runaru2.transform.rotation = Quaternion.Euler (new Vector3(0,55,0));
		}
		// 配置位置２
		if (desk_val == 1) {
			if(desk_chara[1] == "runaru"){chara_runaru.SetActive (true);chara_runaru2.SetActive (false);}if(desk_chara[1] == "dornemex"){chara_dornemex.SetActive (true);chara_dornemex2.SetActive (false);}if(desk_chara[1] == "takuto"){chara_takuto.SetActive (true);chara_takuto2.SetActive (false);}if(desk_chara[1] == "lcium"){chara_lcium.SetActive (true);chara_lcium2.SetActive (false);}if(desk_chara[1] == "bucyo"){chara_bucyo.SetActive (true);chara_bucyo2.SetActive (false);}if(desk_chara[1] == "kasumi"){chara_kasumi.SetActive (true);chara_kasumi2.SetActive (false);}if(desk_chara[1] == "minami"){chara_minami.SetActive (true);chara_minami2.SetActive (false);}if(desk_chara[1] == "miwa"){chara_miwa.SetActive (true);chara_miwa2.SetActive (false);}if(desk_chara[1] == "homare"){chara_homare.SetActive (true);chara_homare2.SetActive (false);}if(desk_chara[1] == "kaicyo"){chara_kaicyo.SetActive (true);chara_kaicyo2.SetActive (false);}
			if(desk_chara[0] == "runaru"){desk_chara[0] = string.Empty;}
			if(desk_chara[2] == "runaru"){desk_chara[2] = string.Empty;}
			if(desk_chara[3] == "runaru"){desk_chara[3] = string.Empty;}
			if(desk_chara[4] == "runaru"){desk_chara[4] = string.Empty;}
			if(desk_chara[5] == "runaru"){desk_chara[5] = string.Empty;}
			if(desk_chara[6] == "runaru"){desk_chara[6] = string.Empty;}
			if(desk_chara[7] == "runaru"){desk_chara[7] = string.Empty;}
			if(desk_chara[8] == "runaru"){desk_chara[8] = string.Empty;}
			if(desk_chara[9] == "runaru"){desk_chara[9] = string.Empty;}
			// Slot 1 is tested last so that the cleanup lines above cannot change its outcome. The
			// cleanup only touches the other slots.
			if(desk_chara[1] == "runaru"){desk_chara[1] = string.Empty;}
			else {desk_chara[1] = "runaru";}
			// Slots 0–4 lie along one line. Going from one slot to the next changes x by about
			// +0.55 and z by about −0.8, with y always −0.06.
			chara_runaru2.transform.position = new Vector3(-2.22f, -0.06f, 14.252f);
			chara_runaru2.transform.rotation = Quaternion.Euler (new Vector3(0,55,0));
		}
		// 配置位置３
		if (desk_val == 2) {
			// Slot 2 follows the same switch-occupant, clear-elsewhere and toggle steps as slot 0.
			// Only the index and the coordinates differ.
			if(desk_chara[2] == "runaru"){chara_runaru.SetActive (true);chara_runaru2.SetActive (false);}if(desk_chara[2] == "dornemex"){chara_dornemex.SetActive (true);chara_dornemex2.SetActive (false);}if(desk_chara[2] == "takuto"){chara_takuto.SetActive (true);chara_takuto2.SetActive (false);}if(desk_chara[2] == "lcium"){chara_lcium.SetActive (true);chara_lcium2.SetActive (false);}if(desk_chara[2] == "bucyo"){chara_bucyo.SetActive (true);chara_bucyo2.SetActive (false);}if(desk_chara[2] == "kasumi"){chara_kasumi.SetActive (true);chara_kasumi2.SetActive (false);}if(desk_chara[2] == "minami"){chara_minami.SetActive (true);chara_minami2.SetActive (false);}if(desk_chara[2] == "miwa"){chara_miwa.SetActive (true);chara_miwa2.SetActive (false);}if(desk_chara[2] == "homare"){chara_homare.SetActive (true);chara_homare2.SetActive (false);}if(desk_chara[2] == "kaicyo"){chara_kaicyo.SetActive (true);chara_kaicyo2.SetActive (false);}
			if(desk_chara[1] == "runaru"){desk_chara[1] = string.Empty;}
			if(desk_chara[0] == "runaru"){desk_chara[0] = string.Empty;}
			if(desk_chara[3] == "runaru"){desk_chara[3] = string.Empty;}
			if(desk_chara[4] == "runaru"){desk_chara[4] = string.Empty;}
			if(desk_chara[5] == "runaru"){desk_chara[5] = string.Empty;}
			if(desk_chara[6] == "runaru"){desk_chara[6] = string.Empty;}
			if(desk_chara[7] == "runaru"){desk_chara[7] = string.Empty;}
			if(desk_chara[8] == "runaru"){desk_chara[8] = string.Empty;}
			if(desk_chara[9] == "runaru"){desk_chara[9] = string.Empty;}
			if(desk_chara[2] == "runaru"){desk_chara[2] = string.Empty;}
			else {desk_chara[2] = "runaru";}
			chara_runaru2.transform.position = new Vector3(-1.675f, -0.06f, 13.434f);
			chara_runaru2.transform.rotation = Quaternion.Euler (new Vector3(0,55,0));
		}
		// 配置位置４
		if (desk_val == 3) {
			// Slot 3 repeats the pattern. Here the cleanup order swaps in index 0, where the
			// tested slot would otherwise come in sequence.
			if(desk_chara[3] == "runaru"){chara_runaru.SetActive (true);chara_runaru2.SetActive (false);}if(desk_chara[3] == "dornemex"){chara_dornemex.SetActive (true);chara_dornemex2.SetActive (false);}if(desk_chara[3] == "takuto"){chara_takuto.SetActive (true);chara_takuto2.SetActive (false);}if(desk_chara[3] == "lcium"){chara_lcium.SetActive (true);chara_lcium2.SetActive (false);}if(desk_chara[3] == "bucyo"){chara_bucyo.SetActive (true);chara_bucyo2.SetActive (false);}if(desk_chara[3] == "kasumi"){chara_kasumi.SetActive (true);chara_kasumi2.SetActive (false);}if(desk_chara[3] == "minami"){chara_minami.SetActive (true);chara_minami2.SetActive (false);}if(desk_chara[3] == "miwa"){chara_miwa.SetActive (true);chara_miwa2.SetActive (false);}if(desk_chara[3] == "homare"){chara_homare.SetActive (true);chara_homare2.SetActive (false);}if(desk_chara[3] == "kaicyo"){chara_kaicyo.SetActive (true);chara_kaicyo2.SetActive (false);}
			if(desk_chara[1] == "runaru"){desk_chara[1] = string.Empty;}
			if(desk_chara[2] == "runaru"){desk_chara[2] = string.Empty;}
			if(desk_chara[0] == "runaru"){desk_chara[0] = string.Empty;}
			if(desk_chara[4] == "runaru"){desk_chara[4] = string.Empty;}
			if(desk_chara[5] == "runaru"){desk_chara[5] = string.Empty;}
			if(desk_chara[6] == "runaru"){desk_chara[6] = string.Empty;}
			if(desk_chara[7] == "runaru"){desk_chara[7] = string.Empty;}
			if(desk_chara[8] == "runaru"){desk_chara[8] = string.Empty;}
			if(desk_chara[9] == "runaru"){desk_chara[9] = string.Empty;}
			if(desk_chara[3] == "runaru"){desk_chara[3] = string.Empty;}
			else {desk_chara[3] = "runaru";}
			chara_runaru2.transform.position = new Vector3(-1.101f, -0.06f, 12.708f);
			chara_runaru2.transform.rotation = Quaternion.Euler (new Vector3(0,55,0));
		}
		// 配置位置５
		if (desk_val == 4) {
			// Slot 4 is the last of the five desks facing 55°.
			if(desk_chara[4] == "runaru"){chara_runaru.SetActive (true);chara_runaru2.SetActive (false);}if(desk_chara[4] == "dornemex"){chara_dornemex.SetActive (true);chara_dornemex2.SetActive (false);}if(desk_chara[4] == "takuto"){chara_takuto.SetActive (true);chara_takuto2.SetActive (false);}if(desk_chara[4] == "lcium"){chara_lcium.SetActive (true);chara_lcium2.SetActive (false);}if(desk_chara[4] == "bucyo"){chara_bucyo.SetActive (true);chara_bucyo2.SetActive (false);}if(desk_chara[4] == "kasumi"){chara_kasumi.SetActive (true);chara_kasumi2.SetActive (false);}if(desk_chara[4] == "minami"){chara_minami.SetActive (true);chara_minami2.SetActive (false);}if(desk_chara[4] == "miwa"){chara_miwa.SetActive (true);chara_miwa2.SetActive (false);}if(desk_chara[4] == "homare"){chara_homare.SetActive (true);chara_homare2.SetActive (false);}if(desk_chara[4] == "kaicyo"){chara_kaicyo.SetActive (true);chara_kaicyo2.SetActive (false);}
			if(desk_chara[1] == "runaru"){desk_chara[1] = string.Empty;}
			if(desk_chara[2] == "runaru"){desk_chara[2] = string.Empty;}
			if(desk_chara[3] == "runaru"){desk_chara[3] = string.Empty;}
			if(desk_chara[0] == "runaru"){desk_chara[0] = string.Empty;}
			if(desk_chara[5] == "runaru"){desk_chara[5] = string.Empty;}
			if(desk_chara[6] == "runaru"){desk_chara[6] = string.Empty;}
			if(desk_chara[7] == "runaru"){desk_chara[7] = string.Empty;}
			if(desk_chara[8] == "runaru"){desk_chara[8] = string.Empty;}
			if(desk_chara[9] == "runaru"){desk_chara[9] = string.Empty;}
			if(desk_chara[4] == "runaru"){desk_chara[4] = string.Empty;}
			else {desk_chara[4] = "runaru";}
			chara_runaru2.transform.position = new Vector3(-0.567f, -0.06f, 11.893f);
			chara_runaru2.transform.rotation = Quaternion.Euler (new Vector3(0,55,0));
		}
		// 配置位置６
		if (desk_val == 5) {
			// Slot 5 is the first desk in the second row. Its name handling is the same as in the
			// blocks above.
			if(desk_chara[5] == "runaru"){chara_runaru.SetActive (true);chara_runaru2.SetActive (false);}if(desk_chara[5] == "dornemex"){chara_dornemex.SetActive (true);chara_dornemex2.SetActive (false);}if(desk_chara[5] == "takuto"){chara_takuto.SetActive (true);chara_takuto2.SetActive (false);}if(desk_chara[5] == "lcium"){chara_lcium.SetActive (true);chara_lcium2.SetActive (false);}if(desk_chara[5] == "bucyo"){chara_bucyo.SetActive (true);chara_bucyo2.SetActive (false);}if(desk_chara[5] == "kasumi"){chara_kasumi.SetActive (true);chara_kasumi2.SetActive (false);}if(desk_chara[5] == "minami"){chara_minami.SetActive (true);chara_minami2.SetActive (false);}if(desk_chara[5] == "miwa"){chara_miwa.SetActive (true);chara_miwa2.SetActive (false);}if(desk_chara[5] == "homare"){chara_homare.SetActive (true);chara_homare2.SetActive (false);}if(desk_chara[5] == "kaicyo"){chara_kaicyo.SetActive (true);chara_kaicyo2.SetActive (false);}
			if(desk_chara[1] == "runaru"){desk_chara[1] = string.Empty;}
			if(desk_chara[2] == "runaru"){desk_chara[2] = string.Empty;}
			if(desk_chara[3] == "runaru"){desk_chara[3] = string.Empty;}
			if(desk_chara[4] == "runaru"){desk_chara[4] = string.Empty;}
			if(desk_chara[0] == "runaru"){desk_chara[0] = string.Empty;}
			if(desk_chara[6] == "runaru"){desk_chara[6] = string.Empty;}
			if(desk_chara[7] == "runaru"){desk_chara[7] = string.Empty;}
			if(desk_chara[8] == "runaru"){desk_chara[8] = string.Empty;}
			if(desk_chara[9] == "runaru"){desk_chara[9] = string.Empty;}
			if(desk_chara[5] == "runaru"){desk_chara[5] = string.Empty;}
			else {desk_chara[5] = "runaru";}
			// Slots 5–9 form a second line, starting near x 0.95, z 17.57. Each step changes x by
			// about +0.55 and z by about −0.77.
			chara_runaru2.transform.position = new Vector3(0.947f, -0.06f, 17.566f);
			// This desk and the four after it turn runaru2 to −135°, opposite to the first row.
			chara_runaru2.transform.rotation = Quaternion.Euler (new Vector3(0,-135,0));
		}
		// 配置位置７
		if (desk_val == 6) {
			// Slot 6 repeats the occupant switch, the cleanup of the other nine slots and the
			// toggle.
			if(desk_chara[6] == "runaru"){chara_runaru.SetActive (true);chara_runaru2.SetActive (false);}if(desk_chara[6] == "dornemex"){chara_dornemex.SetActive (true);chara_dornemex2.SetActive (false);}if(desk_chara[6] == "takuto"){chara_takuto.SetActive (true);chara_takuto2.SetActive (false);}if(desk_chara[6] == "lcium"){chara_lcium.SetActive (true);chara_lcium2.SetActive (false);}if(desk_chara[6] == "bucyo"){chara_bucyo.SetActive (true);chara_bucyo2.SetActive (false);}if(desk_chara[6] == "kasumi"){chara_kasumi.SetActive (true);chara_kasumi2.SetActive (false);}if(desk_chara[6] == "minami"){chara_minami.SetActive (true);chara_minami2.SetActive (false);}if(desk_chara[6] == "miwa"){chara_miwa.SetActive (true);chara_miwa2.SetActive (false);}if(desk_chara[6] == "homare"){chara_homare.SetActive (true);chara_homare2.SetActive (false);}if(desk_chara[6] == "kaicyo"){chara_kaicyo.SetActive (true);chara_kaicyo2.SetActive (false);}
			if(desk_chara[1] == "runaru"){desk_chara[1] = string.Empty;}
			if(desk_chara[2] == "runaru"){desk_chara[2] = string.Empty;}
			if(desk_chara[3] == "runaru"){desk_chara[3] = string.Empty;}
			if(desk_chara[4] == "runaru"){desk_chara[4] = string.Empty;}
			if(desk_chara[5] == "runaru"){desk_chara[5] = string.Empty;}
			if(desk_chara[0] == "runaru"){desk_chara[0] = string.Empty;}
			if(desk_chara[7] == "runaru"){desk_chara[7] = string.Empty;}
			if(desk_chara[8] == "runaru"){desk_chara[8] = string.Empty;}
			if(desk_chara[9] == "runaru"){desk_chara[9] = string.Empty;}
			if(desk_chara[6] == "runaru"){desk_chara[6] = string.Empty;}
			else {desk_chara[6] = "runaru";}
			chara_runaru2.transform.position = new Vector3(1.54f, -0.06f, 16.8f);
			chara_runaru2.transform.rotation = Quaternion.Euler (new Vector3(0,-135,0));
		}
		// 配置位置８
		if (desk_val == 7) {
			// Slot 7 handling is the same, with index 7 tested last.
			if(desk_chara[7] == "runaru"){chara_runaru.SetActive (true);chara_runaru2.SetActive (false);}if(desk_chara[7] == "dornemex"){chara_dornemex.SetActive (true);chara_dornemex2.SetActive (false);}if(desk_chara[7] == "takuto"){chara_takuto.SetActive (true);chara_takuto2.SetActive (false);}if(desk_chara[7] == "lcium"){chara_lcium.SetActive (true);chara_lcium2.SetActive (false);}if(desk_chara[7] == "bucyo"){chara_bucyo.SetActive (true);chara_bucyo2.SetActive (false);}if(desk_chara[7] == "kasumi"){chara_kasumi.SetActive (true);chara_kasumi2.SetActive (false);}if(desk_chara[7] == "minami"){chara_minami.SetActive (true);chara_minami2.SetActive (false);}if(desk_chara[7] == "miwa"){chara_miwa.SetActive (true);chara_miwa2.SetActive (false);}if(desk_chara[7] == "homare"){chara_homare.SetActive (true);chara_homare2.SetActive (false);}if(desk_chara[7] == "kaicyo"){chara_kaicyo.SetActive (true);chara_kaicyo2.SetActive (false);}
			if(desk_chara[1] == "runaru"){desk_chara[1] = string.Empty;}
			if(desk_chara[2] == "runaru"){desk_chara[2] = string.Empty;}
			if(desk_chara[3] == "runaru"){desk_chara[3] = string.Empty;}
			if(desk_chara[4] == "runaru"){desk_chara[4] = string.Empty;}
			if(desk_chara[5] == "runaru"){desk_chara[5] = string.Empty;}
			if(desk_chara[6] == "runaru"){desk_chara[6] = string.Empty;}
			if(desk_chara[0] == "runaru"){desk_chara[0] = string.Empty;}
			if(desk_chara[8] == "runaru"){desk_chara[8] = string.Empty;}
			if(desk_chara[9] == "runaru"){desk_chara[9] = string.Empty;}
			if(desk_chara[7] == "runaru"){desk_chara[7] = string.Empty;}
			else {desk_chara[7] = "runaru";}
			chara_runaru2.transform.position = new Vector3(2.03f, -0.06f, 16.014f);
			chara_runaru2.transform.rotation = Quaternion.Euler (new Vector3(0,-135,0));
		}
		// 配置位置９
		if (desk_val == 8) {
			// Slot 8 handling is the same, with index 8 tested last.
			if(desk_chara[8] == "runaru"){chara_runaru.SetActive (true);chara_runaru2.SetActive (false);}if(desk_chara[8] == "dornemex"){chara_dornemex.SetActive (true);chara_dornemex2.SetActive (false);}if(desk_chara[8] == "takuto"){chara_takuto.SetActive (true);chara_takuto2.SetActive (false);}if(desk_chara[8] == "lcium"){chara_lcium.SetActive (true);chara_lcium2.SetActive (false);}if(desk_chara[8] == "bucyo"){chara_bucyo.SetActive (true);chara_bucyo2.SetActive (false);}if(desk_chara[8] == "kasumi"){chara_kasumi.SetActive (true);chara_kasumi2.SetActive (false);}if(desk_chara[8] == "minami"){chara_minami.SetActive (true);chara_minami2.SetActive (false);}if(desk_chara[8] == "miwa"){chara_miwa.SetActive (true);chara_miwa2.SetActive (false);}if(desk_chara[8] == "homare"){chara_homare.SetActive (true);chara_homare2.SetActive (false);}if(desk_chara[8] == "kaicyo"){chara_kaicyo.SetActive (true);chara_kaicyo2.SetActive (false);}
			if(desk_chara[1] == "runaru"){desk_chara[1] = string.Empty;}
			if(desk_chara[2] == "runaru"){desk_chara[2] = string.Empty;}
			if(desk_chara[3] == "runaru"){desk_chara[3] = string.Empty;}
			if(desk_chara[4] == "runaru"){desk_chara[4] = string.Empty;}
			if(desk_chara[5] == "runaru"){desk_chara[5] = string.Empty;}
			if(desk_chara[6] == "runaru"){desk_chara[6] = string.Empty;}
			if(desk_chara[7] == "runaru"){desk_chara[7] = string.Empty;}
			if(desk_chara[0] == "runaru"){desk_chara[0] = string.Empty;}
			if(desk_chara[9] == "runaru"){desk_chara[9] = string.Empty;}
			if(desk_chara[8] == "runaru"){desk_chara[8] = string.Empty;}
			else {desk_chara[8] = "runaru";}
			chara_runaru2.transform.position = new Vector3(2.592f, -0.06f, 15.246f);
			chara_runaru2.transform.rotation = Quaternion.Euler (new Vector3(0,-135,0));
		}
		// 配置位置１０
		if (desk_val == 9) {
			// Slot 9 is the last desk block. Only desk_val values 0 through 9 have a branch.
			if(desk_chara[9] == "runaru"){chara_runaru.SetActive (true);chara_runaru2.SetActive (false);}if(desk_chara[9] == "dornemex"){chara_dornemex.SetActive (true);chara_dornemex2.SetActive (false);}if(desk_chara[9] == "takuto"){chara_takuto.SetActive (true);chara_takuto2.SetActive (false);}if(desk_chara[9] == "lcium"){chara_lcium.SetActive (true);chara_lcium2.SetActive (false);}if(desk_chara[9] == "bucyo"){chara_bucyo.SetActive (true);chara_bucyo2.SetActive (false);}if(desk_chara[9] == "kasumi"){chara_kasumi.SetActive (true);chara_kasumi2.SetActive (false);}if(desk_chara[9] == "minami"){chara_minami.SetActive (true);chara_minami2.SetActive (false);}if(desk_chara[9] == "miwa"){chara_miwa.SetActive (true);chara_miwa2.SetActive (false);}if(desk_chara[9] == "homare"){chara_homare.SetActive (true);chara_homare2.SetActive (false);}if(desk_chara[9] == "kaicyo"){chara_kaicyo.SetActive (true);chara_kaicyo2.SetActive (false);}
			if(desk_chara[1] == "runaru"){desk_chara[1] = string.Empty;}
			if(desk_chara[2] == "runaru"){desk_chara[2] = string.Empty;}
			if(desk_chara[3] == "runaru"){desk_chara[3] = string.Empty;}
			if(desk_chara[4] == "runaru"){desk_chara[4] = string.Empty;}
			if(desk_chara[5] == "runaru"){desk_chara[5] = string.Empty;}
			if(desk_chara[6] == "runaru"){desk_chara[6] = string.Empty;}
			if(desk_chara[7] == "runaru"){desk_chara[7] = string.Empty;}
			if(desk_chara[8] == "runaru"){desk_chara[8] = string.Empty;}
			if(desk_chara[0] == "runaru"){desk_chara[0] = string.Empty;}
			// After this toggle, at most one entry in desk_chara is "runaru". A slot it was
			// removed from is left as an empty string, not null.
			if(desk_chara[9] == "runaru"){desk_chara[9] = string.Empty;}
			else {desk_chara[9] = "runaru";}
			// This is the end of the second row, using the same −0.06 height as every other desk.
			chara_runaru2.transform.position = new Vector3(3.14f, -0.06f, 14.51f);
			chara_runaru2.transform.rotation = Quaternion.Euler (new Vector3(0,-135,0));
		}

		ef2.Play (false);
		// This gives the reverse tween time to run before its object is deactivated. A shorter
		// wait would cut the fade off partway.
		yield return new WaitForSeconds (0.5f);
		// Deactivated only after the wait, so the fade object does not stay in the scene once it
		// has finished.
		fadein.SetActive (false);
		// Restores the UI objects and hides flame04. chara_sel, which was hidden at the start, is
		// not re-shown anywhere in this coroutine.
		cicon.SetActive (true);
		flame.SetActive (true);
		flame04.SetActive (false);
		// Called after the visual reset and just before the flag is restored, so the flag is still
		// false when SpeakFalse runs.
		SpeakFalse ();
		js.gameflag[10] = true;

	}

}
