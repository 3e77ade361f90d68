/*
 * Seats miwa at the desk chosen by desk_val, or unseats her if she is already there, while a fade
 * object covers the change. The coroutine clears js.gameflag[10], starts music 32, hides chara_sel
 * and plays fadein's alpha tween forward. After 0.7 seconds it switches the desk's previous
 * occupant back to that character's first object and removes "miwa" from every other desk entry.
 * It then toggles "miwa" into or out of desk_chara[desk_val] and moves chara_miwa2 to that desk's
 * fixed pose. Finally it plays the tween in reverse, waits 0.5 seconds, restores cicon, flame and
 * flame04, calls SpeakFalse and sets the flag back to true.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour
{
    /// <summary>
    /// Runs as a Unity coroutine, so every line between two yields runs in one frame. desk_chara
    /// must have at least ten entries, because each desk block reads indices 0 to 9 directly and a
    /// shorter array throws. Each character has a pair of objects, such as chara_runaru and
    /// chara_runaru2. This method only ever switches a pair so that one object is on and the other
    /// is off.
    /// </summary>
    System.Collections.IEnumerator ToggleMiwaAtDesk(){
        
        // The flag stays false through both waits and becomes true again only at the very end. Any
        // code that reads js.gameflag[10] therefore sees it false for at least the 0.7 + 0.5
        // seconds of scaled game time that WaitForSeconds counts.
        js.gameflag[10] = false;
        // Music 32 starts in the first frame, before any wait, so it begins together with the
        // fade.
        BGMplay ((32));
        // chara_sel is turned off here, and nothing later in this method turns it back on.
        chara_sel.SetActive ((false));
        // ef2 is a class field, not a local. It is fetched from fadein here and used again for the
        // reverse play near the end, so this assignment has to come before that call.
        ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
        // The forward play and fadein's activation happen in the same frame, before the first
        // yield, so both take effect together.
        ef2.Play(true);
        fadein.SetActive ((true));
        
        // All the object switching and desk changes below this wait, up to the reverse play,
        // happen in a single frame, 0.7 seconds after the fade starts.
        yield return new WaitForSeconds (0.7f);
        
        // Miwa's pair is switched to the second object first, whatever desk_val is. A desk block
        // undoes this switch only when miwa already sat at the chosen desk. If desk_val is outside
        // 0 to 9, no block matches: this switch then stands, chara_miwa2 stays at its last pose,
        // and desk_chara is left unchanged.
        chara_miwa.SetActive ((false));
        chara_miwa2.SetActive ((true));
        // Desk 0 block. The chain compares the current occupant's name once per branch, so at most
        // one branch runs. It turns that character's first object on and its second object off, so
        // the displaced occupant reverts. A name not in the chain, such as "", switches no object.
        if (desk_val == 0) {
            if (desk_chara[0] == "miwa") {
                // Miwa already held this desk, so the toggle below will empty it. These two calls
                // reverse the switch made just before the block, and chara_miwa is shown again.
                chara_miwa.SetActive ((true));
                chara_miwa2.SetActive ((false));
            } else if (desk_chara[0] == "runaru") {
                chara_runaru.SetActive ((true));
                chara_runaru2.SetActive ((false));
            } else if (desk_chara[0] == "takuto") {
                chara_takuto.SetActive ((true));
                chara_takuto2.SetActive ((false));
            } else if (desk_chara[0] == "lcium") {
                chara_lcium.SetActive ((true));
                chara_lcium2.SetActive ((false));
            } else if (desk_chara[0] == "bucyo") {
                chara_bucyo.SetActive ((true));
                chara_bucyo2.SetActive ((false));
            } else if (desk_chara[0] == "kasumi") {
                chara_kasumi.SetActive ((true));
                chara_kasumi2.SetActive ((false));
            } else if (desk_chara[0] == "minami") {
                chara_minami.SetActive ((true));
                chara_minami2.SetActive ((false));
            } else if (desk_chara[0] == "dornemex") {
                chara_dornemex.SetActive ((true));
                chara_dornemex2.SetActive ((false));
            } else if (desk_chara[0] == "homare") {
                chara_homare.SetActive ((true));
                chara_homare2.SetActive ((false));
            } else if (desk_chara[0] == "kaicyo") {
                chara_kaicyo.SetActive ((true));
                chara_kaicyo2.SetActive ((false));
            }
            // Clears miwa from every other desk so that, of entries 0 to 9, only the chosen one
            // can still name her. Entry 0 is left out of this clearing because the toggle needs to
            // see whether she was already at this desk.
            if (desk_chara[1] == "miwa")            desk_chara[1] = "";
            
            if (desk_chara[2] == "miwa")            desk_chara[2] = "";
            
            if (desk_chara[3] == "miwa")            desk_chara[3] = "";
            
            if (desk_chara[4] == "miwa")            desk_chara[4] = "";
            
            if (desk_chara[5] == "miwa")            desk_chara[5] = "";
            
            if (desk_chara[6] == "miwa")            desk_chara[6] = "";
            
            if (desk_chara[7] == "miwa")            desk_chara[7] = "";
            
            if (desk_chara[8] == "miwa")            desk_chara[8] = "";
            
            if (desk_chara[9] == "miwa")            desk_chara[9] = "";
            
            // This toggle sets the desk to "miwa" unless it already held "miwa", in which case the
            // desk ends up "". For example, with miwa at desk 3 and desk_val 0 holding "dornemex", dornemex
            // stands again, desk 3 becomes "", and desk 0 becomes "miwa". With desk 0 already
            // "miwa", desk 0 becomes "" and no desk holds miwa.
            if (desk_chara[0] == "miwa") desk_chara[0] = ""; else desk_chara[0] = "miwa";
            // Desk 0 pose for chara_miwa2. It is also set when miwa has just left this desk and
            // chara_miwa2 was turned off, so in that case the object is moved while inactive.
            chara_miwa2.transform.position = new Vector3 (-2.826f, -0.06f, 15.045f);
            // Desks 0 to 4 all use yaw 55, and desks 5 to 9 use -135. The two values are exactly
            // 180 degrees apart, so the two groups of desks face opposite directions.
            chara_miwa2.transform.rotation = Quaternion.Euler(new Vector3 (0, 55, 0));
            
        }
        
        // Desk 1 block, with the same steps as desk 0 keyed on index 1. It switches back the
        // occupant, clears miwa from entries 0 and 2 to 9, toggles entry 1 and then poses
        // chara_miwa2.
        if (desk_val == 1) {
            if (desk_chara[1] == "miwa") {
                chara_miwa.SetActive ((true));
                chara_miwa2.SetActive ((false));
            } else if (desk_chara[1] == "runaru") {
                chara_runaru.SetActive ((true));
                chara_runaru2.SetActive ((false));
            } else if (desk_chara[1] == "takuto") {
                chara_takuto.SetActive ((true));
                chara_takuto2.SetActive ((false));
            } else if (desk_chara[1] == "lcium") {
                chara_lcium.SetActive ((true));
                chara_lcium2.SetActive ((false));
            } else if (desk_chara[1] == "bucyo") {
                chara_bucyo.SetActive ((true));
                chara_bucyo2.SetActive ((false));
            } else if (desk_chara[1] == "kasumi") {
                chara_kasumi.SetActive ((true));
                chara_kasumi2.SetActive ((false));
            } else if (desk_chara[1] == "minami") {
                chara_minami.SetActive ((true));
                chara_minami2.SetActive ((false));
            } else if (desk_chara[1] == "dornemex") {
                chara_dornemex.SetActive ((true));
                chara_dornemex2.SetActive ((false));
            } else if (desk_chara[1] == "homare") {
                chara_homare.SetActive ((true));
                chara_homare2.SetActive ((false));
            } else if (desk_chara[1] == "kaicyo") {
                chara_kaicyo.SetActive ((true));
                chara_kaicyo2.SetActive ((false));
            }
            // Entry 0 now joins the clearing list and entry 1 is skipped. Each block skips only
            // its own index, so the toggle can still read it.
            if (desk_chara[0] == "miwa")            desk_chara[0] = "";
            
            if (desk_chara[2] == "miwa")            desk_chara[2] = "";
            
            if (desk_chara[3] == "miwa")            desk_chara[3] = "";
            
            if (desk_chara[4] == "miwa")            desk_chara[4] = "";
            
            if (desk_chara[5] == "miwa")            desk_chara[5] = "";
            
            if (desk_chara[6] == "miwa")            desk_chara[6] = "";
            
            if (desk_chara[7] == "miwa")            desk_chara[7] = "";
            
            if (desk_chara[8] == "miwa")            desk_chara[8] = "";
            
            if (desk_chara[9] == "miwa")            desk_chara[9] = "";
            
            // For example, if entry 1 holds "kasumi", it becomes "miwa" and kasumi's first object
            // was shown just above. If entry 1 holds "miwa", it becomes "" and chara_miwa is
            // visible again.
            if (desk_chara[1] == "miwa") desk_chara[1] = ""; else desk_chara[1] = "miwa";
            // Desk 1 is 0.606 further along x and 0.793 lower in z than desk 0 (x -2.826 to -2.22,
            // z 15.045 to 14.252). Desks 2 to 4 keep stepping by about 0.53 to 0.61 in x and 0.73
            // to 0.82 in z.
            chara_miwa2.transform.position = new Vector3 (-2.22f, -0.06f, 14.252f);
            chara_miwa2.transform.rotation = Quaternion.Euler(new Vector3 (0, 55, 0));
            
        }
        
        // Desk 2 block, with the same structure and index 2 as the key.
        if (desk_val == 2) {
            if (desk_chara[2] == "miwa") {
                chara_miwa.SetActive ((true));
                chara_miwa2.SetActive ((false));
            } else if (desk_chara[2] == "runaru") {
                chara_runaru.SetActive ((true));
                chara_runaru2.SetActive ((false));
            } else if (desk_chara[2] == "takuto") {
                chara_takuto.SetActive ((true));
                chara_takuto2.SetActive ((false));
            } else if (desk_chara[2] == "lcium") {
                chara_lcium.SetActive ((true));
                chara_lcium2.SetActive ((false));
            } else if (desk_chara[2] == "bucyo") {
                chara_bucyo.SetActive ((true));
                chara_bucyo2.SetActive ((false));
            } else if (desk_chara[2] == "kasumi") {
                chara_kasumi.SetActive ((true));
                chara_kasumi2.SetActive ((false));
            } else if (desk_chara[2] == "minami") {
                chara_minami.SetActive ((true));
                chara_minami2.SetActive ((false));
            } else if (desk_chara[2] == "dornemex") {
                chara_dornemex.SetActive ((true));
                chara_dornemex2.SetActive ((false));
            } else if (desk_chara[2] == "homare") {
                chara_homare.SetActive ((true));
                chara_homare2.SetActive ((false));
            } else if (desk_chara[2] == "kaicyo") {
                chara_kaicyo.SetActive ((true));
                chara_kaicyo2.SetActive ((false));
            }
            // The clearing order here starts with entry 1, then entry 0. The order does not change
            // the result, because each test reads and writes only its own entry.
            if (desk_chara[1] == "miwa")            desk_chara[1] = "";
            
            if (desk_chara[0] == "miwa")            desk_chara[0] = "";
            
            if (desk_chara[3] == "miwa")            desk_chara[3] = "";
            
            if (desk_chara[4] == "miwa")            desk_chara[4] = "";
            
            if (desk_chara[5] == "miwa")            desk_chara[5] = "";
            
            if (desk_chara[6] == "miwa")            desk_chara[6] = "";
            
            if (desk_chara[7] == "miwa")            desk_chara[7] = "";
            
            if (desk_chara[8] == "miwa")            desk_chara[8] = "";
            
            if (desk_chara[9] == "miwa")            desk_chara[9] = "";
            
            // Toggling entry 2 last relies on the clearing above: when this line runs, no other
            // entry from 0 to 9 still holds "miwa".
            if (desk_chara[2] == "miwa") desk_chara[2] = ""; else desk_chara[2] = "miwa";
            // Desk 2 pose. y stays -0.06 for every desk, so only x, z and yaw differ between the
            // blocks.
            chara_miwa2.transform.position = new Vector3 (-1.675f, -0.06f, 13.434f);
            chara_miwa2.transform.rotation = Quaternion.Euler(new Vector3 (0, 55, 0));
            
        }
        
        // Desk 3 block, which reverts the occupant of entry 3 before miwa takes or leaves it.
        if (desk_val == 3) {
            if (desk_chara[3] == "miwa") {
                chara_miwa.SetActive ((true));
                chara_miwa2.SetActive ((false));
            } else if (desk_chara[3] == "runaru") {
                chara_runaru.SetActive ((true));
                chara_runaru2.SetActive ((false));
            } else if (desk_chara[3] == "takuto") {
                chara_takuto.SetActive ((true));
                chara_takuto2.SetActive ((false));
            } else if (desk_chara[3] == "lcium") {
                chara_lcium.SetActive ((true));
                chara_lcium2.SetActive ((false));
            } else if (desk_chara[3] == "bucyo") {
                chara_bucyo.SetActive ((true));
                chara_bucyo2.SetActive ((false));
            } else if (desk_chara[3] == "kasumi") {
                chara_kasumi.SetActive ((true));
                chara_kasumi2.SetActive ((false));
            } else if (desk_chara[3] == "minami") {
                chara_minami.SetActive ((true));
                chara_minami2.SetActive ((false));
            } else if (desk_chara[3] == "dornemex") {
                chara_dornemex.SetActive ((true));
                chara_dornemex2.SetActive ((false));
            } else if (desk_chara[3] == "homare") {
                chara_homare.SetActive ((true));
                chara_homare2.SetActive ((false));
            } else if (desk_chara[3] == "kaicyo") {
                chara_kaicyo.SetActive ((true));
                chara_kaicyo2.SetActive ((false));
            }
            if (desk_chara[1] == "miwa")            desk_chara[1] = "";
            
            if (desk_chara[2] == "miwa")            desk_chara[2] = "";
            
            if (desk_chara[0] == "miwa")            desk_chara[0] = "";
            
            if (desk_chara[4] == "miwa")            desk_chara[4] = "";
            
            if (desk_chara[5] == "miwa")            desk_chara[5] = "";
            
            if (desk_chara[6] == "miwa")            desk_chara[6] = "";
            
            if (desk_chara[7] == "miwa")            desk_chara[7] = "";
            
            if (desk_chara[8] == "miwa")            desk_chara[8] = "";
            
            if (desk_chara[9] == "miwa")            desk_chara[9] = "";
            
            // The toggle on entry 3 decides the final state: it holds "miwa" unless miwa was the
            // occupant found by the chain above.
            if (desk_chara[3] == "miwa") desk_chara[3] = ""; else desk_chara[3] = "miwa";
            // Desk 3 pose, at x -1.101 and z 12.708, one step further along the first group from
            // desk 2.
            chara_miwa2.transform.position = new Vector3 (-1.101f, -0.06f, 12.708f);
            chara_miwa2.transform.rotation = Quaternion.Euler(new Vector3 (0, 55, 0));
            
        }
        
        // Desk 4 block, the last desk to use yaw 55.
        if (desk_val == 4) {
            if (desk_chara[4] == "miwa") {
                chara_miwa.SetActive ((true));
                chara_miwa2.SetActive ((false));
            } else if (desk_chara[4] == "runaru") {
                chara_runaru.SetActive ((true));
                chara_runaru2.SetActive ((false));
            } else if (desk_chara[4] == "takuto") {
                chara_takuto.SetActive ((true));
                chara_takuto2.SetActive ((false));
            } else if (desk_chara[4] == "lcium") {
                chara_lcium.SetActive ((true));
                chara_lcium2.SetActive ((false));
            } else if (desk_chara[4] == "bucyo") {
                chara_bucyo.SetActive ((true));
                chara_bucyo2.SetActive ((false));
            } else if (desk_chara[4] == "kasumi") {
                chara_kasumi.SetActive ((true));
                chara_kasumi2.SetActive ((false));
            } else if (desk_chara[4] == "minami") {
                chara_minami.SetActive ((true));
                chara_minami2.SetActive ((false));
            } else if (desk_chara[4] == "dornemex") {
                chara_dornemex.SetActive ((true));
                chara_dornemex2.SetActive ((false));
            } else if (desk_chara[4] == "homare") {
                chara_homare.SetActive ((true));
                chara_homare2.SetActive ((false));
            } else if (desk_chara[4] == "kaicyo") {
                chara_kaicyo.SetActive ((true));
                chara_kaicyo2.SetActive ((false));
            }
            if (desk_chara[1] == "miwa")            desk_chara[1] = "";
            
            if (desk_chara[2] == "miwa")            desk_chara[2] = "";
            
            if (desk_chara[3] == "miwa")            desk_chara[3] = "";
            
            if (desk_chara[0] == "miwa")            desk_chara[0] = "";
            
            if (desk_chara[5] == "miwa")            desk_chara[5] = "";
            
            if (desk_chara[6] == "miwa")            desk_chara[6] = "";
            
            if (desk_chara[7] == "miwa")            desk_chara[7] = "";
            
            if (desk_chara[8] == "miwa")            desk_chara[8] = "";
            
            if (desk_chara[9] == "miwa")            desk_chara[9] = "";
            
            // If miwa had been at any desk from 0 to 3 or 5 to 9, that entry is now "", so after
            // this toggle miwa is listed at desk 4 alone.
            if (desk_chara[4] == "miwa") desk_chara[4] = ""; else desk_chara[4] = "miwa";
            // The first group of desks ends here, at x -0.567 and z 11.893.
            chara_miwa2.transform.position = new Vector3 (-0.567f, -0.06f, 11.893f);
            chara_miwa2.transform.rotation = Quaternion.Euler(new Vector3 (0, 55, 0));
            
        }
        
        // Desk 5 block. It starts the second group, where the branch chain and clearing are the
        // same as before and only the pose differs.
        if (desk_val == 5) {
            if (desk_chara[5] == "miwa") {
                chara_miwa.SetActive ((true));
                chara_miwa2.SetActive ((false));
            } else if (desk_chara[5] == "runaru") {
                chara_runaru.SetActive ((true));
                chara_runaru2.SetActive ((false));
            } else if (desk_chara[5] == "takuto") {
                chara_takuto.SetActive ((true));
                chara_takuto2.SetActive ((false));
            } else if (desk_chara[5] == "lcium") {
                chara_lcium.SetActive ((true));
                chara_lcium2.SetActive ((false));
            } else if (desk_chara[5] == "bucyo") {
                chara_bucyo.SetActive ((true));
                chara_bucyo2.SetActive ((false));
            } else if (desk_chara[5] == "kasumi") {
                chara_kasumi.SetActive ((true));
                chara_kasumi2.SetActive ((false));
            } else if (desk_chara[5] == "minami") {
                chara_minami.SetActive ((true));
                chara_minami2.SetActive ((false));
            } else if (desk_chara[5] == "dornemex") {
                chara_dornemex.SetActive ((true));
                chara_dornemex2.SetActive ((false));
            } else if (desk_chara[5] == "homare") {
                chara_homare.SetActive ((true));
                chara_homare2.SetActive ((false));
            } else if (desk_chara[5] == "kaicyo") {
                chara_kaicyo.SetActive ((true));
                chara_kaicyo2.SetActive ((false));
            }
            if (desk_chara[1] == "miwa")            desk_chara[1] = "";
            
            if (desk_chara[2] == "miwa")            desk_chara[2] = "";
            
            if (desk_chara[3] == "miwa")            desk_chara[3] = "";
            
            if (desk_chara[4] == "miwa")            desk_chara[4] = "";
            
            if (desk_chara[0] == "miwa")            desk_chara[0] = "";
            
            if (desk_chara[6] == "miwa")            desk_chara[6] = "";
            
            if (desk_chara[7] == "miwa")            desk_chara[7] = "";
            
            if (desk_chara[8] == "miwa")            desk_chara[8] = "";
            
            if (desk_chara[9] == "miwa")            desk_chara[9] = "";
            
            // If desk 5's occupant was another character, that name is overwritten here. That
            // character is then recorded at no desk, and their first object was already shown
            // again above.
            if (desk_chara[5] == "miwa") desk_chara[5] = ""; else desk_chara[5] = "miwa";
            // The second group runs from desk 5 at (0.947, 17.566) to desk 9 at (3.14, 14.51).
            // With each desk, x grows by 0.49 to 0.59 and z falls by 0.74 to 0.79.
            chara_miwa2.transform.position = new Vector3 (0.947f, -0.06f, 17.566f);
            // Yaw -135 is used for desks 5 to 9, 180 degrees from the 55 used for desks 0 to 4.
            chara_miwa2.transform.rotation = Quaternion.Euler(new Vector3 (0, -135, 0));
            
        }
        
        // Desk 6 block, which reverts the occupant of entry 6.
        if (desk_val == 6) {
            if (desk_chara[6] == "miwa") {
                chara_miwa.SetActive ((true));
                chara_miwa2.SetActive ((false));
            } else if (desk_chara[6] == "runaru") {
                chara_runaru.SetActive ((true));
                chara_runaru2.SetActive ((false));
            } else if (desk_chara[6] == "takuto") {
                chara_takuto.SetActive ((true));
                chara_takuto2.SetActive ((false));
            } else if (desk_chara[6] == "lcium") {
                chara_lcium.SetActive ((true));
                chara_lcium2.SetActive ((false));
            } else if (desk_chara[6] == "bucyo") {
                chara_bucyo.SetActive ((true));
                chara_bucyo2.SetActive ((false));
            } else if (desk_chara[6] == "kasumi") {
                chara_kasumi.SetActive ((true));
                chara_kasumi2.SetActive ((false));
            } else if (desk_chara[6] == "minami") {
                chara_minami.SetActive ((true));
                chara_minami2.SetActive ((false));
            } else if (desk_chara[6] == "dornemex") {
                chara_dornemex.SetActive ((true));
                chara_dornemex2.SetActive ((false));
            } else if (desk_chara[6] == "homare") {
                chara_homare.SetActive ((true));
                chara_homare2.SetActive ((false));
            } else if (desk_chara[6] == "kaicyo") {
                chara_kaicyo.SetActive ((true));
                chara_kaicyo2.SetActive ((false));
            }
            if (desk_chara[1] == "miwa")            desk_chara[1] = "";
            
            if (desk_chara[2] == "miwa")            desk_chara[2] = "";
            
            if (desk_chara[3] == "miwa")            desk_chara[3] = "";
            
            if (desk_chara[4] == "miwa")            desk_chara[4] = "";
            
            if (desk_chara[5] == "miwa")            desk_chara[5] = "";
            
            if (desk_chara[0] == "miwa")            desk_chara[0] = "";
            
            if (desk_chara[7] == "miwa")            desk_chara[7] = "";
            
            if (desk_chara[8] == "miwa")            desk_chara[8] = "";
            
            if (desk_chara[9] == "miwa")            desk_chara[9] = "";
            
            // Entry 6 becomes "" only when miwa was already there; any other value, including "",
            // becomes "miwa".
            if (desk_chara[6] == "miwa") desk_chara[6] = ""; else desk_chara[6] = "miwa";
            // Desk 6 pose, at x 1.54 and z 16.8.
            chara_miwa2.transform.position = new Vector3 (1.54f, -0.06f, 16.8f);
            chara_miwa2.transform.rotation = Quaternion.Euler(new Vector3 (0, -135, 0));
            
        }
        
        // Desk 7 block, which reverts the occupant of entry 7.
        if (desk_val == 7) {
            if (desk_chara[7] == "miwa") {
                chara_miwa.SetActive ((true));
                chara_miwa2.SetActive ((false));
            } else if (desk_chara[7] == "runaru") {
                chara_runaru.SetActive ((true));
                chara_runaru2.SetActive ((false));
            } else if (desk_chara[7] == "takuto") {
                chara_takuto.SetActive ((true));
                chara_takuto2.SetActive ((false));
            } else if (desk_chara[7] == "lcium") {
                chara_lcium.SetActive ((true));
                chara_lcium2.SetActive ((false));
            } else if (desk_chara[7] == "bucyo") {
                chara_bucyo.SetActive ((true));
                chara_bucyo2.SetActive ((false));
            } else if (desk_chara[7] == "kasumi") {
                chara_kasumi.SetActive ((true));
                chara_kasumi2.SetActive ((false));
            } else if (desk_chara[7] == "minami") {
                chara_minami.SetActive ((true));
                chara_minami2.SetActive ((false));
            } else if (desk_chara[7] == "dornemex") {
                chara_dornemex.SetActive ((true));
                chara_dornemex2.SetActive ((false));
            } else if (desk_chara[7] == "homare") {
                chara_homare.SetActive ((true));
                chara_homare2.SetActive ((false));
            } else if (desk_chara[7] == "kaicyo") {
                chara_kaicyo.SetActive ((true));
                chara_kaicyo2.SetActive ((false));
            }
            if (desk_chara[1] == "miwa")            desk_chara[1] = "";
            
            if (desk_chara[2] == "miwa")            desk_chara[2] = "";
            
            if (desk_chara[3] == "miwa")            desk_chara[3] = "";
            
            if (desk_chara[4] == "miwa")            desk_chara[4] = "";
            
            if (desk_chara[5] == "miwa")            desk_chara[5] = "";
            
            if (desk_chara[6] == "miwa")            desk_chara[6] = "";
            
            if (desk_chara[0] == "miwa")            desk_chara[0] = "";
            
            if (desk_chara[8] == "miwa")            desk_chara[8] = "";
            
            if (desk_chara[9] == "miwa")            desk_chara[9] = "";
            
            // The toggle on entry 7 follows the clearing, which skipped entry 7 so its old value
            // could still be tested here.
            if (desk_chara[7] == "miwa") desk_chara[7] = ""; else desk_chara[7] = "miwa";
            // Desk 7 pose, at x 2.03 and z 16.014.
            chara_miwa2.transform.position = new Vector3 (2.03f, -0.06f, 16.014f);
            chara_miwa2.transform.rotation = Quaternion.Euler(new Vector3 (0, -135, 0));
            
        }
        
        // Desk 8 block, which reverts the occupant of entry 8.
        if (desk_val == 8) {
            if (desk_chara[8] == "miwa") {
                chara_miwa.SetActive ((true));
                chara_miwa2.SetActive ((false));
            } else if (desk_chara[8] == "runaru") {
                chara_runaru.SetActive ((true));
                chara_runaru2.SetActive ((false));
            } else if (desk_chara[8] == "takuto") {
                chara_takuto.SetActive ((true));
                chara_takuto2.SetActive ((false));
            } else if (desk_chara[8] == "lcium") {
                chara_lcium.SetActive ((true));
                chara_lcium2.SetActive ((false));
            } else if (desk_chara[8] == "bucyo") {
                chara_bucyo.SetActive ((true));
                chara_bucyo2.SetActive ((false));
            } else if (desk_chara[8] == "kasumi") {
                chara_kasumi.SetActive ((true));
                chara_kasumi2.SetActive ((false));
            } else if (desk_chara[8] == "minami") {
                chara_minami.SetActive ((true));
                chara_minami2.SetActive ((false));
            } else if (desk_chara[8] == "dornemex") {
                chara_dornemex.SetActive ((true));
                chara_dornemex2.SetActive ((false));
            } else if (desk_chara[8] == "homare") {
                chara_homare.SetActive ((true));
                chara_homare2.SetActive ((false));
            } else if (desk_chara[8] == "kaicyo") {
                chara_kaicyo.SetActive ((true));
                chara_kaicyo2.SetActive ((false));
            }
            if (desk_chara[1] == "miwa")            desk_chara[1] = "";
            
            if (desk_chara[2] == "miwa")            desk_chara[2] = "";
            
            if (desk_chara[3] == "miwa")            desk_chara[3] = "";
            
            if (desk_chara[4] == "miwa")            desk_chara[4] = "";
            
            if (desk_chara[5] == "miwa")            desk_chara[5] = "";
            
            if (desk_chara[6] == "miwa")            desk_chara[6] = "";
            
            if (desk_chara[7] == "miwa")            desk_chara[7] = "";
            
            if (desk_chara[0] == "miwa")            desk_chara[0] = "";
            
            if (desk_chara[9] == "miwa")            desk_chara[9] = "";
            
            // After this toggle, "miwa" appears at most in entry 8 among entries 0 to 9.
            if (desk_chara[8] == "miwa") desk_chara[8] = ""; else desk_chara[8] = "miwa";
            // Desk 8 pose, at x 2.592 and z 15.246.
            chara_miwa2.transform.position = new Vector3 (2.592f, -0.06f, 15.246f);
            chara_miwa2.transform.rotation = Quaternion.Euler(new Vector3 (0, -135, 0));
            
        }
        
        // Last desk block. A desk_val above 9 or below 0 matches none of these blocks.
        if (desk_val == 9) {
            if (desk_chara[9] == "miwa") {
                chara_miwa.SetActive ((true));
                chara_miwa2.SetActive ((false));
            } else if (desk_chara[9] == "runaru") {
                chara_runaru.SetActive ((true));
                chara_runaru2.SetActive ((false));
            } else if (desk_chara[9] == "takuto") {
                chara_takuto.SetActive ((true));
                chara_takuto2.SetActive ((false));
            } else if (desk_chara[9] == "lcium") {
                chara_lcium.SetActive ((true));
                chara_lcium2.SetActive ((false));
            } else if (desk_chara[9] == "bucyo") {
                chara_bucyo.SetActive ((true));
                chara_bucyo2.SetActive ((false));
            } else if (desk_chara[9] == "kasumi") {
                chara_kasumi.SetActive ((true));
                chara_kasumi2.SetActive ((false));
            } else if (desk_chara[9] == "minami") {
                chara_minami.SetActive ((true));
                chara_minami2.SetActive ((false));
            } else if (desk_chara[9] == "dornemex") {
                chara_dornemex.SetActive ((true));
                chara_dornemex2.SetActive ((false));
            } else if (desk_chara[9] == "homare") {
                chara_homare.SetActive ((true));
                chara_homare2.SetActive ((false));
            } else if (desk_chara[9] == "kaicyo") {
                chara_kaicyo.SetActive ((true));
                chara_kaicyo2.SetActive ((false));
            }
            if (desk_chara[1] == "miwa")            desk_chara[1] = "";
            
            if (desk_chara[2] == "miwa")            desk_chara[2] = "";
            
            if (desk_chara[3] == "miwa")            desk_chara[3] = "";
            
            if (desk_chara[4] == "miwa")            desk_chara[4] = "";
            
            if (desk_chara[5] == "miwa")            desk_chara[5] = "";
            
            if (desk_chara[6] == "miwa")            desk_chara[6] = "";
            
            if (desk_chara[7] == "miwa")            desk_chara[7] = "";
            
            if (desk_chara[8] == "miwa")            desk_chara[8] = "";
            
            // Entry 0 is cleared last here, so entries 0 to 8 are all cleared before entry 9 is
            // toggled.
            if (desk_chara[0] == "miwa")            desk_chara[0] = "";
            
            // The toggle on entry 9 works the same way as at the other desks: "miwa" if she was
            // elsewhere or absent, "" if she was already here.
            if (desk_chara[9] == "miwa") desk_chara[9] = ""; else desk_chara[9] = "miwa";
            // Desk 9 pose, the far end of the second group, at x 3.14 and z 14.51.
            chara_miwa2.transform.position = new Vector3 (3.14f, -0.06f, 14.51f);
            chara_miwa2.transform.rotation = Quaternion.Euler(new Vector3 (0, -135, 0));
            
        }
        
        // Plays the same tween backwards. It runs in the same frame as every switch above, after
        // all of them are done.
        ef2.Play(false);
        
        // fadein stays active during this 0.5-second wait while the reverse tween plays, and is
        // turned off only afterwards.
        yield return new WaitForSeconds (0.5f);

        fadein.SetActive ((false));
        
        // cicon and flame are turned on and flame04 off whichever desk was chosen, even when
        // desk_val matched no block.
        cicon.SetActive ((true));
        
        flame.SetActive ((true));
        
        flame04.SetActive ((false));
        
        // SpeakFalse runs before the flag is restored, so it happens while js.gameflag[10] is
        // still false.
        SpeakFalse ();
        
        // Set last, so the flag is true only once every object and every desk entry above is in
        // its final state.
        js.gameflag[10] = true;

        yield break;
    }
}
