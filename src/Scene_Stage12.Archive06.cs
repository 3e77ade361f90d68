/*
 * Coroutine that fades the screen, then toggles character "bucyo" into or out of one of ten desk
 * slots: desk_val picks the slot and desk_chara holds one name string per slot. The previous
 * occupant's objects are swapped back, "bucyo" is removed from every other slot, and chara_bucyo2
 * is placed at that slot's fixed position and facing. js.gameflag[10] is false from the start of
 * the coroutine until its last line, and the screen fades back in before the UI objects are
 * re-enabled. desk_chara must hold at least ten entries, because every branch reads indexes 0
 * through 9.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour {

/// <summary>
/// Runs as a Unity coroutine, so it must be started with StartCoroutine; each yield hands control
/// back to the engine for the given number of seconds.
/// </summary>
public virtual IEnumerator Archive06 (){
BGMplay(32);
// Cleared here and set back to true only on the last line, so it stays false across both waits.
js.gameflag[10] = false;
chara_sel.SetActive(false);
// The TweenAlpha is played forward here and in reverse with Play(false) later, so ef2 must still
// point at the same component at that point.
ef2 = fadein.GetComponent("TweenAlpha") as TweenAlpha; ef2.Play(true);  fadein.SetActive(true);
// The slot changes below happen during this wait, after the tween has had 0.7 seconds to run.
yield return new WaitForSeconds(0.7f);
// chara_bucyo2 is shown and chara_bucyo hidden before any slot is checked, so this is the result
// unless the chosen slot already holds "bucyo", or desk_val matches none of the ten branches. In
// that last case chara_bucyo2 keeps its previous transform.
chara_bucyo.SetActive(false);chara_bucyo2.SetActive(true);
  // All ten branches share one shape and differ only in the slot index, the position and the yaw.
  // At most one runs, because each tests a different desk_val. A value outside 0 to 9 runs none of
  // them and leaves desk_chara unchanged.
  if(desk_val == 0){
  	// The occupant is read before the slot is overwritten at the end of the branch, so these
  	// checks must come first. A match turns that character's first object back on and its second
  	// object off. An empty slot matches no name, so no character is swapped.
  	if(desk_chara[0] == "bucyo"){chara_bucyo.SetActive(true);chara_bucyo2.SetActive(false);}
  	if(desk_chara[0] == "runaru"){chara_runaru.SetActive(true);chara_runaru2.SetActive(false);}
  	if(desk_chara[0] == "takuto"){chara_takuto.SetActive(true);chara_takuto2.SetActive(false);}
  	if(desk_chara[0] == "lcium"){chara_lcium.SetActive(true);chara_lcium2.SetActive(false);}
  	if(desk_chara[0] == "dornemex"){chara_dornemex.SetActive(true);chara_dornemex2.SetActive(false);}
  	if(desk_chara[0] == "kasumi"){chara_kasumi.SetActive(true);chara_kasumi2.SetActive(false);}
  	if(desk_chara[0] == "minami"){chara_minami.SetActive(true);chara_minami2.SetActive(false);}
  	if(desk_chara[0] == "miwa"){chara_miwa.SetActive(true);chara_miwa2.SetActive(false);}
  	if(desk_chara[0] == "homare"){chara_homare.SetActive(true);chara_homare2.SetActive(false);}
    // Ten names are tested. Any other string in the slot is overwritten below without any objects
    // being swapped.
    if(desk_chara[0] == "kaicyo"){chara_kaicyo.SetActive(true);chara_kaicyo2.SetActive(false);}
  	// Removes "bucyo" from every other slot so that the name sits in no more than one slot. Slot 0
  	// is skipped here because the next step decides it.
  	if(desk_chara[1] == "bucyo")desk_chara[1] ="";
  	if(desk_chara[2] == "bucyo")desk_chara[2] = "";
  	if(desk_chara[3] == "bucyo")desk_chara[3] ="";
  	if(desk_chara[4] == "bucyo")desk_chara[4] = "";
  	if(desk_chara[5] == "bucyo")desk_chara[5] = "";
  	if(desk_chara[6] == "bucyo")desk_chara[6] = "";
  	if(desk_chara[7] == "bucyo")desk_chara[7] = "";
  	if(desk_chara[8] == "bucyo")desk_chara[8] = "";
  	if(desk_chara[9] == "bucyo")desk_chara[9] = "";
  	// Toggle. If the slot already held "bucyo", it is emptied, and the check above has already
  	// re-enabled chara_bucyo and hidden chara_bucyo2. Otherwise "bucyo" takes the slot. For
  	// example, desk_chara[0] == "miwa" leads to chara_miwa being on, chara_miwa2 off, and slot 0
  	// ending as "bucyo".
  	if(desk_chara[0] == "bucyo")desk_chara[0] ="";else desk_chara[0] = "bucyo";
      // chara_bucyo2 is moved even when the toggle just hid it, so the object holds the last
      // chosen slot's transform.
      chara_bucyo2.transform.position= new Vector3(-2.883f,-0.08f,15.005f);
      // Slots 0 to 4 use yaw 55 and slots 5 to 9 use yaw -135. The difference is 180 degrees, so
      // the two rows face opposite ways.
      chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3(0,55,0));
    }
  
  // Same steps as slot 0, with index 1. The "bucyo" clearing lists every index except 1.
  if(desk_val == 1){
  	if(desk_chara[1] == "bucyo"){chara_bucyo.SetActive(true);chara_bucyo2.SetActive(false);}
  	if(desk_chara[1] == "runaru"){chara_runaru.SetActive(true);chara_runaru2.SetActive(false);}
  	if(desk_chara[1] == "takuto"){chara_takuto.SetActive(true);chara_takuto2.SetActive(false);}
  	if(desk_chara[1] == "lcium"){chara_lcium.SetActive(true);chara_lcium2.SetActive(false);}
  	if(desk_chara[1] == "dornemex"){chara_dornemex.SetActive(true);chara_dornemex2.SetActive(false);}
  	if(desk_chara[1] == "kasumi"){chara_kasumi.SetActive(true);chara_kasumi2.SetActive(false);}
  	if(desk_chara[1] == "minami"){chara_minami.SetActive(true);chara_minami2.SetActive(false);}
  	if(desk_chara[1] == "miwa"){chara_miwa.SetActive(true);chara_miwa2.SetActive(false);}
  	if(desk_chara[1] == "homare"){chara_homare.SetActive(true);chara_homare2.SetActive(false);}
    if(desk_chara[1] == "kaicyo"){chara_kaicyo.SetActive(true);chara_kaicyo2.SetActive(false);}
  	if(desk_chara[0] == "bucyo")desk_chara[0] = "";
  	if(desk_chara[2] == "bucyo")desk_chara[2] = "";
  	if(desk_chara[3] == "bucyo")desk_chara[3] = "";
  	if(desk_chara[4] == "bucyo")desk_chara[4] = "";
  	if(desk_chara[5] == "bucyo")desk_chara[5] = "";
  	if(desk_chara[6] == "bucyo")desk_chara[6] = "";
  	if(desk_chara[7] == "bucyo")desk_chara[7] = "";
  	if(desk_chara[8] == "bucyo")desk_chara[8] = "";
  	if(desk_chara[9] == "bucyo")desk_chara[9] = "";
  	if(desk_chara[1] == "bucyo")desk_chara[1] ="";else desk_chara[1] = "bucyo";
      // From slot 0 to slot 1 the position changes by x +0.591 and z -0.804. Slots 2 to 4 continue
      // along roughly the same line.
      chara_bucyo2.transform.position= new Vector3(-2.292f,-0.08f,14.201f);
      chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3(0,55,0));
    }
    
  // Same steps with index 2. The clearing pass swaps 0 into the position where 2 would be, so
  // every index except 2 is still covered.
  if(desk_val == 2){
  	if(desk_chara[2] == "bucyo"){chara_bucyo.SetActive(true);chara_bucyo2.SetActive(false);}
  	if(desk_chara[2] == "runaru"){chara_runaru.SetActive(true);chara_runaru2.SetActive(false);}
  	if(desk_chara[2] == "takuto"){chara_takuto.SetActive(true);chara_takuto2.SetActive(false);}
  	if(desk_chara[2] == "lcium"){chara_lcium.SetActive(true);chara_lcium2.SetActive(false);}
  	if(desk_chara[2] == "dornemex"){chara_dornemex.SetActive(true);chara_dornemex2.SetActive(false);}
  	if(desk_chara[2] == "kasumi"){chara_kasumi.SetActive(true);chara_kasumi2.SetActive(false);}
  	if(desk_chara[2] == "minami"){chara_minami.SetActive(true);chara_minami2.SetActive(false);}
  	if(desk_chara[2] == "miwa"){chara_miwa.SetActive(true);chara_miwa2.SetActive(false);}
  	if(desk_chara[2] == "homare"){chara_homare.SetActive(true);chara_homare2.SetActive(false);}
    if(desk_chara[2] == "kaicyo"){chara_kaicyo.SetActive(true);chara_kaicyo2.SetActive(false);}
  	if(desk_chara[1] == "bucyo")desk_chara[1] = "";
  	if(desk_chara[0] == "bucyo")desk_chara[0] = "";
  	if(desk_chara[3] == "bucyo")desk_chara[3] = "";
  	if(desk_chara[4] == "bucyo")desk_chara[4] = "";
  	if(desk_chara[5] == "bucyo")desk_chara[5] = "";
  	if(desk_chara[6] == "bucyo")desk_chara[6] = "";
  	if(desk_chara[7] == "bucyo")desk_chara[7] = "";
  	if(desk_chara[8] == "bucyo")desk_chara[8] = "";
  	if(desk_chara[9] == "bucyo")desk_chara[9] = "";
  	if(desk_chara[2] == "bucyo")desk_chara[2] ="";else desk_chara[2] = "bucyo";
      chara_bucyo2.transform.position= new Vector3(-1.751f,-0.08f,13.381f);
      chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3(0,55,0));
    }
    
    // Worked case for slot 3. If desk_chara[3] == "kasumi", chara_kasumi is turned on and
    // chara_kasumi2 off, any "bucyo" in slots 0 to 2 or 4 to 9 is erased, slot 3 becomes "bucyo",
    // and chara_bucyo2 stands at (-1.181, -0.08, 12.652).
    if(desk_val == 3){
  	if(desk_chara[3] == "bucyo"){chara_bucyo.SetActive(true);chara_bucyo2.SetActive(false);}
  	if(desk_chara[3] == "runaru"){chara_runaru.SetActive(true);chara_runaru2.SetActive(false);}
  	if(desk_chara[3] == "takuto"){chara_takuto.SetActive(true);chara_takuto2.SetActive(false);}
  	if(desk_chara[3] == "lcium"){chara_lcium.SetActive(true);chara_lcium2.SetActive(false);}
  	if(desk_chara[3] == "dornemex"){chara_dornemex.SetActive(true);chara_dornemex2.SetActive(false);}
  	if(desk_chara[3] == "kasumi"){chara_kasumi.SetActive(true);chara_kasumi2.SetActive(false);}
  	if(desk_chara[3] == "minami"){chara_minami.SetActive(true);chara_minami2.SetActive(false);}
  	if(desk_chara[3] == "miwa"){chara_miwa.SetActive(true);chara_miwa2.SetActive(false);}
  	if(desk_chara[3] == "homare"){chara_homare.SetActive(true);chara_homare2.SetActive(false);}
    if(desk_chara[3] == "kaicyo"){chara_kaicyo.SetActive(true);chara_kaicyo2.SetActive(false);}
  	if(desk_chara[1] == "bucyo")desk_chara[1] = "";
  	if(desk_chara[2] == "bucyo")desk_chara[2] = "";
  	if(desk_chara[0] == "bucyo")desk_chara[0] = "";
  	if(desk_chara[4] == "bucyo")desk_chara[4] = "";
  	if(desk_chara[5] == "bucyo")desk_chara[5] = "";
  	if(desk_chara[6] == "bucyo")desk_chara[6] = "";
  	if(desk_chara[7] == "bucyo")desk_chara[7] = "";
  	if(desk_chara[8] == "bucyo")desk_chara[8] = "";
  	if(desk_chara[9] == "bucyo")desk_chara[9] = "";
  	if(desk_chara[3] == "bucyo")desk_chara[3] ="";else desk_chara[3] = "bucyo";
      // Slot 3's position lies between slot 2 (x -1.751, z 13.381) and slot 4 (x -0.623, z
      // 11.854).
      chara_bucyo2.transform.position= new Vector3(-1.181f,-0.08f,12.652f);
      chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3(0,55,0));
    }
    
    // Last slot of the first row, with index 4 and yaw 55.
    if(desk_val == 4){
  	if(desk_chara[4] == "bucyo"){chara_bucyo.SetActive(true);chara_bucyo2.SetActive(false);}
  	if(desk_chara[4] == "runaru"){chara_runaru.SetActive(true);chara_runaru2.SetActive(false);}
  	if(desk_chara[4] == "takuto"){chara_takuto.SetActive(true);chara_takuto2.SetActive(false);}
  	if(desk_chara[4] == "lcium"){chara_lcium.SetActive(true);chara_lcium2.SetActive(false);}
  	if(desk_chara[4] == "dornemex"){chara_dornemex.SetActive(true);chara_dornemex2.SetActive(false);}
  	if(desk_chara[4] == "kasumi"){chara_kasumi.SetActive(true);chara_kasumi2.SetActive(false);}
  	if(desk_chara[4] == "minami"){chara_minami.SetActive(true);chara_minami2.SetActive(false);}
  	if(desk_chara[4] == "miwa"){chara_miwa.SetActive(true);chara_miwa2.SetActive(false);}
  	if(desk_chara[4] == "homare"){chara_homare.SetActive(true);chara_homare2.SetActive(false);}
    if(desk_chara[4] == "kaicyo"){chara_kaicyo.SetActive(true);chara_kaicyo2.SetActive(false);}
  	if(desk_chara[1] == "bucyo")desk_chara[1] = "";
  	if(desk_chara[2] == "bucyo")desk_chara[2] = "";
  	if(desk_chara[3] == "bucyo")desk_chara[3] = "";
  	if(desk_chara[0] == "bucyo")desk_chara[0] = "";
  	if(desk_chara[5] == "bucyo")desk_chara[5] = "";
  	if(desk_chara[6] == "bucyo")desk_chara[6] = "";
  	if(desk_chara[7] == "bucyo")desk_chara[7] = "";
  	if(desk_chara[8] == "bucyo")desk_chara[8] = "";
  	if(desk_chara[9] == "bucyo")desk_chara[9] = "";
  	if(desk_chara[4] == "bucyo")desk_chara[4] = "";else desk_chara[4] = "bucyo";
      chara_bucyo2.transform.position= new Vector3(-0.623f,-0.08f,11.854f);
      chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3(0,55,0));
    }
  
  // First slot of the second row. The steps are unchanged, but the position jumps to x 0.947, z
  // 17.566 and the yaw becomes -135.
  if(desk_val == 5){
  	if(desk_chara[5] == "bucyo"){chara_bucyo.SetActive(true);chara_bucyo2.SetActive(false);}
  	if(desk_chara[5] == "runaru"){chara_runaru.SetActive(true);chara_runaru2.SetActive(false);}
  	if(desk_chara[5] == "takuto"){chara_takuto.SetActive(true);chara_takuto2.SetActive(false);}
  	if(desk_chara[5] == "lcium"){chara_lcium.SetActive(true);chara_lcium2.SetActive(false);}
  	if(desk_chara[5] == "dornemex"){chara_dornemex.SetActive(true);chara_dornemex2.SetActive(false);}
  	if(desk_chara[5] == "kasumi"){chara_kasumi.SetActive(true);chara_kasumi2.SetActive(false);}
  	if(desk_chara[5] == "minami"){chara_minami.SetActive(true);chara_minami2.SetActive(false);}
  	if(desk_chara[5] == "miwa"){chara_miwa.SetActive(true);chara_miwa2.SetActive(false);}
  	if(desk_chara[5] == "homare"){chara_homare.SetActive(true);chara_homare2.SetActive(false);}
    if(desk_chara[5] == "kaicyo"){chara_kaicyo.SetActive(true);chara_kaicyo2.SetActive(false);}
  	if(desk_chara[1] == "bucyo")desk_chara[1] = "";
  	if(desk_chara[2] == "bucyo")desk_chara[2] = "";
  	if(desk_chara[3] == "bucyo")desk_chara[3] = "";
  	if(desk_chara[4] == "bucyo")desk_chara[4] = "";
  	if(desk_chara[0] == "bucyo")desk_chara[0] = "";
  	if(desk_chara[6] == "bucyo")desk_chara[6] = "";
  	if(desk_chara[7] == "bucyo")desk_chara[7] = "";
  	if(desk_chara[8] == "bucyo")desk_chara[8] = "";
  	if(desk_chara[9] == "bucyo")desk_chara[9] = "";
  	// If slot 5 already held "bucyo", it ends empty and no slot holds the name.
  	if(desk_chara[5] == "bucyo")desk_chara[5] = ""; else desk_chara[5] = "bucyo";
      chara_bucyo2.transform.position= new Vector3(0.947f,-0.08f,17.566f);
      chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3(0,-135,0));
    }
  // Same steps with index 6. The clearing list covers every index except 6.
  if(desk_val == 6){
  	if(desk_chara[6] == "bucyo"){chara_bucyo.SetActive(true);chara_bucyo2.SetActive(false);}
  	if(desk_chara[6] == "runaru"){chara_runaru.SetActive(true);chara_runaru2.SetActive(false);}
  	if(desk_chara[6] == "takuto"){chara_takuto.SetActive(true);chara_takuto2.SetActive(false);}
  	if(desk_chara[6] == "lcium"){chara_lcium.SetActive(true);chara_lcium2.SetActive(false);}
  	if(desk_chara[6] == "dornemex"){chara_dornemex.SetActive(true);chara_dornemex2.SetActive(false);}
  	if(desk_chara[6] == "kasumi"){chara_kasumi.SetActive(true);chara_kasumi2.SetActive(false);}
  	if(desk_chara[6] == "minami"){chara_minami.SetActive(true);chara_minami2.SetActive(false);}
  	if(desk_chara[6] == "miwa"){chara_miwa.SetActive(true);chara_miwa2.SetActive(false);}
  	if(desk_chara[6] == "homare"){chara_homare.SetActive(true);chara_homare2.SetActive(false);}
    if(desk_chara[6] == "kaicyo"){chara_kaicyo.SetActive(true);chara_kaicyo2.SetActive(false);}
  	if(desk_chara[1] == "bucyo")desk_chara[1] = "";
  	if(desk_chara[2] == "bucyo")desk_chara[2] = "";
  	if(desk_chara[3] == "bucyo")desk_chara[3] = "";
  	if(desk_chara[4] == "bucyo")desk_chara[4] = "";
  	if(desk_chara[5] == "bucyo")desk_chara[5] = "";
  	if(desk_chara[0] == "bucyo")desk_chara[0] = "";
  	if(desk_chara[7] == "bucyo")desk_chara[7] = "";
  	if(desk_chara[8] == "bucyo")desk_chara[8] = "";
  	if(desk_chara[9] == "bucyo")desk_chara[9] = "";
  	if(desk_chara[6] == "bucyo")desk_chara[6] = "";else desk_chara[6] = "bucyo";
      // From slot 5 to slot 6 the position changes by x +0.593 and z -0.766. Slots 7 to 9 continue
      // along roughly the same line.
      chara_bucyo2.transform.position= new Vector3(1.54f,-0.08f,16.8f);
      chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3(0,-135,0));
    }
    // Same steps with index 7.
    if(desk_val == 7){
  	if(desk_chara[7] == "bucyo"){chara_bucyo.SetActive(true);chara_bucyo2.SetActive(false);}
  	if(desk_chara[7] == "runaru"){chara_runaru.SetActive(true);chara_runaru2.SetActive(false);}
  	if(desk_chara[7] == "takuto"){chara_takuto.SetActive(true);chara_takuto2.SetActive(false);}
  	if(desk_chara[7] == "lcium"){chara_lcium.SetActive(true);chara_lcium2.SetActive(false);}
  	if(desk_chara[7] == "dornemex"){chara_dornemex.SetActive(true);chara_dornemex2.SetActive(false);}
  	if(desk_chara[7] == "kasumi"){chara_kasumi.SetActive(true);chara_kasumi2.SetActive(false);}
  	if(desk_chara[7] == "minami"){chara_minami.SetActive(true);chara_minami2.SetActive(false);}
  	if(desk_chara[7] == "miwa"){chara_miwa.SetActive(true);chara_miwa2.SetActive(false);}
  	if(desk_chara[7] == "homare"){chara_homare.SetActive(true);chara_homare2.SetActive(false);}
    if(desk_chara[7] == "kaicyo"){chara_kaicyo.SetActive(true);chara_kaicyo2.SetActive(false);}
  	if(desk_chara[1] == "bucyo")desk_chara[1] = "";
  	if(desk_chara[2] == "bucyo")desk_chara[2] = "";
  	if(desk_chara[3] == "bucyo")desk_chara[3] = "";
  	if(desk_chara[4] == "bucyo")desk_chara[4] = "";
  	if(desk_chara[5] == "bucyo")desk_chara[5] = "";
  	if(desk_chara[6] == "bucyo")desk_chara[6] = "";
  	if(desk_chara[0] == "bucyo")desk_chara[0] = "";
  	if(desk_chara[8] == "bucyo")desk_chara[8] = "";
  	if(desk_chara[9] == "bucyo")desk_chara[9] = "";
  	if(desk_chara[7] == "bucyo")desk_chara[7] = "";else desk_chara[7] = "bucyo";
      chara_bucyo2.transform.position= new Vector3(2.03f,-0.08f,16.014f);
      chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3(0,-135,0));
    }
    // Same steps with index 8.
    if(desk_val == 8){
  	if(desk_chara[8] == "bucyo"){chara_bucyo.SetActive(true);chara_bucyo2.SetActive(false);}
  	if(desk_chara[8] == "runaru"){chara_runaru.SetActive(true);chara_runaru2.SetActive(false);}
  	if(desk_chara[8] == "takuto"){chara_takuto.SetActive(true);chara_takuto2.SetActive(false);}
  	if(desk_chara[8] == "lcium"){chara_lcium.SetActive(true);chara_lcium2.SetActive(false);}
  	if(desk_chara[8] == "dornemex"){chara_dornemex.SetActive(true);chara_dornemex2.SetActive(false);}
  	if(desk_chara[8] == "kasumi"){chara_kasumi.SetActive(true);chara_kasumi2.SetActive(false);}
  	if(desk_chara[8] == "minami"){chara_minami.SetActive(true);chara_minami2.SetActive(false);}
  	if(desk_chara[8] == "miwa"){chara_miwa.SetActive(true);chara_miwa2.SetActive(false);}
  	if(desk_chara[8] == "homare"){chara_homare.SetActive(true);chara_homare2.SetActive(false);}
    if(desk_chara[8] == "kaicyo"){chara_kaicyo.SetActive(true);chara_kaicyo2.SetActive(false);}
  	if(desk_chara[1] == "bucyo")desk_chara[1] = "";
  	if(desk_chara[2] == "bucyo")desk_chara[2] = "";
  	if(desk_chara[3] == "bucyo")desk_chara[3] = "";
  	if(desk_chara[4] == "bucyo")desk_chara[4] = "";
  	if(desk_chara[5] == "bucyo")desk_chara[5] = "";
  	if(desk_chara[6] == "bucyo")desk_chara[6] = "";
  	if(desk_chara[7] == "bucyo")desk_chara[7] = "";
  	if(desk_chara[0] == "bucyo")desk_chara[0] = "";
  	if(desk_chara[9] == "bucyo")desk_chara[9] = "";
  	if(desk_chara[8] == "bucyo")desk_chara[8] = "";else desk_chara[8] = "bucyo";
      chara_bucyo2.transform.position= new Vector3(2.592f,-0.08f,15.246f);
      chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3(0,-135,0));
    }
  // Highest slot index. desk_chara needs at least ten elements, or these reads throw.
  if(desk_val == 9){
  	if(desk_chara[9] == "bucyo"){chara_bucyo.SetActive(true);chara_bucyo2.SetActive(false);}
  	if(desk_chara[9] == "runaru"){chara_runaru.SetActive(true);chara_runaru2.SetActive(false);}
  	if(desk_chara[9] == "takuto"){chara_takuto.SetActive(true);chara_takuto2.SetActive(false);}
  	if(desk_chara[9] == "lcium"){chara_lcium.SetActive(true);chara_lcium2.SetActive(false);}
  	if(desk_chara[9] == "dornemex"){chara_dornemex.SetActive(true);chara_dornemex2.SetActive(false);}
  	if(desk_chara[9] == "kasumi"){chara_kasumi.SetActive(true);chara_kasumi2.SetActive(false);}
  	if(desk_chara[9] == "minami"){chara_minami.SetActive(true);chara_minami2.SetActive(false);}
  	if(desk_chara[9] == "miwa"){chara_miwa.SetActive(true);chara_miwa2.SetActive(false);}
  	if(desk_chara[9] == "homare"){chara_homare.SetActive(true);chara_homare2.SetActive(false);}
    if(desk_chara[9] == "kaicyo"){chara_kaicyo.SetActive(true);chara_kaicyo2.SetActive(false);}
  	if(desk_chara[1] == "bucyo")desk_chara[1] = "";
  	if(desk_chara[2] == "bucyo")desk_chara[2] = "";
  	if(desk_chara[3] == "bucyo")desk_chara[3] = "";
  	if(desk_chara[4] == "bucyo")desk_chara[4] = "";
  	if(desk_chara[5] == "bucyo")desk_chara[5] = "";
  	if(desk_chara[6] == "bucyo")desk_chara[6] = "";
  	if(desk_chara[7] == "bucyo")desk_chara[7] = "";
  	if(desk_chara[8] == "bucyo")desk_chara[8] = "";
  	if(desk_chara[0] == "bucyo")desk_chara[0] = "";
  	// Toggle for slot 9. It decides slot 9 only and leaves the other nine cleared of "bucyo".
  	if(desk_chara[9] == "bucyo")desk_chara[9] = "";else desk_chara[9] = "bucyo";
      // Slot 9 sits at x 3.14, z 14.51, the far end of the second row.
      chara_bucyo2.transform.position= new Vector3(3.14f,-0.08f,14.51f);
      chara_bucyo2.transform.rotation = Quaternion.Euler (new Vector3(0,-135,0));
    }
  
// Plays the same tween in reverse to undo the fade started at the beginning, now that the slot
// changes are done.
ef2.Play(false);
// fadein is deactivated only after this wait, so the reverse tween gets 0.5 seconds to run while
// the object is still active.
yield return new WaitForSeconds(0.5f);
fadein.SetActive(false);
// These objects are re-enabled only after the fade has ended.
cicon.SetActive(true);
// flame and flame04 are set to opposite states here.
flame.SetActive(true);flame04.SetActive(false);

// SpeakFalse runs before js.gameflag[10] is set back to true, so the flag is still false while
// that call executes.
SpeakFalse();js.gameflag[10] = true;
}}
