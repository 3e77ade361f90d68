/*
 * Swaps the kaicyo character into or out of one desk seat in a ten-seat layout, behind a fade. The
 * coroutine blocks on gameflag[10], fades a cover in, and updates the scene objects and the
 * desk_chara seating table while the screen is covered. It then fades back out and restores the
 * HUD objects. The desk index comes from the shared field desk_val, and the seating state lives in
 * desk_chara, which other members of this partial class also read and write. Each seat slot holds
 * either a character name or an empty string.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class Scene_Stage12 : MonoBehaviour
{
   /// <summary>
   /// Coroutine to be run with StartCoroutine; it spans about 1.2 seconds of real waits (0.7 s then
   /// 0.5 s) and must not be overlapped by a second run, since both would share ef2, fadein and
   /// desk_chara. Reads desk_val (expected 0 to 9) and toggles kaicyo at that seat: if kaicyo
   /// already sits there it leaves, otherwise kaicyo takes the seat and whoever was in it is sent
   /// back to their standing object.
   /// </summary>
   IEnumerator ToggleKaicyoAtDesk () 	
   {
      // gameflag[10] stays false for the whole sequence and is set back to true only on the last
      // line, so anything that checks this flag is held off until the swap and the fade-out have
      // both finished.
      js.gameflag[10] = false;
      BGMplay(32);
      chara_sel.SetActive(false);
      // The TweenAlpha on fadein is stored in the class field ef2 so the same component can be
      // played in reverse after the wait below.
      ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
      ef2.Play(true);
      fadein.SetActive(true);

      // This wait gives the fade-in time to cover the screen before any characters are shown,
      // hidden or moved, so the swap happens out of sight.
      yield return new WaitForSeconds(0.7f);

      // Default assumption is that kaicyo ends up seated: the first object is hidden and the
      // second shown. The seat blocks below undo this when kaicyo was already in the chosen seat.
      // If desk_val is outside 0 to 9, no block runs, and this default is kept with chara_kaicyo2
      // left at its old position and desk_chara unchanged.
      chara_kaicyo   .SetActive(false);
      chara_kaicyo2  .SetActive(true);
      // All ten blocks share one pattern that differs only in the seat index, the target position
      // and the facing. At most one block runs, since desk_val has a single value.
      if(desk_val == 0)
      {
         // Whoever currently occupies seat 0 gets their first object shown and their second
         // hidden. For a name other than kaicyo this releases the occupant, because the seat is
         // overwritten with kaicyo further down. For kaicyo it reverses the default set just
         // above, so kaicyo leaves the seat. An empty slot or an unlisted name matches nothing
         // here.
         if(desk_chara[0] == "kaicyo"){chara_kaicyo .SetActive(true); chara_kaicyo2.SetActive(false);}
         if(desk_chara[0] == "dornemex")   {chara_dornemex    .SetActive(true); chara_dornemex2   .SetActive(false);}
         if(desk_chara[0] == "takuto"){chara_takuto .SetActive(true); chara_takuto2.SetActive(false);}
         if(desk_chara[0] == "lcium") {chara_lcium  .SetActive(true); chara_lcium2 .SetActive(false);}
         if(desk_chara[0] == "bucyo") {chara_bucyo  .SetActive(true); chara_bucyo2 .SetActive(false);}
         if(desk_chara[0] == "kasumi"){chara_kasumi .SetActive(true); chara_kasumi2.SetActive(false);}
         if(desk_chara[0] == "minami"){chara_minami .SetActive(true); chara_minami2.SetActive(false);}
         if(desk_chara[0] == "miwa")  {chara_miwa   .SetActive(true); chara_miwa2  .SetActive(false);}
         if(desk_chara[0] == "homare"){chara_homare .SetActive(true); chara_homare2.SetActive(false);}
         if(desk_chara[0] == "runaru"){chara_runaru .SetActive(true); chara_runaru2.SetActive(false);}
         // Kaicyo is removed from every other seat before seat 0 is updated, so after this block
         // the name appears in at most one slot. Seat 0 itself is not cleared here, which keeps
         // the check on the toggle line below valid.
         if(desk_chara[1] == "kaicyo"){desk_chara[1] = "";}
         if(desk_chara[2] == "kaicyo"){desk_chara[2] = "";}
         if(desk_chara[3] == "kaicyo"){desk_chara[3] = "";}
         if(desk_chara[4] == "kaicyo"){desk_chara[4] = "";}
         if(desk_chara[5] == "kaicyo"){desk_chara[5] = "";}
         if(desk_chara[6] == "kaicyo"){desk_chara[6] = "";}
         if(desk_chara[7] == "kaicyo"){desk_chara[7] = "";}
         if(desk_chara[8] == "kaicyo"){desk_chara[8] = "";}
         if(desk_chara[9] == "kaicyo"){desk_chara[9] = "";}
         // This is the toggle. Example: desk_chara[0] is "takuto" and desk_chara[4] is "kaicyo".
         // Slot 4 is cleared above, takuto's first object was shown, and slot 0 now becomes
         // "kaicyo". If slot 0 had held "kaicyo" instead, it becomes "" and no one is left in that
         // seat.
         if(desk_chara[0] == "kaicyo"){desk_chara[0] = "";} else {desk_chara[0] = "kaicyo";}
         // chara_kaicyo2 is moved to this seat's fixed spot whichever branch of the toggle ran.
         // When kaicyo left the seat, the object is already hidden, so the move has no visible
         // effect.
         chara_kaicyo2.transform.position  = new Vector3(-2.826f,-0.06f,15.045f);
         // All seats 0 to 4 use a yaw of 55 degrees. Seats 5 to 9 use -135, which is the same line
         // turned 180 degrees.
         chara_kaicyo2.transform.rotation  = Quaternion.Euler(new Vector3(0,55,0));
      } 
      // Same as seat 0 but for slot 1. The clearing lines skip index 1 and include index 0, so
      // kaicyo is removed from all slots except the chosen one.
      if(desk_val == 1)
      {
         if(desk_chara[1] == "kaicyo"){chara_kaicyo .SetActive(true); chara_kaicyo2.SetActive(false);}
         if(desk_chara[1] == "dornemex")   {chara_dornemex    .SetActive(true); chara_dornemex2   .SetActive(false);}
         if(desk_chara[1] == "takuto"){chara_takuto .SetActive(true); chara_takuto2.SetActive(false);}
         if(desk_chara[1] == "lcium") {chara_lcium  .SetActive(true); chara_lcium2 .SetActive(false);}
         if(desk_chara[1] == "bucyo") {chara_bucyo  .SetActive(true); chara_bucyo2 .SetActive(false);}
         if(desk_chara[1] == "kasumi"){chara_kasumi .SetActive(true); chara_kasumi2.SetActive(false);}
         if(desk_chara[1] == "minami"){chara_minami .SetActive(true); chara_minami2.SetActive(false);}
         if(desk_chara[1] == "miwa")  {chara_miwa   .SetActive(true); chara_miwa2  .SetActive(false);}
         if(desk_chara[1] == "homare"){chara_homare .SetActive(true); chara_homare2.SetActive(false);}
         if(desk_chara[1] == "runaru"){chara_runaru .SetActive(true); chara_runaru2.SetActive(false);}
         if(desk_chara[0] == "kaicyo"){desk_chara[0] = "";}
         if(desk_chara[2] == "kaicyo"){desk_chara[2] = "";}
         if(desk_chara[3] == "kaicyo"){desk_chara[3] = "";}
         if(desk_chara[4] == "kaicyo"){desk_chara[4] = "";}
         if(desk_chara[5] == "kaicyo"){desk_chara[5] = "";}
         if(desk_chara[6] == "kaicyo"){desk_chara[6] = "";}
         if(desk_chara[7] == "kaicyo"){desk_chara[7] = "";}
         if(desk_chara[8] == "kaicyo"){desk_chara[8] = "";}
         if(desk_chara[9] == "kaicyo"){desk_chara[9] = "";}
         if(desk_chara[1] == "kaicyo"){desk_chara[1] = "";} else {desk_chara[1] = "kaicyo";}
         // Seats 0 to 4 step by roughly +0.55 to +0.6 on x and -0.73 to -0.82 on z from one to the
         // next, so they sit in a row along one diagonal.
         chara_kaicyo2.transform.position  = new Vector3(-2.22f,-0.06f,14.252f);
         chara_kaicyo2.transform.rotation  = Quaternion.Euler(new Vector3(0,55,0));
      }      
      // Seat 2: same steps as seat 0, with index 2 as the chosen slot and the other nine slots
      // cleared of kaicyo.
      if(desk_val == 2)
      {
         if(desk_chara[2] == "kaicyo"){chara_kaicyo .SetActive(true); chara_kaicyo2.SetActive(false);}
         if(desk_chara[2] == "dornemex")   {chara_dornemex    .SetActive(true); chara_dornemex2   .SetActive(false);}
         if(desk_chara[2] == "takuto"){chara_takuto .SetActive(true); chara_takuto2.SetActive(false);}
         if(desk_chara[2] == "lcium") {chara_lcium  .SetActive(true); chara_lcium2 .SetActive(false);}
         if(desk_chara[2] == "bucyo") {chara_bucyo  .SetActive(true); chara_bucyo2 .SetActive(false);}
         if(desk_chara[2] == "kasumi"){chara_kasumi .SetActive(true); chara_kasumi2.SetActive(false);}
         if(desk_chara[2] == "minami"){chara_minami .SetActive(true); chara_minami2.SetActive(false);}
         if(desk_chara[2] == "miwa")  {chara_miwa   .SetActive(true); chara_miwa2  .SetActive(false);}
         if(desk_chara[2] == "homare"){chara_homare .SetActive(true); chara_homare2.SetActive(false);}
         if(desk_chara[2] == "runaru"){chara_runaru .SetActive(true); chara_runaru2.SetActive(false);}
         if(desk_chara[1] == "kaicyo"){desk_chara[1] = "";}
         if(desk_chara[0] == "kaicyo"){desk_chara[0] = "";}
         if(desk_chara[3] == "kaicyo"){desk_chara[3] = "";}
         if(desk_chara[4] == "kaicyo"){desk_chara[4] = "";}
         if(desk_chara[5] == "kaicyo"){desk_chara[5] = "";}
         if(desk_chara[6] == "kaicyo"){desk_chara[6] = "";}
         if(desk_chara[7] == "kaicyo"){desk_chara[7] = "";}
         if(desk_chara[8] == "kaicyo"){desk_chara[8] = "";}
         if(desk_chara[9] == "kaicyo"){desk_chara[9] = "";}
         if(desk_chara[2] == "kaicyo"){desk_chara[2] = "";} else {desk_chara[2] = "kaicyo";}
         chara_kaicyo2.transform.position  = new Vector3(-1.675f,-0.06f,13.434f);
         chara_kaicyo2.transform.rotation  = Quaternion.Euler(new Vector3(0,55,0));
      } 
      // Seat 3: same steps. Example: desk_chara[3] is "" with kaicyo seated nowhere. No show or
      // hide line matches, kaicyo's second object stays shown from the default, slot 3 becomes
      // "kaicyo", and the object is moved to this seat's spot.
      if(desk_val == 3)
      {
         if(desk_chara[3] == "kaicyo"){chara_kaicyo .SetActive(true); chara_kaicyo2.SetActive(false);}
         if(desk_chara[3] == "dornemex")   {chara_dornemex    .SetActive(true); chara_dornemex2   .SetActive(false);}
         if(desk_chara[3] == "takuto"){chara_takuto .SetActive(true); chara_takuto2.SetActive(false);}
         if(desk_chara[3] == "lcium") {chara_lcium  .SetActive(true); chara_lcium2 .SetActive(false);}
         if(desk_chara[3] == "bucyo") {chara_bucyo  .SetActive(true); chara_bucyo2 .SetActive(false);}
         if(desk_chara[3] == "kasumi"){chara_kasumi .SetActive(true); chara_kasumi2.SetActive(false);}
         if(desk_chara[3] == "minami"){chara_minami .SetActive(true); chara_minami2.SetActive(false);}
         if(desk_chara[3] == "miwa")  {chara_miwa   .SetActive(true); chara_miwa2  .SetActive(false);}
         if(desk_chara[3] == "homare"){chara_homare .SetActive(true); chara_homare2.SetActive(false);}
         if(desk_chara[3] == "runaru"){chara_runaru .SetActive(true); chara_runaru2.SetActive(false);}
         if(desk_chara[1] == "kaicyo"){desk_chara[1] = "";}
         if(desk_chara[2] == "kaicyo"){desk_chara[2] = "";}
         if(desk_chara[0] == "kaicyo"){desk_chara[0] = "";}
         if(desk_chara[4] == "kaicyo"){desk_chara[4] = "";}
         if(desk_chara[5] == "kaicyo"){desk_chara[5] = "";}
         if(desk_chara[6] == "kaicyo"){desk_chara[6] = "";}
         if(desk_chara[7] == "kaicyo"){desk_chara[7] = "";}
         if(desk_chara[8] == "kaicyo"){desk_chara[8] = "";}
         if(desk_chara[9] == "kaicyo"){desk_chara[9] = "";}
         if(desk_chara[3] == "kaicyo"){desk_chara[3] = "";} else {desk_chara[3] = "kaicyo";}
         chara_kaicyo2.transform.position  = new Vector3(-1.101f,-0.06f,12.708f);
         chara_kaicyo2.transform.rotation  = Quaternion.Euler(new Vector3(0,55,0));
      } 
      // Seat 4 is the last seat in the first row and uses the same 55 degree facing as seats 0 to
      // 3.
      if(desk_val == 4)
      {
         if(desk_chara[4] == "kaicyo"){chara_kaicyo .SetActive(true); chara_kaicyo2.SetActive(false);}
         if(desk_chara[4] == "dornemex")   {chara_dornemex    .SetActive(true); chara_dornemex2   .SetActive(false);}
         if(desk_chara[4] == "takuto"){chara_takuto .SetActive(true); chara_takuto2.SetActive(false);}
         if(desk_chara[4] == "lcium") {chara_lcium  .SetActive(true); chara_lcium2 .SetActive(false);}
         if(desk_chara[4] == "bucyo") {chara_bucyo  .SetActive(true); chara_bucyo2 .SetActive(false);}
         if(desk_chara[4] == "kasumi"){chara_kasumi .SetActive(true); chara_kasumi2.SetActive(false);}
         if(desk_chara[4] == "minami"){chara_minami .SetActive(true); chara_minami2.SetActive(false);}
         if(desk_chara[4] == "miwa")  {chara_miwa   .SetActive(true); chara_miwa2  .SetActive(false);}
         if(desk_chara[4] == "homare"){chara_homare .SetActive(true); chara_homare2.SetActive(false);}
         if(desk_chara[4] == "runaru"){chara_runaru .SetActive(true); chara_runaru2.SetActive(false);}
         if(desk_chara[1] == "kaicyo"){desk_chara[1] = "";}
         if(desk_chara[2] == "kaicyo"){desk_chara[2] = "";}
         if(desk_chara[3] == "kaicyo"){desk_chara[3] = "";}
         if(desk_chara[0] == "kaicyo"){desk_chara[0] = "";}
         if(desk_chara[5] == "kaicyo"){desk_chara[5] = "";}
         if(desk_chara[6] == "kaicyo"){desk_chara[6] = "";}
         if(desk_chara[7] == "kaicyo"){desk_chara[7] = "";}
         if(desk_chara[8] == "kaicyo"){desk_chara[8] = "";}
         if(desk_chara[9] == "kaicyo"){desk_chara[9] = "";}
         if(desk_chara[4] == "kaicyo"){desk_chara[4] = "";} else {desk_chara[4] = "kaicyo";}
         chara_kaicyo2.transform.position  = new Vector3(-0.567f,-0.06f,11.893f);
         chara_kaicyo2.transform.rotation  = Quaternion.Euler(new Vector3(0,55,0));
      } 
      // Seats 5 to 9 form the second row. The logic is the same, but the positions lie on a
      // separate diagonal at larger z, and the facing is reversed.
      if(desk_val == 5)
      {
         if(desk_chara[5] == "kaicyo"){chara_kaicyo .SetActive(true); chara_kaicyo2.SetActive(false);}
         if(desk_chara[5] == "dornemex")   {chara_dornemex    .SetActive(true); chara_dornemex2   .SetActive(false);}
         if(desk_chara[5] == "takuto"){chara_takuto .SetActive(true); chara_takuto2.SetActive(false);}
         if(desk_chara[5] == "lcium") {chara_lcium  .SetActive(true); chara_lcium2 .SetActive(false);}
         if(desk_chara[5] == "bucyo") {chara_bucyo  .SetActive(true); chara_bucyo2 .SetActive(false);}
         if(desk_chara[5] == "kasumi"){chara_kasumi .SetActive(true); chara_kasumi2.SetActive(false);}
         if(desk_chara[5] == "minami"){chara_minami .SetActive(true); chara_minami2.SetActive(false);}
         if(desk_chara[5] == "miwa")  {chara_miwa   .SetActive(true); chara_miwa2  .SetActive(false);}
         if(desk_chara[5] == "homare"){chara_homare .SetActive(true); chara_homare2.SetActive(false);}
         if(desk_chara[5] == "runaru"){chara_runaru .SetActive(true); chara_runaru2.SetActive(false);}
         if(desk_chara[1] == "kaicyo"){desk_chara[1] = "";}
         if(desk_chara[2] == "kaicyo"){desk_chara[2] = "";}
         if(desk_chara[3] == "kaicyo"){desk_chara[3] = "";}
         if(desk_chara[4] == "kaicyo"){desk_chara[4] = "";}
         if(desk_chara[0] == "kaicyo"){desk_chara[0] = "";}
         if(desk_chara[6] == "kaicyo"){desk_chara[6] = "";}
         if(desk_chara[7] == "kaicyo"){desk_chara[7] = "";}
         if(desk_chara[8] == "kaicyo"){desk_chara[8] = "";}
         if(desk_chara[9] == "kaicyo"){desk_chara[9] = "";}
         if(desk_chara[5] == "kaicyo"){desk_chara[5] = "";} else {desk_chara[5] = "kaicyo";}
         // First seat of the second row. As in the first row, x rises and z falls from seat to
         // seat across 5 to 9, by about +0.5 to +0.6 and -0.73 to -0.79 each step.
         chara_kaicyo2.transform.position  = new Vector3(0.947f,-0.06f,17.566f);
         // A yaw of -135 is exactly 180 degrees from the 55 used for seats 0 to 4, so kaicyo faces
         // back across toward the first row.
         chara_kaicyo2.transform.rotation  = Quaternion.Euler(new Vector3(0,-135,0));
      } 
      // Seat 6: same steps, with slot 6 as the chosen slot.
      if(desk_val == 6)
      {
         if(desk_chara[6] == "kaicyo"){chara_kaicyo .SetActive(true); chara_kaicyo2.SetActive(false);}
         if(desk_chara[6] == "dornemex")   {chara_dornemex    .SetActive(true); chara_dornemex2   .SetActive(false);}
         if(desk_chara[6] == "takuto"){chara_takuto .SetActive(true); chara_takuto2.SetActive(false);}
         if(desk_chara[6] == "lcium") {chara_lcium  .SetActive(true); chara_lcium2 .SetActive(false);}
         if(desk_chara[6] == "bucyo") {chara_bucyo  .SetActive(true); chara_bucyo2 .SetActive(false);}
         if(desk_chara[6] == "kasumi"){chara_kasumi .SetActive(true); chara_kasumi2.SetActive(false);}
         if(desk_chara[6] == "minami"){chara_minami .SetActive(true); chara_minami2.SetActive(false);}
         if(desk_chara[6] == "miwa")  {chara_miwa   .SetActive(true); chara_miwa2  .SetActive(false);}
         if(desk_chara[6] == "homare"){chara_homare .SetActive(true); chara_homare2.SetActive(false);}
         if(desk_chara[6] == "runaru"){chara_runaru .SetActive(true); chara_runaru2.SetActive(false);}
         if(desk_chara[1] == "kaicyo"){desk_chara[1] = "";}
         if(desk_chara[2] == "kaicyo"){desk_chara[2] = "";}
         if(desk_chara[3] == "kaicyo"){desk_chara[3] = "";}
         if(desk_chara[4] == "kaicyo"){desk_chara[4] = "";}
         if(desk_chara[5] == "kaicyo"){desk_chara[5] = "";}
         if(desk_chara[0] == "kaicyo"){desk_chara[0] = "";}
         if(desk_chara[7] == "kaicyo"){desk_chara[7] = "";}
         if(desk_chara[8] == "kaicyo"){desk_chara[8] = "";}
         if(desk_chara[9] == "kaicyo"){desk_chara[9] = "";}
         if(desk_chara[6] == "kaicyo"){desk_chara[6] = "";} else {desk_chara[6] = "kaicyo";}
         chara_kaicyo2.transform.position  = new Vector3(1.54f,-0.06f,16.8f);
         chara_kaicyo2.transform.rotation  = Quaternion.Euler(new Vector3(0,-135,0));
      } 
      // Seat 7: same steps, with slot 7 as the chosen slot.
      if(desk_val == 7)
      {
         if(desk_chara[7] == "kaicyo"){chara_kaicyo .SetActive(true); chara_kaicyo2.SetActive(false);}
         if(desk_chara[7] == "dornemex")   {chara_dornemex    .SetActive(true); chara_dornemex2   .SetActive(false);}
         if(desk_chara[7] == "takuto"){chara_takuto .SetActive(true); chara_takuto2.SetActive(false);}
         if(desk_chara[7] == "lcium") {chara_lcium  .SetActive(true); chara_lcium2 .SetActive(false);}
         if(desk_chara[7] == "bucyo") {chara_bucyo  .SetActive(true); chara_bucyo2 .SetActive(false);}
         if(desk_chara[7] == "kasumi"){chara_kasumi .SetActive(true); chara_kasumi2.SetActive(false);}
         if(desk_chara[7] == "minami"){chara_minami .SetActive(true); chara_minami2.SetActive(false);}
         if(desk_chara[7] == "miwa")  {chara_miwa   .SetActive(true); chara_miwa2  .SetActive(false);}
         if(desk_chara[7] == "homare"){chara_homare .SetActive(true); chara_homare2.SetActive(false);}
         if(desk_chara[7] == "runaru"){chara_runaru .SetActive(true); chara_runaru2.SetActive(false);}
         if(desk_chara[1] == "kaicyo"){desk_chara[1] = "";}
         if(desk_chara[2] == "kaicyo"){desk_chara[2] = "";}
         if(desk_chara[3] == "kaicyo"){desk_chara[3] = "";}
         if(desk_chara[4] == "kaicyo"){desk_chara[4] = "";}
         if(desk_chara[5] == "kaicyo"){desk_chara[5] = "";}
         if(desk_chara[6] == "kaicyo"){desk_chara[6] = "";}
         if(desk_chara[0] == "kaicyo"){desk_chara[0] = "";}
         if(desk_chara[8] == "kaicyo"){desk_chara[8] = "";}
         if(desk_chara[9] == "kaicyo"){desk_chara[9] = "";}
         if(desk_chara[7] == "kaicyo"){desk_chara[7] = "";} else {desk_chara[7] = "kaicyo";}
         chara_kaicyo2.transform.position  = new Vector3(2.03f,-0.06f,16.014f);
         chara_kaicyo2.transform.rotation  = Quaternion.Euler(new Vector3(0,-135,0));
      } 
      // Seat 8: same steps, with slot 8 as the chosen slot.
      if(desk_val == 8)
      {
         if(desk_chara[8] == "kaicyo"){chara_kaicyo .SetActive(true); chara_kaicyo2.SetActive(false);}
         if(desk_chara[8] == "dornemex")   {chara_dornemex    .SetActive(true); chara_dornemex2   .SetActive(false);}
         if(desk_chara[8] == "takuto"){chara_takuto .SetActive(true); chara_takuto2.SetActive(false);}
         if(desk_chara[8] == "lcium") {chara_lcium  .SetActive(true); chara_lcium2 .SetActive(false);}
         if(desk_chara[8] == "bucyo") {chara_bucyo  .SetActive(true); chara_bucyo2 .SetActive(false);}
         if(desk_chara[8] == "kasumi"){chara_kasumi .SetActive(true); chara_kasumi2.SetActive(false);}
         if(desk_chara[8] == "minami"){chara_minami .SetActive(true); chara_minami2.SetActive(false);}
         if(desk_chara[8] == "miwa")  {chara_miwa   .SetActive(true); chara_miwa2  .SetActive(false);}
         if(desk_chara[8] == "homare"){chara_homare .SetActive(true); chara_homare2.SetActive(false);}
         if(desk_chara[8] == "runaru"){chara_runaru .SetActive(true); chara_runaru2.SetActive(false);}
         if(desk_chara[1] == "kaicyo"){desk_chara[1] = "";}
         if(desk_chara[2] == "kaicyo"){desk_chara[2] = "";}
         if(desk_chara[3] == "kaicyo"){desk_chara[3] = "";}
         if(desk_chara[4] == "kaicyo"){desk_chara[4] = "";}
         if(desk_chara[5] == "kaicyo"){desk_chara[5] = "";}
         if(desk_chara[6] == "kaicyo"){desk_chara[6] = "";}
         if(desk_chara[7] == "kaicyo"){desk_chara[7] = "";}
         if(desk_chara[0] == "kaicyo"){desk_chara[0] = "";}
         if(desk_chara[9] == "kaicyo"){desk_chara[9] = "";}
         if(desk_chara[8] == "kaicyo"){desk_chara[8] = "";} else {desk_chara[8] = "kaicyo";}
         chara_kaicyo2.transform.position  = new Vector3(2.592f,-0.06f,15.246f);
         chara_kaicyo2.transform.rotation  = Quaternion.Euler(new Vector3(0,-135,0));
      } 
      // Seat 9 is the highest index handled. Any desk_val above 9 or below 0 leaves the seating
      // table untouched.
      if(desk_val == 9)
      {
         if(desk_chara[9] == "kaicyo"){chara_kaicyo .SetActive(true); chara_kaicyo2.SetActive(false);}
         if(desk_chara[9] == "dornemex")   {chara_dornemex    .SetActive(true); chara_dornemex2   .SetActive(false);}
         if(desk_chara[9] == "takuto"){chara_takuto .SetActive(true); chara_takuto2.SetActive(false);}
         if(desk_chara[9] == "lcium") {chara_lcium  .SetActive(true); chara_lcium2 .SetActive(false);}
         if(desk_chara[9] == "bucyo") {chara_bucyo  .SetActive(true); chara_bucyo2 .SetActive(false);}
         if(desk_chara[9] == "kasumi"){chara_kasumi .SetActive(true); chara_kasumi2.SetActive(false);}
         if(desk_chara[9] == "minami"){chara_minami .SetActive(true); chara_minami2.SetActive(false);}
         if(desk_chara[9] == "miwa")  {chara_miwa   .SetActive(true); chara_miwa2  .SetActive(false);}
         if(desk_chara[9] == "homare"){chara_homare .SetActive(true); chara_homare2.SetActive(false);}
         if(desk_chara[9] == "runaru"){chara_runaru .SetActive(true); chara_runaru2.SetActive(false);}
         if(desk_chara[1] == "kaicyo"){desk_chara[1] = "";}
         if(desk_chara[2] == "kaicyo"){desk_chara[2] = "";}
         if(desk_chara[3] == "kaicyo"){desk_chara[3] = "";}
         if(desk_chara[4] == "kaicyo"){desk_chara[4] = "";}
         if(desk_chara[5] == "kaicyo"){desk_chara[5] = "";}
         if(desk_chara[6] == "kaicyo"){desk_chara[6] = "";}
         if(desk_chara[7] == "kaicyo"){desk_chara[7] = "";}
         if(desk_chara[8] == "kaicyo"){desk_chara[8] = "";}
         if(desk_chara[0] == "kaicyo"){desk_chara[0] = "";}
         // The same toggle rule as the other seats. After this line, slot 9 is either "kaicyo" or
         // "", never another name, because any earlier occupant has been overwritten.
         if(desk_chara[9] == "kaicyo"){desk_chara[9] = "";} else {desk_chara[9] = "kaicyo";}
         chara_kaicyo2.transform.position  = new Vector3(3.14f,-0.06f,14.51f);
         chara_kaicyo2.transform.rotation  = Quaternion.Euler(new Vector3(0,-135,0));
      } 
      // Plays the same tween backward to fade the cover out, now that every show, hide and move
      // for the swap has finished behind it.
      ef2.Play(false);
      
      // This wait lets the reverse fade run before the cover object is turned off. Turning it off
      // earlier would cut the fade short.
      yield return new WaitForSeconds(0.5f);
      
      // The cover is deactivated only after it has fully faded, so it no longer sits over the
      // scene.
      fadein.SetActive(false);

      // These three objects are restored together once the fade is gone, with cicon and flame
      // shown and flame04 hidden. The coroutine does not restore chara_sel, which it hid at the
      // start.
      cicon.SetActive (true); flame.SetActive (true); flame04 .SetActive (false);

      // SpeakFalse runs after the HUD is restored and before the flag is released, so its effects
      // are in place by the time other code sees gameflag[10] turn true.
      SpeakFalse();

      // Releasing the flag here, as the very last step, marks the whole swap as done.
      js.gameflag[10] = true;
   }
}
