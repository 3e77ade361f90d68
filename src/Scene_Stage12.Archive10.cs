/*
 * Runs a timed scene change that seats or unseats the character held in the chara_homare objects
 * at the desk chosen by desk_val. A fade overlay is tweened in. While it is up, the coroutine
 * reads that desk's desk_chara slot, restores the plain object of whoever sat there, removes
 * "homare" from every other slot, and toggles "homare" in the chosen one. chara_homare2 is then
 * moved to that desk's fixed position and facing, the fade is played backward, and the usual
 * interface objects are shown again. js.gameflag[10] stays false for the whole run and is set back
 * to true only when the coroutine is iterated to its last step.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour
{
	/// <summary>
	/// Calling this iterator method without iterating its result runs none of the body. The two
	/// yields split it into three stages: fade in, rearrange the desk while the overlay is active,
	/// then fade out and restore the interface.
	/// </summary>
	public IEnumerator Archive10 (){
		// Cleared first and set true only on the last line. Anything that reads this flag sees
		// false from here until the fade-out has ended, and it stays false if the coroutine is
		// stopped partway.
		js.gameflag[10] = false;
		BGMplay(32);
		// The music change and hiding the selector happen before the first wait, so they take
		// effect in the same frame the coroutine starts.
		chara_sel.SetActive(false);

		// The same TweenAlpha is kept in ef2 and used again near the end, where Play(false) runs
		// it in the opposite direction.
		ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		// Every character object swap below happens only after this 0.7 s pause, while the fadein
		// object set active just above is still on.
		yield return new WaitForSeconds(0.7f);

		// Default state: chara_homare hidden and chara_homare2 shown. A branch below reverses this
		// only when the chosen desk already holds "homare". If desk_val is outside 0–9, no branch
		// runs, so this default remains and chara_homare2 keeps whatever position it had.
		chara_homare.SetActive(false);
		chara_homare2.SetActive(true);
		// There are ten branches, one per desk index 0–9. They differ only in the slot they read
		// and the position and yaw they write. Each works in a fixed order: show the current
		// occupant's plain object, strip "homare" from the other nine slots, then toggle the
		// chosen slot. The occupant check must come first because the toggle overwrites the slot
		// it reads.
		if (desk_val == 0) {
			// String == compares contents. For a slot holding one of the ten listed names, that
			// character's first object is shown and its second hidden. An empty, null or unlisted
			// value matches none of them and changes nothing here. For "homare" this also undoes
			// the default set just above.
			if (desk_chara[0] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);}
			if (desk_chara[0] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);}
			if (desk_chara[0] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);}
			if (desk_chara[0] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);}
			if (desk_chara[0] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);}
			if (desk_chara[0] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);}
			if (desk_chara[0] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);}
			if (desk_chara[0] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);}
			if (desk_chara[0] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);}
			if (desk_chara[0] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);}
			// Clearing "homare" from every other slot leaves it in at most one slot once the
			// toggle below runs. Every branch reads indexes 0 through 9, so desk_chara needs at
			// least ten elements.
			if (desk_chara[1] == "homare") desk_chara[1] = "";
			if (desk_chara[2] == "homare") desk_chara[2] = "";
			if (desk_chara[3] == "homare") desk_chara[3] = "";
			if (desk_chara[4] == "homare") desk_chara[4] = "";
			if (desk_chara[5] == "homare") desk_chara[5] = "";
			if (desk_chara[6] == "homare") desk_chara[6] = "";
			if (desk_chara[7] == "homare") desk_chara[7] = "";
			if (desk_chara[8] == "homare") desk_chara[8] = "";
			if (desk_chara[9] == "homare") desk_chara[9] = "";
			// If the chosen desk already held "homare", it is emptied; otherwise any occupant is
			// replaced by "homare". Example: desk_chara[0] == "kasumi" shows chara_kasumi, hides
			// chara_kasumi2, sets slot 0 to "homare" and leaves chara_homare2 visible. Had slot 0
			// held "homare", chara_homare would be shown, chara_homare2 hidden, and slot 0 set to
			// "".
			if (desk_chara[0] == "homare") desk_chara[0] = ""; else desk_chara[0] = "homare";
			// Desk 0's fixed seat. The move happens in both toggle outcomes, including when
			// chara_homare2 was just hidden by the unseat case.
			chara_homare2.transform.position = new Vector3(-2.883f,-0.08f,15.005f) ;
			// Desks 0–4 use a yaw of 55 degrees, and desks 5–9 use -135. These are exactly 180
			// degrees apart, so the two rows face opposite ways.
			chara_homare2.transform.rotation = Quaternion.Euler (new Vector3 (0,55,0)) ;
		}
		// The same steps as desk 0, reading slot 1. Only the order of the clearing checks differs,
		// and since each check is independent the result is the same.
		if (desk_val == 1) {
			if (desk_chara[1] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);}
			if (desk_chara[1] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);}
			if (desk_chara[1] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);}
			if (desk_chara[1] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);}
			if (desk_chara[1] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);}
			if (desk_chara[1] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);}
			if (desk_chara[1] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);}
			if (desk_chara[1] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);}
			if (desk_chara[1] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);}
			if (desk_chara[1] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);}
			if (desk_chara[0] == "homare") desk_chara[0] = "";
			if (desk_chara[2] == "homare") desk_chara[2] = "";
			if (desk_chara[3] == "homare") desk_chara[3] = "";
			if (desk_chara[4] == "homare") desk_chara[4] = "";
			if (desk_chara[5] == "homare") desk_chara[5] = "";
			if (desk_chara[6] == "homare") desk_chara[6] = "";
			if (desk_chara[7] == "homare") desk_chara[7] = "";
			if (desk_chara[8] == "homare") desk_chara[8] = "";
			if (desk_chara[9] == "homare") desk_chara[9] = "";
			if (desk_chara[1] == "homare") desk_chara[1] = ""; else desk_chara[1] = "homare";
			// Along desks 0–4, each seat steps about +0.54 to +0.59 in x and −0.73 to −0.82 in z,
			// from (-2.883, 15.005) at desk 0 to (-0.623, 11.854) at desk 4. The y value is -0.08
			// for all ten desks.
			chara_homare2.transform.position = new Vector3(-2.292f,-0.08f,14.201f) ;
			chara_homare2.transform.rotation = Quaternion.Euler (new Vector3 (0,55,0)) ;
		}
		// Desk 2: the occupant check and the toggle both use index 2, and the clearing list skips
		// only that index.
		if (desk_val == 2) {
			if (desk_chara[2] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);}
			if (desk_chara[2] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);}
			if (desk_chara[2] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);}
			if (desk_chara[2] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);}
			if (desk_chara[2] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);}
			if (desk_chara[2] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);}
			if (desk_chara[2] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);}
			if (desk_chara[2] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);}
			if (desk_chara[2] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);}
			if (desk_chara[2] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);}
			if (desk_chara[1] == "homare") desk_chara[1] = "";
			if (desk_chara[0] == "homare") desk_chara[0] = "";
			if (desk_chara[3] == "homare") desk_chara[3] = "";
			if (desk_chara[4] == "homare") desk_chara[4] = "";
			if (desk_chara[5] == "homare") desk_chara[5] = "";
			if (desk_chara[6] == "homare") desk_chara[6] = "";
			if (desk_chara[7] == "homare") desk_chara[7] = "";
			if (desk_chara[8] == "homare") desk_chara[8] = "";
			if (desk_chara[9] == "homare") desk_chara[9] = "";
			// Example: desk_val 2 with desk_chara[2] == "miwa" and desk_chara[6] == "homare".
			// chara_miwa is shown and chara_miwa2 hidden, slot 6 becomes "", slot 2 becomes
			// "homare", and chara_homare2 moves from the desk 6 seat to (-1.751, -0.08, 13.381).
			if (desk_chara[2] == "homare") desk_chara[2] = ""; else desk_chara[2] = "homare";
			chara_homare2.transform.position = new Vector3(-1.751f,-0.08f,13.381f) ;
			chara_homare2.transform.rotation = Quaternion.Euler (new Vector3 (0,55,0)) ;
		}
		// Desk 3 follows the same pattern with index 3 in all three steps.
		if (desk_val == 3) {
			if (desk_chara[3] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);}
			if (desk_chara[3] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);}
			if (desk_chara[3] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);}
			if (desk_chara[3] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);}
			if (desk_chara[3] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);}
			if (desk_chara[3] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);}
			if (desk_chara[3] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);}
			if (desk_chara[3] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);}
			if (desk_chara[3] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);}
			if (desk_chara[3] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);}
			if (desk_chara[1] == "homare") desk_chara[1] = "";
			if (desk_chara[2] == "homare") desk_chara[2] = "";
			if (desk_chara[0] == "homare") desk_chara[0] = "";
			if (desk_chara[4] == "homare") desk_chara[4] = "";
			if (desk_chara[5] == "homare") desk_chara[5] = "";
			if (desk_chara[6] == "homare") desk_chara[6] = "";
			if (desk_chara[7] == "homare") desk_chara[7] = "";
			if (desk_chara[8] == "homare") desk_chara[8] = "";
			if (desk_chara[9] == "homare") desk_chara[9] = "";
			if (desk_chara[3] == "homare") desk_chara[3] = ""; else desk_chara[3] = "homare";
			chara_homare2.transform.position = new Vector3(-1.181f,-0.08f,12.652f) ;
			chara_homare2.transform.rotation = Quaternion.Euler (new Vector3 (0,55,0)) ;
		}
		// Desk 4 is the last seat in the 55-degree row.
		if (desk_val == 4) {
			if (desk_chara[4] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);}
			if (desk_chara[4] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);}
			if (desk_chara[4] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);}
			if (desk_chara[4] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);}
			if (desk_chara[4] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);}
			if (desk_chara[4] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);}
			if (desk_chara[4] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);}
			if (desk_chara[4] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);}
			if (desk_chara[4] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);}
			if (desk_chara[4] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);}
			if (desk_chara[1] == "homare") desk_chara[1] = "";
			if (desk_chara[2] == "homare") desk_chara[2] = "";
			if (desk_chara[3] == "homare") desk_chara[3] = "";
			if (desk_chara[0] == "homare") desk_chara[0] = "";
			if (desk_chara[5] == "homare") desk_chara[5] = "";
			if (desk_chara[6] == "homare") desk_chara[6] = "";
			if (desk_chara[7] == "homare") desk_chara[7] = "";
			if (desk_chara[8] == "homare") desk_chara[8] = "";
			if (desk_chara[9] == "homare") desk_chara[9] = "";
			if (desk_chara[4] == "homare") desk_chara[4] = ""; else desk_chara[4] = "homare";
			chara_homare2.transform.position = new Vector3(-0.623f,-0.08f,11.854f) ;
			chara_homare2.transform.rotation = Quaternion.Euler (new Vector3 (0,55,0)) ;
		}
		// Desk 5 starts the second row. Its seats run from (0.947, 17.566) at desk 5 to (3.14,
		// 14.51) at desk 9, again stepping forward in x and back in z.
		if (desk_val == 5) {
			if (desk_chara[5] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);}
			if (desk_chara[5] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);}
			if (desk_chara[5] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);}
			if (desk_chara[5] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);}
			if (desk_chara[5] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);}
			if (desk_chara[5] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);}
			if (desk_chara[5] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);}
			if (desk_chara[5] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);}
			if (desk_chara[5] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);}
			if (desk_chara[5] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);}
			if (desk_chara[1] == "homare") desk_chara[1] = "";
			if (desk_chara[2] == "homare") desk_chara[2] = "";
			if (desk_chara[3] == "homare") desk_chara[3] = "";
			if (desk_chara[4] == "homare") desk_chara[4] = "";
			if (desk_chara[0] == "homare") desk_chara[0] = "";
			if (desk_chara[6] == "homare") desk_chara[6] = "";
			if (desk_chara[7] == "homare") desk_chara[7] = "";
			if (desk_chara[8] == "homare") desk_chara[8] = "";
			if (desk_chara[9] == "homare") desk_chara[9] = "";
			// Example: desk_val 5 with desk_chara[5] == "" and desk_chara[7] == "homare". No
			// occupant matches, slot 7 is emptied, slot 5 becomes "homare", and chara_homare2
			// moves from the desk 7 seat to the position below, turned to -135 degrees.
			if (desk_chara[5] == "homare") desk_chara[5] = ""; else desk_chara[5] = "homare";
			chara_homare2.transform.position = new Vector3(0.947f,-0.08f,17.566f) ;
			chara_homare2.transform.rotation = Quaternion.Euler (new Vector3 (0,-135,0)) ;
		}
		// Desk 6 uses index 6 in the occupant check, the clearing skip and the toggle.
		if (desk_val == 6) {
			if (desk_chara[6] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);}
			if (desk_chara[6] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);}
			if (desk_chara[6] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);}
			if (desk_chara[6] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);}
			if (desk_chara[6] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);}
			if (desk_chara[6] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);}
			if (desk_chara[6] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);}
			if (desk_chara[6] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);}
			if (desk_chara[6] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);}
			if (desk_chara[6] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);}
			if (desk_chara[1] == "homare") desk_chara[1] = "";
			if (desk_chara[2] == "homare") desk_chara[2] = "";
			if (desk_chara[3] == "homare") desk_chara[3] = "";
			if (desk_chara[4] == "homare") desk_chara[4] = "";
			if (desk_chara[5] == "homare") desk_chara[5] = "";
			if (desk_chara[0] == "homare") desk_chara[0] = "";
			if (desk_chara[7] == "homare") desk_chara[7] = "";
			if (desk_chara[8] == "homare") desk_chara[8] = "";
			if (desk_chara[9] == "homare") desk_chara[9] = "";
			if (desk_chara[6] == "homare") desk_chara[6] = ""; else desk_chara[6] = "homare";
			chara_homare2.transform.position = new Vector3(1.54f,-0.08f,16.8f) ;
			chara_homare2.transform.rotation = Quaternion.Euler (new Vector3 (0,-135,0)) ;
		}
		// Desk 7 follows the same three steps with index 7.
		if (desk_val == 7) {
			if (desk_chara[7] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);}
			if (desk_chara[7] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);}
			if (desk_chara[7] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);}
			if (desk_chara[7] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);}
			if (desk_chara[7] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);}
			if (desk_chara[7] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);}
			if (desk_chara[7] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);}
			if (desk_chara[7] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);}
			if (desk_chara[7] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);}
			if (desk_chara[7] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);}
			if (desk_chara[1] == "homare") desk_chara[1] = "";
			if (desk_chara[2] == "homare") desk_chara[2] = "";
			if (desk_chara[3] == "homare") desk_chara[3] = "";
			if (desk_chara[4] == "homare") desk_chara[4] = "";
			if (desk_chara[5] == "homare") desk_chara[5] = "";
			if (desk_chara[6] == "homare") desk_chara[6] = "";
			if (desk_chara[0] == "homare") desk_chara[0] = "";
			if (desk_chara[8] == "homare") desk_chara[8] = "";
			if (desk_chara[9] == "homare") desk_chara[9] = "";
			if (desk_chara[7] == "homare") desk_chara[7] = ""; else desk_chara[7] = "homare";
			chara_homare2.transform.position = new Vector3(2.03f,-0.08f,16.014f) ;
			chara_homare2.transform.rotation = Quaternion.Euler (new Vector3 (0,-135,0)) ;
		}
		// Desk 8 follows the same three steps with index 8.
		if (desk_val == 8) {
			if (desk_chara[8] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);}
			if (desk_chara[8] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);}
			if (desk_chara[8] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);}
			if (desk_chara[8] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);}
			if (desk_chara[8] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);}
			if (desk_chara[8] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);}
			if (desk_chara[8] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);}
			if (desk_chara[8] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);}
			if (desk_chara[8] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);}
			if (desk_chara[8] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);}
			if (desk_chara[1] == "homare") desk_chara[1] = "";
			if (desk_chara[2] == "homare") desk_chara[2] = "";
			if (desk_chara[3] == "homare") desk_chara[3] = "";
			if (desk_chara[4] == "homare") desk_chara[4] = "";
			if (desk_chara[5] == "homare") desk_chara[5] = "";
			if (desk_chara[6] == "homare") desk_chara[6] = "";
			if (desk_chara[7] == "homare") desk_chara[7] = "";
			if (desk_chara[0] == "homare") desk_chara[0] = "";
			if (desk_chara[9] == "homare") desk_chara[9] = "";
			if (desk_chara[8] == "homare") desk_chara[8] = ""; else desk_chara[8] = "homare";
			chara_homare2.transform.position = new Vector3(2.592f,-0.08f,15.246f) ;
			chara_homare2.transform.rotation = Quaternion.Euler (new Vector3 (0,-135,0)) ;
		}
		// Desk 9 is the last branch. Any other desk_val value falls through to the fade-out with
		// no slot changed.
		if (desk_val == 9) {
			if (desk_chara[9] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);}
			if (desk_chara[9] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);}
			if (desk_chara[9] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);}
			if (desk_chara[9] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);}
			if (desk_chara[9] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);}
			if (desk_chara[9] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);}
			if (desk_chara[9] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);}
			if (desk_chara[9] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);}
			if (desk_chara[9] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);}
			if (desk_chara[9] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);}
			if (desk_chara[1] == "homare") desk_chara[1] = "";
			if (desk_chara[2] == "homare") desk_chara[2] = "";
			if (desk_chara[3] == "homare") desk_chara[3] = "";
			if (desk_chara[4] == "homare") desk_chara[4] = "";
			if (desk_chara[5] == "homare") desk_chara[5] = "";
			if (desk_chara[6] == "homare") desk_chara[6] = "";
			if (desk_chara[7] == "homare") desk_chara[7] = "";
			if (desk_chara[8] == "homare") desk_chara[8] = "";
			if (desk_chara[0] == "homare") desk_chara[0] = "";
			if (desk_chara[9] == "homare") desk_chara[9] = ""; else desk_chara[9] = "homare";
			chara_homare2.transform.position = new Vector3(3.14f,-0.08f,14.51f) ;
			chara_homare2.transform.rotation = Quaternion.Euler (new Vector3 (0,-135,0)) ;
		}
		// Playing the stored tween backward starts the fade-out once the seat change is done.
		ef2.Play(false);
		// The overlay stays active for these 0.5 s so the reverse tween can run before the object
		// is switched off.
		yield return new WaitForSeconds(0.5f);
		fadein.SetActive(false);
		// cicon and flame are shown and flame04 hidden only after the overlay is gone. chara_selは
		// hidden at the start, is not reactivated anywhere in this coroutine.
		cicon.SetActive(true);
		flame.SetActive(true);
		flame04.SetActive(false);
		// SpeakFalse is called before the flag is set back, so its effects are in place by the
		// time js.gameflag[10] reads true.
		SpeakFalse();
		// Restoring the flag is the final step, after every object change above.
		js.gameflag[10] = true;
	}
}
