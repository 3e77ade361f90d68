/*
 * Moves or removes the Kasumi character at the currently selected desk in a Unity coroutine,
 * wrapped in a fade. The coroutine reads `desk_val` as the chosen desk and `desk_chara` as the
 * per-desk record of who sits where. It restores whoever was at that desk to their first object
 * and updates the record so "kasumi" ends up in at most one slot. It then places `chara_kasumi2`
 * at that desk's fixed coordinates. `js.gameflag[10]` is false while it runs and true again when
 * it ends, and the fade, music and HUD objects are switched around the desk change.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour {

    IEnumerator ToggleKasumiAtDesk()
    {
        // Flag 10 is held false for the whole coroutine and only set back to true on its last
        // line, so any code reading it sees false during both waits.
        js.gameflag[10] = false;
        // Track number 32 is passed as is to the class's own BGMplay helper.
        BGMplay(32);
        chara_sel.SetActive(false);

        ef2 = fadein.GetComponent<TweenAlpha>();
        // Play(true) runs the alpha tween forward. The object is activated just after, within the
        // same frame, so the tween is running when it first appears.
        ef2.Play(true);
        fadein.SetActive(true);
        // All character and desk changes below happen only after this 0.7 s wait, that is, between
        // the forward and reverse plays of the fade tween.
        yield return new WaitForSeconds(0.7f);
        // This first defaults to the "Kasumi placed" state: first object off, second on. A branch
        // below reverses it if the chosen slot already holds "kasumi". If Kasumi was at another
        // desk, this swap plus the repositioning below moves her there.
        chara_kasumi.SetActive(false);
        chara_kasumi2.SetActive(true);
        // Each of the ten blocks below has the same shape and differs only in the slot index and
        // the position and rotation it applies. A change to one desk's logic has to be repeated in
        // all ten.
        if (desk_val ==0)
        {
            if (desk_chara[0] == "kasumi") { chara_kasumi.SetActive(true); chara_kasumi2.SetActive(false); }
            if (desk_chara[0] == "dornemex") { chara_dornemex.SetActive(true); chara_dornemex2.SetActive(false); }
            if (desk_chara[0] == "takuto") { chara_takuto.SetActive(true); chara_takuto2.SetActive(false); }
            if (desk_chara[0] == "lcium") { chara_lcium.SetActive(true); chara_lcium2.SetActive(false); }
            if (desk_chara[0] == "bucyo") { chara_bucyo.SetActive(true); chara_bucyo2.SetActive(false); }
            if (desk_chara[0] == "runaru") { chara_runaru.SetActive(true); chara_runaru2.SetActive(false); }
            if (desk_chara[0] == "minami") { chara_minami.SetActive(true); chara_minami2.SetActive(false); }
            if (desk_chara[0] == "miwa") { chara_miwa.SetActive(true); chara_miwa2.SetActive(false); }
            if (desk_chara[0] == "homare") { chara_homare.SetActive(true); chara_homare2.SetActive(false); }
            if (desk_chara[0] == "kaicyo") { chara_kaicyo.SetActive(true); chara_kaicyo2.SetActive(false); }
            if (desk_chara[1] == "kasumi") desk_chara[1] = "";
            if (desk_chara[2] == "kasumi") desk_chara[2] = "";
            if (desk_chara[3] == "kasumi") desk_chara[3] = "";
            if (desk_chara[4] == "kasumi") desk_chara[4] = "";
            if (desk_chara[5] == "kasumi") desk_chara[5] = "";
            if (desk_chara[6] == "kasumi") desk_chara[6] = "";
            if (desk_chara[7] == "kasumi") desk_chara[7] = "";
            if (desk_chara[8] == "kasumi") desk_chara[8] = "";
            if (desk_chara[9] == "kasumi") desk_chara[9] = "";
            if (desk_chara[0] == "kasumi") desk_chara[0] = ""; else desk_chara[0] = "kasumi";
            // The position and rotation are applied even when the toggle just emptied the slot. In
            // that case `chara_kasumi2` is inactive, so the move has no visible effect until a
            // later call activates it.
            chara_kasumi2.transform.position = new Vector3(-2.826f, -0.06f, 15.045f);
            // Desks 0 to 4 all use a 55 degree yaw. Their positions step along one row from x
            // −2.826 to −0.567.
            chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
        }
        // Same pattern for slot 1. The removal lines list slot 0 first instead of slot 1; the
        // order makes no difference because each line only touches its own slot.
        if (desk_val == 1)
        {
            if (desk_chara[1] == "kasumi") { chara_kasumi.SetActive(true); chara_kasumi2.SetActive(false); }
            if (desk_chara[1] == "dornemex") { chara_dornemex.SetActive(true); chara_dornemex2.SetActive(false); }
            if (desk_chara[1] == "takuto") { chara_takuto.SetActive(true); chara_takuto2.SetActive(false); }
            if (desk_chara[1] == "lcium") { chara_lcium.SetActive(true); chara_lcium2.SetActive(false); }
            if (desk_chara[1] == "bucyo") { chara_bucyo.SetActive(true); chara_bucyo2.SetActive(false); }
            if (desk_chara[1] == "runaru") { chara_runaru.SetActive(true); chara_runaru2.SetActive(false); }
            if (desk_chara[1] == "minami") { chara_minami.SetActive(true); chara_minami2.SetActive(false); }
            if (desk_chara[1] == "miwa") { chara_miwa.SetActive(true); chara_miwa2.SetActive(false); }
            if (desk_chara[1] == "homare") { chara_homare.SetActive(true); chara_homare2.SetActive(false); }
            if (desk_chara[1] == "kaicyo") { chara_kaicyo.SetActive(true); chara_kaicyo2.SetActive(false); }
            if (desk_chara[0] == "kasumi") desk_chara[0] = "";
            if (desk_chara[2] == "kasumi") desk_chara[2] = "";
            if (desk_chara[3] == "kasumi") desk_chara[3] = "";
            if (desk_chara[4] == "kasumi") desk_chara[4] = "";
            if (desk_chara[5] == "kasumi") desk_chara[5] = "";
            if (desk_chara[6] == "kasumi") desk_chara[6] = "";
            if (desk_chara[7] == "kasumi") desk_chara[7] = "";
            if (desk_chara[8] == "kasumi") desk_chara[8] = "";
            if (desk_chara[9] == "kasumi") desk_chara[9] = "";
            // This toggles slot 1 after the other slots have been cleared of "kasumi".
            if (desk_chara[1] == "kasumi") desk_chara[1] = ""; else desk_chara[1] = "kasumi";
            // Desk 1's coordinates sit between desk 0's and desk 2's along the same row, at the
            // same height of −0.06.
            chara_kasumi2.transform.position = new Vector3(-2.22f, -0.06f, 14.252f);
            chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
        }
        if (desk_val == 2)
        {
            if (desk_chara[2] == "kasumi") { chara_kasumi.SetActive(true); chara_kasumi2.SetActive(false); }
            if (desk_chara[2] == "dornemex") { chara_dornemex.SetActive(true); chara_dornemex2.SetActive(false); }
            if (desk_chara[2] == "takuto") { chara_takuto.SetActive(true); chara_takuto2.SetActive(false); }
            if (desk_chara[2] == "lcium") { chara_lcium.SetActive(true); chara_lcium2.SetActive(false); }
            if (desk_chara[2] == "bucyo") { chara_bucyo.SetActive(true); chara_bucyo2.SetActive(false); }
            if (desk_chara[2] == "runaru") { chara_runaru.SetActive(true); chara_runaru2.SetActive(false); }
            if (desk_chara[2] == "minami") { chara_minami.SetActive(true); chara_minami2.SetActive(false); }
            if (desk_chara[2] == "miwa") { chara_miwa.SetActive(true); chara_miwa2.SetActive(false); }
            if (desk_chara[2] == "homare") { chara_homare.SetActive(true); chara_homare2.SetActive(false); }
            if (desk_chara[2] == "kaicyo") { chara_kaicyo.SetActive(true); chara_kaicyo2.SetActive(false); }
            if (desk_chara[1] == "kasumi") desk_chara[1] = "";
            if (desk_chara[0] == "kasumi") desk_chara[0] = "";
            if (desk_chara[3] == "kasumi") desk_chara[3] = "";
            if (desk_chara[4] == "kasumi") desk_chara[4] = "";
            if (desk_chara[5] == "kasumi") desk_chara[5] = "";
            if (desk_chara[6] == "kasumi") desk_chara[6] = "";
            if (desk_chara[7] == "kasumi") desk_chara[7] = "";
            if (desk_chara[8] == "kasumi") desk_chara[8] = "";
            if (desk_chara[9] == "kasumi") desk_chara[9] = "";
            if (desk_chara[2] == "kasumi") desk_chara[2] = ""; else desk_chara[2] = "kasumi";
            chara_kasumi2.transform.position = new Vector3(-1.675f, -0.06f, 13.434f);
            chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
        }
        // Slot 3 works like slot 0. Example: slot 3 holds "kasumi" and slot 7 holds "bucyo", then
        // `desk_val` 3 empties slot 3, shows `chara_kasumi`, and leaves slot 7 unchanged.
        if (desk_val == 3)
        {
            if (desk_chara[3] == "kasumi") { chara_kasumi.SetActive(true); chara_kasumi2.SetActive(false); }
            if (desk_chara[3] == "dornemex") { chara_dornemex.SetActive(true); chara_dornemex2.SetActive(false); }
            if (desk_chara[3] == "takuto") { chara_takuto.SetActive(true); chara_takuto2.SetActive(false); }
            if (desk_chara[3] == "lcium") { chara_lcium.SetActive(true); chara_lcium2.SetActive(false); }
            if (desk_chara[3] == "bucyo") { chara_bucyo.SetActive(true); chara_bucyo2.SetActive(false); }
            if (desk_chara[3] == "runaru") { chara_runaru.SetActive(true); chara_runaru2.SetActive(false); }
            if (desk_chara[3] == "minami") { chara_minami.SetActive(true); chara_minami2.SetActive(false); }
            if (desk_chara[3] == "miwa") { chara_miwa.SetActive(true); chara_miwa2.SetActive(false); }
            if (desk_chara[3] == "homare") { chara_homare.SetActive(true); chara_homare2.SetActive(false); }
            if (desk_chara[3] == "kaicyo") { chara_kaicyo.SetActive(true); chara_kaicyo2.SetActive(false); }
            if (desk_chara[1] == "kasumi") desk_chara[1] = "";
            if (desk_chara[2] == "kasumi") desk_chara[2] = "";
            if (desk_chara[0] == "kasumi") desk_chara[0] = "";
            if (desk_chara[4] == "kasumi") desk_chara[4] = "";
            if (desk_chara[5] == "kasumi") desk_chara[5] = "";
            if (desk_chara[6] == "kasumi") desk_chara[6] = "";
            if (desk_chara[7] == "kasumi") desk_chara[7] = "";
            if (desk_chara[8] == "kasumi") desk_chara[8] = "";
            if (desk_chara[9] == "kasumi") desk_chara[9] = "";
            if (desk_chara[3] == "kasumi") desk_chara[3] = ""; else desk_chara[3] = "kasumi";
            chara_kasumi2.transform.position = new Vector3(-1.101f, -0.06f, 12.708f);
            chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
        }
        // Slot 4 is the last desk in the row that faces 55 degrees.
        if (desk_val == 4)
        {
            if (desk_chara[4] == "kasumi") { chara_kasumi.SetActive(true); chara_kasumi2.SetActive(false); }
            if (desk_chara[4] == "dornemex") { chara_dornemex.SetActive(true); chara_dornemex2.SetActive(false); }
            if (desk_chara[4] == "takuto") { chara_takuto.SetActive(true); chara_takuto2.SetActive(false); }
            if (desk_chara[4] == "lcium") { chara_lcium.SetActive(true); chara_lcium2.SetActive(false); }
            if (desk_chara[4] == "bucyo") { chara_bucyo.SetActive(true); chara_bucyo2.SetActive(false); }
            if (desk_chara[4] == "runaru") { chara_runaru.SetActive(true); chara_runaru2.SetActive(false); }
            if (desk_chara[4] == "minami") { chara_minami.SetActive(true); chara_minami2.SetActive(false); }
            if (desk_chara[4] == "miwa") { chara_miwa.SetActive(true); chara_miwa2.SetActive(false); }
            if (desk_chara[4] == "homare") { chara_homare.SetActive(true); chara_homare2.SetActive(false); }
            if (desk_chara[4] == "kaicyo") { chara_kaicyo.SetActive(true); chara_kaicyo2.SetActive(false); }
            if (desk_chara[1] == "kasumi") desk_chara[1] = "";
            if (desk_chara[2] == "kasumi") desk_chara[2] = "";
            if (desk_chara[3] == "kasumi") desk_chara[3] = "";
            if (desk_chara[0] == "kasumi") desk_chara[0] = "";
            if (desk_chara[5] == "kasumi") desk_chara[5] = "";
            if (desk_chara[6] == "kasumi") desk_chara[6] = "";
            if (desk_chara[7] == "kasumi") desk_chara[7] = "";
            if (desk_chara[8] == "kasumi") desk_chara[8] = "";
            if (desk_chara[9] == "kasumi") desk_chara[9] = "";
            if (desk_chara[4] == "kasumi") desk_chara[4] = ""; else desk_chara[4] = "kasumi";
            chara_kasumi2.transform.position = new Vector3(-0.567f, -0.06f, 11.893f);
            chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
        }
        // Slots 5 to 9 repeat the same logic for the opposite row.
        if (desk_val == 5)
        {
            if (desk_chara[5] == "kasumi") { chara_kasumi.SetActive(true); chara_kasumi2.SetActive(false); }
            if (desk_chara[5] == "dornemex") { chara_dornemex.SetActive(true); chara_dornemex2.SetActive(false); }
            if (desk_chara[5] == "takuto") { chara_takuto.SetActive(true); chara_takuto2.SetActive(false); }
            if (desk_chara[5] == "lcium") { chara_lcium.SetActive(true); chara_lcium2.SetActive(false); }
            if (desk_chara[5] == "bucyo") { chara_bucyo.SetActive(true); chara_bucyo2.SetActive(false); }
            if (desk_chara[5] == "runaru") { chara_runaru.SetActive(true); chara_runaru2.SetActive(false); }
            if (desk_chara[5] == "minami") { chara_minami.SetActive(true); chara_minami2.SetActive(false); }
            if (desk_chara[5] == "miwa") { chara_miwa.SetActive(true); chara_miwa2.SetActive(false); }
            if (desk_chara[5] == "homare") { chara_homare.SetActive(true); chara_homare2.SetActive(false); }
            if (desk_chara[5] == "kaicyo") { chara_kaicyo.SetActive(true); chara_kaicyo2.SetActive(false); }
            if (desk_chara[1] == "kasumi") desk_chara[1] = "";
            if (desk_chara[2] == "kasumi") desk_chara[2] = "";
            if (desk_chara[3] == "kasumi") desk_chara[3] = "";
            if (desk_chara[4] == "kasumi") desk_chara[4] = "";
            if (desk_chara[0] == "kasumi") desk_chara[0] = "";
            if (desk_chara[6] == "kasumi") desk_chara[6] = "";
            if (desk_chara[7] == "kasumi") desk_chara[7] = "";
            if (desk_chara[8] == "kasumi") desk_chara[8] = "";
            if (desk_chara[9] == "kasumi") desk_chara[9] = "";
            if (desk_chara[5] == "kasumi") desk_chara[5] = ""; else desk_chara[5] = "kasumi";
            // From desk 5 on, the x positions increase while the z positions decrease, ending at x
            // 3.14 and z 14.51 for desk 9.
            chara_kasumi2.transform.position = new Vector3(0.947f, -0.06f, 17.566f);
            // Desks 5 to 9 use a −135 degree yaw, 180 degrees from the 55 degrees used for desks 0
            // to 4.
            chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }
        if (desk_val == 6)
        {
            if (desk_chara[6] == "kasumi") { chara_kasumi.SetActive(true); chara_kasumi2.SetActive(false); }
            if (desk_chara[6] == "dornemex") { chara_dornemex.SetActive(true); chara_dornemex2.SetActive(false); }
            if (desk_chara[6] == "takuto") { chara_takuto.SetActive(true); chara_takuto2.SetActive(false); }
            if (desk_chara[6] == "lcium") { chara_lcium.SetActive(true); chara_lcium2.SetActive(false); }
            if (desk_chara[6] == "bucyo") { chara_bucyo.SetActive(true); chara_bucyo2.SetActive(false); }
            if (desk_chara[6] == "runaru") { chara_runaru.SetActive(true); chara_runaru2.SetActive(false); }
            if (desk_chara[6] == "minami") { chara_minami.SetActive(true); chara_minami2.SetActive(false); }
            if (desk_chara[6] == "miwa") { chara_miwa.SetActive(true); chara_miwa2.SetActive(false); }
            if (desk_chara[6] == "homare") { chara_homare.SetActive(true); chara_homare2.SetActive(false); }
            if (desk_chara[6] == "kaicyo") { chara_kaicyo.SetActive(true); chara_kaicyo2.SetActive(false); }
            if (desk_chara[1] == "kasumi") desk_chara[1] = "";
            if (desk_chara[2] == "kasumi") desk_chara[2] = "";
            if (desk_chara[3] == "kasumi") desk_chara[3] = "";
            if (desk_chara[4] == "kasumi") desk_chara[4] = "";
            if (desk_chara[5] == "kasumi") desk_chara[5] = "";
            if (desk_chara[0] == "kasumi") desk_chara[0] = "";
            if (desk_chara[7] == "kasumi") desk_chara[7] = "";
            if (desk_chara[8] == "kasumi") desk_chara[8] = "";
            if (desk_chara[9] == "kasumi") desk_chara[9] = "";
            if (desk_chara[6] == "kasumi") desk_chara[6] = ""; else desk_chara[6] = "kasumi";
            chara_kasumi2.transform.position = new Vector3(1.54f, -0.06f, 16.8f);
            chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }
        if (desk_val == 7)
        {
            if (desk_chara[7] == "kasumi") { chara_kasumi.SetActive(true); chara_kasumi2.SetActive(false); }
            if (desk_chara[7] == "dornemex") { chara_dornemex.SetActive(true); chara_dornemex2.SetActive(false); }
            if (desk_chara[7] == "takuto") { chara_takuto.SetActive(true); chara_takuto2.SetActive(false); }
            if (desk_chara[7] == "lcium") { chara_lcium.SetActive(true); chara_lcium2.SetActive(false); }
            if (desk_chara[7] == "bucyo") { chara_bucyo.SetActive(true); chara_bucyo2.SetActive(false); }
            if (desk_chara[7] == "runaru") { chara_runaru.SetActive(true); chara_runaru2.SetActive(false); }
            if (desk_chara[7] == "minami") { chara_minami.SetActive(true); chara_minami2.SetActive(false); }
            if (desk_chara[7] == "miwa") { chara_miwa.SetActive(true); chara_miwa2.SetActive(false); }
            if (desk_chara[7] == "homare") { chara_homare.SetActive(true); chara_homare2.SetActive(false); }
            if (desk_chara[7] == "kaicyo") { chara_kaicyo.SetActive(true); chara_kaicyo2.SetActive(false); }
            if (desk_chara[1] == "kasumi") desk_chara[1] = "";
            if (desk_chara[2] == "kasumi") desk_chara[2] = "";
            if (desk_chara[3] == "kasumi") desk_chara[3] = "";
            if (desk_chara[4] == "kasumi") desk_chara[4] = "";
            if (desk_chara[5] == "kasumi") desk_chara[5] = "";
            if (desk_chara[6] == "kasumi") desk_chara[6] = "";
            if (desk_chara[0] == "kasumi") desk_chara[0] = "";
            if (desk_chara[8] == "kasumi") desk_chara[8] = "";
            if (desk_chara[9] == "kasumi") desk_chara[9] = "";
            if (desk_chara[7] == "kasumi") desk_chara[7] = ""; else desk_chara[7] = "kasumi";
            chara_kasumi2.transform.position = new Vector3(2.03f, -0.06f, 16.014f);
            chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }
        if (desk_val == 8)
        {
            if (desk_chara[8] == "kasumi") { chara_kasumi.SetActive(true); chara_kasumi2.SetActive(false); }
            if (desk_chara[8] == "dornemex") { chara_dornemex.SetActive(true); chara_dornemex2.SetActive(false); }
            if (desk_chara[8] == "takuto") { chara_takuto.SetActive(true); chara_takuto2.SetActive(false); }
            if (desk_chara[8] == "lcium") { chara_lcium.SetActive(true); chara_lcium2.SetActive(false); }
            if (desk_chara[8] == "bucyo") { chara_bucyo.SetActive(true); chara_bucyo2.SetActive(false); }
            if (desk_chara[8] == "runaru") { chara_runaru.SetActive(true); chara_runaru2.SetActive(false); }
            if (desk_chara[8] == "minami") { chara_minami.SetActive(true); chara_minami2.SetActive(false); }
            if (desk_chara[8] == "miwa") { chara_miwa.SetActive(true); chara_miwa2.SetActive(false); }
            if (desk_chara[8] == "homare") { chara_homare.SetActive(true); chara_homare2.SetActive(false); }
            if (desk_chara[8] == "kaicyo") { chara_kaicyo.SetActive(true); chara_kaicyo2.SetActive(false); }
            if (desk_chara[1] == "kasumi") desk_chara[1] = "";
            if (desk_chara[2] == "kasumi") desk_chara[2] = "";
            if (desk_chara[3] == "kasumi") desk_chara[3] = "";
            if (desk_chara[4] == "kasumi") desk_chara[4] = "";
            if (desk_chara[5] == "kasumi") desk_chara[5] = "";
            if (desk_chara[6] == "kasumi") desk_chara[6] = "";
            if (desk_chara[7] == "kasumi") desk_chara[7] = "";
            if (desk_chara[0] == "kasumi") desk_chara[0] = "";
            if (desk_chara[9] == "kasumi") desk_chara[9] = "";
            if (desk_chara[8] == "kasumi") desk_chara[8] = ""; else desk_chara[8] = "kasumi";
            chara_kasumi2.transform.position = new Vector3(2.592f, -0.06f, 15.246f);
            chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }
        // Slot 9 is the last index these branches read, so `desk_chara` must be at least 10 long
        // for the code to run without an index error.
        if (desk_val == 9)
        {
            if (desk_chara[9] == "kasumi") { chara_kasumi.SetActive(true); chara_kasumi2.SetActive(false); }
            if (desk_chara[9] == "dornemex") { chara_dornemex.SetActive(true); chara_dornemex2.SetActive(false); }
            if (desk_chara[9] == "takuto") { chara_takuto.SetActive(true); chara_takuto2.SetActive(false); }
            if (desk_chara[9] == "lcium") { chara_lcium.SetActive(true); chara_lcium2.SetActive(false); }
            if (desk_chara[9] == "bucyo") { chara_bucyo.SetActive(true); chara_bucyo2.SetActive(false); }
            if (desk_chara[9] == "runaru") { chara_runaru.SetActive(true); chara_runaru2.SetActive(false); }
            if (desk_chara[9] == "minami") { chara_minami.SetActive(true); chara_minami2.SetActive(false); }
            if (desk_chara[9] == "miwa") { chara_miwa.SetActive(true); chara_miwa2.SetActive(false); }
            if (desk_chara[9] == "homare") { chara_homare.SetActive(true); chara_homare2.SetActive(false); }
            if (desk_chara[9] == "kaicyo") { chara_kaicyo.SetActive(true); chara_kaicyo2.SetActive(false); }
            if (desk_chara[1] == "kasumi") desk_chara[1] = "";
            if (desk_chara[2] == "kasumi") desk_chara[2] = "";
            if (desk_chara[3] == "kasumi") desk_chara[3] = "";
            if (desk_chara[4] == "kasumi") desk_chara[4] = "";
            if (desk_chara[5] == "kasumi") desk_chara[5] = "";
            if (desk_chara[6] == "kasumi") desk_chara[6] = "";
            if (desk_chara[7] == "kasumi") desk_chara[7] = "";
            if (desk_chara[8] == "kasumi") desk_chara[8] = "";
            if (desk_chara[0] == "kasumi") desk_chara[0] = "";
            // After this line, "kasumi" appears at most once in `desk_chara`, and `chara_kasumi2`
            // is active exactly when it does.
            if (desk_chara[9] == "kasumi") desk_chara[9] = ""; else desk_chara[9] = "kasumi";
            chara_kasumi2.transform.position = new Vector3(3.14f, -0.06f, 14.51f);
            chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
        }

        ef2.Play(false);
        // The 0.5 s wait gives the reverse tween time to play before the fade object is
        // deactivated. Deactivating earlier would cut it off.
        yield return new WaitForSeconds(0.5f);
        // The fade object is turned off only after the reverse play and the wait.
        fadein.SetActive(false);
        cicon.SetActive(true);
        flame.SetActive(true);
        flame04.SetActive(false);
            // The class's SpeakFalse helper is called once every object change is done and before
            // the flag is restored.
            SpeakFalse();
            // This is the last step, so flag 10 becomes true only when the fade, desk record and
            // objects are all in their final state.
            js.gameflag[10] = true;
    }
}
