/*
 * Runs a seat-change scene for kaicyo: after a fade tween starts, it shows kaicyo's desk object at
 * one of ten desks chosen by desk_val, shows the plain object of whoever held that desk instead of
 * their desk object, and updates desk_chara. A second pick of a desk kaicyo already holds undoes
 * this: the slot is emptied and kaicyo's plain object returns. js.gameflag[10] is false from the
 * start of Archive11 until its last step. ArchiveOFF does only the closing UI restore and music
 * change, with no fade and no seating.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour {

    /// <summary>
    /// Coroutine that must be started with StartCoroutine, since the waits only advance that way.
    /// It reads desk_val (0–9) as the chosen desk and desk_chara as the per-desk names, which must
    /// have at least ten entries because slots 0–9 are indexed directly. A desk_val outside 0–9
    /// matches no block below: desk_chara is left untouched and chara_kaicyo2 stays shown at its
    /// previous transform.
    /// </summary>
    public IEnumerator Archive11(){

        // Cleared first and set back only at the very end, so it stays false through both waits.
        // If the coroutine is stopped part way, it stays false.
        js.gameflag[10] = false;
        BGMplay(32);
        // Hidden before the fade starts, so the desk choice UI is gone while the seating changes.
        chara_sel.SetActive(false); //デスク位置決定　ユミたちの画像

        // Caches the TweenAlpha on fadein in ef2. The same tween is played forward here and in
        // reverse at the end, so both calls act on one component.
        ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
        ef2.Play(true);
        fadein.SetActive(true);
        // Waits 0.7 s after the forward play before any object is swapped, so the seating changes
        // happen while the tween is under way.
        yield return new WaitForSeconds (0.7f);


        //ノーマルの開一人目の画像 Kaicyo1

        chara_kaicyo.SetActive(false); //出勤してる開の画像　もともと出してる
        // Default result: kaicyo is switched to the desk object. The matching desk block below may
        // reverse this when the chosen desk already holds kaicyo.
        chara_kaicyo2.SetActive(true); //デスク座ってる開の画像

        // Desk 0. The ten checks below read the chosen slot before it is changed, so they act on
        // the desk's current holder. Whoever matches gets their plain object shown and their 2
        // object hidden. A name outside this list, an empty string or null matches nothing, and no
        // character object changes.
        if(desk_val==0){
            // Example: desk_chara[0] is already "kaicyo". chara_kaicyo is shown again and
            // chara_kaicyo2 is hidden, undoing the two lines above. The toggle further down then
            // empties slot 0.
            if(desk_chara[0]=="kaicyo") {
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
            }
            // Each name is checked against the same slot, so at most one of these branches runs
            // per call.
            if(desk_chara[0]=="dornemex"){
                chara_dornemex.SetActive(true); //出勤メンバーがNPCと違うので分岐
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[0]=="takuto"){
                chara_takuto.SetActive(true);
                chara_takuto2.SetActive(false);
            }
            if(desk_chara[0]=="lcium"){
                chara_lcium.SetActive(true);
                chara_lcium2.SetActive(false);
            }
            if(desk_chara[0]=="bucyo"){
                chara_bucyo.SetActive(true);
                chara_bucyo2.SetActive(false);
            }
            if(desk_chara[0]=="kasumi"){
                chara_kasumi.SetActive(true);
                chara_kasumi2.SetActive(false);
            }
            if(desk_chara[0]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
            if(desk_chara[0]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
            }
            if(desk_chara[0]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
            }
            if(desk_chara[0]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
            }
            // Clears kaicyo from every other slot, so desk_chara holds "kaicyo" in at most one
            // place once the toggle below has run. Slot 0 is left out here, so its old value still
            // decides the toggle.
            if(desk_chara[1]=="kaicyo") desk_chara[1]="";
            if(desk_chara[2]=="kaicyo") desk_chara[2]="";
            if(desk_chara[3]=="kaicyo") desk_chara[3]="";
            if(desk_chara[4]=="kaicyo") desk_chara[4]="";
            if(desk_chara[5]=="kaicyo") desk_chara[5]="";
            if(desk_chara[6]=="kaicyo") desk_chara[6]="";
            if(desk_chara[7]=="kaicyo") desk_chara[7]="";
            if(desk_chara[8]=="kaicyo") desk_chara[8]="";
            if(desk_chara[9]=="kaicyo") desk_chara[9]="";
            // Example: slot 0 holds "takuto". The else branch writes "kaicyo", replacing takuto,
            // whose plain object was shown above. If it held "kaicyo", it becomes "", leaving desk
            // 0 empty.
            if(desk_chara[0]=="kaicyo") desk_chara[0]="";else desk_chara[0]="kaicyo";//表がkaicyoだったら裏にする

            //座席位置座標
            chara_kaicyo2.transform.position = new Vector3(-2.826f,-0.06f,15.045f);
            // Desks 0–4 all use yaw 55. Desks 5–9 use yaw -135.
            chara_kaicyo2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
        }
        // Desk 1 follows the same steps as desk 0 on slot 1. The steps stay in the same order:
        // check the holder, clear other kaicyo slots, then toggle.
        if(desk_val==1){
            if(desk_chara[1]=="kaicyo") {
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
            }
            if(desk_chara[1]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[1]=="takuto"){
                chara_takuto.SetActive(true);
                chara_takuto2.SetActive(false);
            }
            if(desk_chara[1]=="lcium"){
                chara_lcium.SetActive(true);
                chara_lcium2.SetActive(false);
            }
            if(desk_chara[1]=="bucyo"){
                chara_bucyo.SetActive(true);
                chara_bucyo2.SetActive(false);
            }
            if(desk_chara[1]=="kasumi"){
                chara_kasumi.SetActive(true);
                chara_kasumi2.SetActive(false);
            }
            if(desk_chara[1]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
            if(desk_chara[1]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
            }
            if(desk_chara[1]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
            }
            if(desk_chara[1]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
            }
            // Slot 0 is cleared here, while slot 1 is left for the toggle below.
            if(desk_chara[0]=="kaicyo") desk_chara[0]="";
            if(desk_chara[2]=="kaicyo") desk_chara[2]="";
            if(desk_chara[3]=="kaicyo") desk_chara[3]="";
            if(desk_chara[4]=="kaicyo") desk_chara[4]="";
            if(desk_chara[5]=="kaicyo") desk_chara[5]="";
            if(desk_chara[6]=="kaicyo") desk_chara[6]="";
            if(desk_chara[7]=="kaicyo") desk_chara[7]="";
            if(desk_chara[8]=="kaicyo") desk_chara[8]="";
            if(desk_chara[9]=="kaicyo") desk_chara[9]="";
            // Slot 1 gets "kaicyo" unless it already held it, in which case it is emptied.
            if(desk_chara[1]=="kaicyo") desk_chara[1]="";else desk_chara[1]="kaicyo";

            // From desk 0 to desk 1 the seat moves by x +0.606 and z -0.793. The desks 2–4 seats
            // below step the same way in x and z.
            chara_kaicyo2.transform.position = new Vector3(-2.22f,-0.06f,14.252f);
            chara_kaicyo2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
        }
        // Desk 2 uses the same steps on slot 2.
        if(desk_val==2){
            if(desk_chara[2]=="kaicyo") {
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
            }
            if(desk_chara[2]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[2]=="takuto"){
                chara_takuto.SetActive(true);
                chara_takuto2.SetActive(false);
            }
            if(desk_chara[2]=="lcium"){
                chara_lcium.SetActive(true);
                chara_lcium2.SetActive(false);
            }
            if(desk_chara[2]=="bucyo"){
                chara_bucyo.SetActive(true);
                chara_bucyo2.SetActive(false);
            }
            if(desk_chara[2]=="kasumi"){
                chara_kasumi.SetActive(true);
                chara_kasumi2.SetActive(false);
            }
            if(desk_chara[2]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
            if(desk_chara[2]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
            }
            if(desk_chara[2]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
            }
            if(desk_chara[2]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
            }
            // The clears skip slot 2, so its own value survives for the toggle on the last of
            // these lines.
            if(desk_chara[1]=="kaicyo") desk_chara[1]="";
            if(desk_chara[0]=="kaicyo") desk_chara[0]="";
            if(desk_chara[3]=="kaicyo") desk_chara[3]="";
            if(desk_chara[4]=="kaicyo") desk_chara[4]="";
            if(desk_chara[5]=="kaicyo") desk_chara[5]="";
            if(desk_chara[6]=="kaicyo") desk_chara[6]="";
            if(desk_chara[7]=="kaicyo") desk_chara[7]="";
            if(desk_chara[8]=="kaicyo") desk_chara[8]="";
            if(desk_chara[9]=="kaicyo") desk_chara[9]="";
            if(desk_chara[2]=="kaicyo") desk_chara[2]="";else desk_chara[2]="kaicyo";

            // Desk 2 seat, next along the same line as desks 0 and 1.
            chara_kaicyo2.transform.position = new Vector3(-1.675f,-0.06f,13.434f);
            chara_kaicyo2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
        }
        // Desk 3 uses the same steps on slot 3. Example: slot 3 holds "minami". chara_minami is
        // shown and chara_minami2 is hidden, slot 3 becomes "kaicyo", and kaicyo's desk object
        // moves to the seat below.
        if(desk_val==3){
            if(desk_chara[3]=="kaicyo") {
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
            }
            if(desk_chara[3]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[3]=="takuto"){
                chara_takuto.SetActive(true);
                chara_takuto2.SetActive(false);
            }
            if(desk_chara[3]=="lcium"){
                chara_lcium.SetActive(true);
                chara_lcium2.SetActive(false);
            }
            if(desk_chara[3]=="bucyo"){
                chara_bucyo.SetActive(true);
                chara_bucyo2.SetActive(false);
            }
            if(desk_chara[3]=="kasumi"){
                chara_kasumi.SetActive(true);
                chara_kasumi2.SetActive(false);
            }
            if(desk_chara[3]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
            if(desk_chara[3]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
            }
            if(desk_chara[3]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
            }
            if(desk_chara[3]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
            }
            if(desk_chara[1]=="kaicyo") desk_chara[1]="";
            if(desk_chara[2]=="kaicyo") desk_chara[2]="";
            if(desk_chara[0]=="kaicyo") desk_chara[0]="";
            if(desk_chara[4]=="kaicyo") desk_chara[4]="";
            if(desk_chara[5]=="kaicyo") desk_chara[5]="";
            if(desk_chara[6]=="kaicyo") desk_chara[6]="";
            if(desk_chara[7]=="kaicyo") desk_chara[7]="";
            if(desk_chara[8]=="kaicyo") desk_chara[8]="";
            if(desk_chara[9]=="kaicyo") desk_chara[9]="";
            if(desk_chara[3]=="kaicyo") desk_chara[3]="";else desk_chara[3]="kaicyo";

            // Desk 3 seat.
            chara_kaicyo2.transform.position = new Vector3(-1.101f,-0.06f,12.708f);
            chara_kaicyo2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
        }
        // Desk 4 is the last desk that uses yaw 55.
        if(desk_val==4){
            if(desk_chara[4]=="kaicyo") {
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
            }
            if(desk_chara[4]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[4]=="takuto"){
                chara_takuto.SetActive(true);
                chara_takuto2.SetActive(false);
            }
            if(desk_chara[4]=="lcium"){
                chara_lcium.SetActive(true);
                chara_lcium2.SetActive(false);
            }
            if(desk_chara[4]=="bucyo"){
                chara_bucyo.SetActive(true);
                chara_bucyo2.SetActive(false);
            }
            if(desk_chara[4]=="kasumi"){
                chara_kasumi.SetActive(true);
                chara_kasumi2.SetActive(false);
            }
            if(desk_chara[4]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
            if(desk_chara[4]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
            }
            if(desk_chara[4]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
            }
            if(desk_chara[4]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
            }
            if(desk_chara[1]=="kaicyo") desk_chara[1]="";
            if(desk_chara[2]=="kaicyo") desk_chara[2]="";
            if(desk_chara[3]=="kaicyo") desk_chara[3]="";
            if(desk_chara[0]=="kaicyo") desk_chara[0]="";
            if(desk_chara[5]=="kaicyo") desk_chara[5]="";
            if(desk_chara[6]=="kaicyo") desk_chara[6]="";
            if(desk_chara[7]=="kaicyo") desk_chara[7]="";
            if(desk_chara[8]=="kaicyo") desk_chara[8]="";
            if(desk_chara[9]=="kaicyo") desk_chara[9]="";
            // Toggles slot 4 only after the other nine slots have been cleared of kaicyo.
            if(desk_chara[4]=="kaicyo") desk_chara[4]="";else desk_chara[4]="kaicyo";

            // Desk 4 seat, the last in the first group of positions.
            chara_kaicyo2.transform.position = new Vector3(-0.567f,-0.06f,11.893f);
            chara_kaicyo2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
        }
        // Desk 5 starts the second group: a different area of positions (x about 0.9 to 3.1, z
        // about 14.5 to 17.6) and yaw -135. The holder check, clears and toggle are unchanged.
        if(desk_val==5){
            if(desk_chara[5]=="kaicyo") {
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
            }
            if(desk_chara[5]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[5]=="takuto"){
                chara_takuto.SetActive(true);
                chara_takuto2.SetActive(false);
            }
            if(desk_chara[5]=="lcium"){
                chara_lcium.SetActive(true);
                chara_lcium2.SetActive(false);
            }
            if(desk_chara[5]=="bucyo"){
                chara_bucyo.SetActive(true);
                chara_bucyo2.SetActive(false);
            }
            if(desk_chara[5]=="kasumi"){
                chara_kasumi.SetActive(true);
                chara_kasumi2.SetActive(false);
            }
            if(desk_chara[5]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
            if(desk_chara[5]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
            }
            if(desk_chara[5]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
            }
            if(desk_chara[5]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
            }
            if(desk_chara[1]=="kaicyo") desk_chara[1]="";
            if(desk_chara[2]=="kaicyo") desk_chara[2]="";
            if(desk_chara[3]=="kaicyo") desk_chara[3]="";
            if(desk_chara[4]=="kaicyo") desk_chara[4]="";
            if(desk_chara[0]=="kaicyo") desk_chara[0]="";
            if(desk_chara[6]=="kaicyo") desk_chara[6]="";
            if(desk_chara[7]=="kaicyo") desk_chara[7]="";
            if(desk_chara[8]=="kaicyo") desk_chara[8]="";
            if(desk_chara[9]=="kaicyo") desk_chara[9]="";
            // Slot 5 is toggled here in the same way as the earlier desks.
            if(desk_chara[5]=="kaicyo") desk_chara[5]="";else desk_chara[5]="kaicyo";

            // From desk 5 to desk 6 the seat moves by x +0.593 and z -0.766. Desks 7–9 continue
            // the same way.
            chara_kaicyo2.transform.position = new Vector3(0.947f,-0.06f,17.566f);
            chara_kaicyo2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }
        // Desk 6 uses the same steps on slot 6.
        if(desk_val==6){
            if(desk_chara[6]=="kaicyo") {
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
            }
            if(desk_chara[6]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[6]=="takuto"){
                chara_takuto.SetActive(true);
                chara_takuto2.SetActive(false);
            }
            if(desk_chara[6]=="lcium"){
                chara_lcium.SetActive(true);
                chara_lcium2.SetActive(false);
            }
            if(desk_chara[6]=="bucyo"){
                chara_bucyo.SetActive(true);
                chara_bucyo2.SetActive(false);
            }
            if(desk_chara[6]=="kasumi"){
                chara_kasumi.SetActive(true);
                chara_kasumi2.SetActive(false);
            }
            if(desk_chara[6]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
            if(desk_chara[6]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
            }
            if(desk_chara[6]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
            }
            if(desk_chara[6]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
            }
            if(desk_chara[1]=="kaicyo") desk_chara[1]="";
            if(desk_chara[2]=="kaicyo") desk_chara[2]="";
            if(desk_chara[3]=="kaicyo") desk_chara[3]="";
            if(desk_chara[4]=="kaicyo") desk_chara[4]="";
            if(desk_chara[5]=="kaicyo") desk_chara[5]="";
            if(desk_chara[0]=="kaicyo") desk_chara[0]="";
            if(desk_chara[7]=="kaicyo") desk_chara[7]="";
            if(desk_chara[8]=="kaicyo") desk_chara[8]="";
            if(desk_chara[9]=="kaicyo") desk_chara[9]="";
            // Slot 6 is toggled after slots 0–5 and 7–9 have been cleared.
            if(desk_chara[6]=="kaicyo") desk_chara[6]="";else desk_chara[6]="kaicyo";

            chara_kaicyo2.transform.position = new Vector3(1.54f,-0.06f,16.8f);
            chara_kaicyo2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }
        // Desk 7 uses the same steps on slot 7.
        if(desk_val==7){
            if(desk_chara[7]=="kaicyo") {
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
            }
            if(desk_chara[7]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[7]=="takuto"){
                chara_takuto.SetActive(true);
                chara_takuto2.SetActive(false);
            }
            if(desk_chara[7]=="lcium"){
                chara_lcium.SetActive(true);
                chara_lcium2.SetActive(false);
            }
            if(desk_chara[7]=="bucyo"){
                chara_bucyo.SetActive(true);
                chara_bucyo2.SetActive(false);
            }
            if(desk_chara[7]=="kasumi"){
                chara_kasumi.SetActive(true);
                chara_kasumi2.SetActive(false);
            }
            if(desk_chara[7]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
            if(desk_chara[7]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
            }
            if(desk_chara[7]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
            }
            if(desk_chara[7]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
            }
            if(desk_chara[1]=="kaicyo") desk_chara[1]="";
            if(desk_chara[2]=="kaicyo") desk_chara[2]="";
            if(desk_chara[3]=="kaicyo") desk_chara[3]="";
            if(desk_chara[4]=="kaicyo") desk_chara[4]="";
            if(desk_chara[5]=="kaicyo") desk_chara[5]="";
            if(desk_chara[6]=="kaicyo") desk_chara[6]="";
            if(desk_chara[0]=="kaicyo") desk_chara[0]="";
            if(desk_chara[8]=="kaicyo") desk_chara[8]="";
            if(desk_chara[9]=="kaicyo") desk_chara[9]="";
            // Slot 7 toggle.
            if(desk_chara[7]=="kaicyo") desk_chara[7]="";else desk_chara[7]="kaicyo";

            // Desk 7 seat, yaw -135 like the rest of this group.
            chara_kaicyo2.transform.position = new Vector3(2.03f,-0.06f,16.014f);
            chara_kaicyo2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }
        // Desk 8 uses the same steps on slot 8.
        if(desk_val==8){
            if(desk_chara[8]=="kaicyo") {
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
            }
            if(desk_chara[8]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[8]=="takuto"){
                chara_takuto.SetActive(true);
                chara_takuto2.SetActive(false);
            }
            if(desk_chara[8]=="lcium"){
                chara_lcium.SetActive(true);
                chara_lcium2.SetActive(false);
            }
            if(desk_chara[8]=="bucyo"){
                chara_bucyo.SetActive(true);
                chara_bucyo2.SetActive(false);
            }
            if(desk_chara[8]=="kasumi"){
                chara_kasumi.SetActive(true);
                chara_kasumi2.SetActive(false);
            }
            if(desk_chara[8]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
            if(desk_chara[8]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
            }
            if(desk_chara[8]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
            }
            if(desk_chara[8]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
            }
            if(desk_chara[1]=="kaicyo") desk_chara[1]="";
            if(desk_chara[2]=="kaicyo") desk_chara[2]="";
            if(desk_chara[3]=="kaicyo") desk_chara[3]="";
            if(desk_chara[4]=="kaicyo") desk_chara[4]="";
            if(desk_chara[5]=="kaicyo") desk_chara[5]="";
            if(desk_chara[6]=="kaicyo") desk_chara[6]="";
            if(desk_chara[7]=="kaicyo") desk_chara[7]="";
            if(desk_chara[0]=="kaicyo") desk_chara[0]="";
            if(desk_chara[9]=="kaicyo") desk_chara[9]="";
            // Slot 8 toggle.
            if(desk_chara[8]=="kaicyo") desk_chara[8]="";else desk_chara[8]="kaicyo";

            chara_kaicyo2.transform.position = new Vector3(2.592f,-0.06f,15.246f);
            chara_kaicyo2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }
        // Desk 9 is the highest desk handled. A desk_val of 10 or more, or a negative one, reaches
        // none of these blocks.
        if(desk_val==9){
            if(desk_chara[9]=="kaicyo") {
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
            }
            if(desk_chara[9]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[9]=="takuto"){
                chara_takuto.SetActive(true);
                chara_takuto2.SetActive(false);
            }
            if(desk_chara[9]=="lcium"){
                chara_lcium.SetActive(true);
                chara_lcium2.SetActive(false);
            }
            if(desk_chara[9]=="bucyo"){
                chara_bucyo.SetActive(true);
                chara_bucyo2.SetActive(false);
            }
            if(desk_chara[9]=="kasumi"){
                chara_kasumi.SetActive(true);
                chara_kasumi2.SetActive(false);
            }
            if(desk_chara[9]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
            if(desk_chara[9]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
            }
            if(desk_chara[9]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
            }
            if(desk_chara[9]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
            }

            // Clears slots 0–8 of kaicyo before slot 9 is toggled, as in the other blocks.
            if(desk_chara[1]=="kaicyo") desk_chara[1]="";
            if(desk_chara[2]=="kaicyo") desk_chara[2]="";
            if(desk_chara[3]=="kaicyo") desk_chara[3]="";
            if(desk_chara[4]=="kaicyo") desk_chara[4]="";
            if(desk_chara[5]=="kaicyo") desk_chara[5]="";
            if(desk_chara[6]=="kaicyo") desk_chara[6]="";
            if(desk_chara[7]=="kaicyo") desk_chara[7]="";
            if(desk_chara[8]=="kaicyo") desk_chara[8]="";
            if(desk_chara[0]=="kaicyo") desk_chara[0]="";
            // Slot 9 toggle.
            if(desk_chara[9]=="kaicyo") desk_chara[9]="";else desk_chara[9]="kaicyo";

            // Desk 9 seat, the last in the second group.
            chara_kaicyo2.transform.position = new Vector3(3.14f,-0.06f,14.51f);
            chara_kaicyo2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }

        // Plays the same tween in reverse once the seating is final. fadein is switched off only
        // after the 0.5 s wait, so the reverse play can run while the object is still active.
        ef2.Play(false);
        yield return new WaitForSeconds (0.5f);
        fadein.SetActive(false);
        // Restores the same UI state as ArchiveOFF: cicon and flame on, flame04 off.
        cicon.SetActive(true);
        flame.SetActive(true);
        flame04.SetActive(false);

        // SpeakFalse is called after the UI restore, in the same order ArchiveOFF uses.
        SpeakFalse();
        // Set back to true only here, after the seating and the UI restore are done.
        js.gameflag[10] = true;
    }

    /// <summary>
    /// Leaves the scene without changing any seat. It applies the same closing UI state as the end
    /// of Archive11 but at once, with no fade, no wait and no change to js.gameflag[10]. It plays
    /// BGM 7, where Archive11 starts BGM 32.
    /// </summary>
    public void ArchiveOFF(){
        BGMplay(7);
        // Hides the desk choice UI, as at the start of Archive11.
        chara_sel.SetActive(false); //デスク位置決定　ユミたちの画像

        // Same UI restore and SpeakFalse order as the end of Archive11.
        cicon.SetActive(true);
        flame.SetActive(true);
        flame04.SetActive(false);
        SpeakFalse();
    }
}
