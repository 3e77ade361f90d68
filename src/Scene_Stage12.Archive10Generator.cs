/*
 * Runs a timed scene sequence that plays the fadein tween forward, seats the second homare object
 * at the desk chosen by desk_val, then reverses the tween and re-enables the icon and frame
 * objects. MoveNext is a state machine over _state. The entry path starts music and waits 0.7 s,
 * state 2 rearranges the desk and waits 0.5 s, state 3 restores the interface and sets
 * gameflag[10], and state 1 ends the sequence. The scene's desk_chara array records which name
 * sits at each seat, and this code reads and rewrites it.
 */
using UnityEngine;

using System;

using System.Collections;

using Boo.Lang;

public partial class Scene_Stage12: MonoBehaviour {
  internal sealed partial class Archive10Generator: Boo.Lang.GenericGenerator < WaitForSeconds > {
    public override System.Collections.Generic.IEnumerator < WaitForSeconds > GetEnumerator() => 
      new Scene_Stage12.Archive10Generator.DeskSeatEnumerator(alk);
    [Serializable]
    internal sealed class DeskSeatEnumerator: Boo.Lang.GenericGeneratorEnumerator < WaitForSeconds >, 
    System.Collections.IEnumerator {
      /// <summary>
      /// Ten world positions indexed by seat number, matching the indices of desk_chara and the 0–9
      /// range of desk_val. Seats 0–4 and 5–9 form two lines.
      /// </summary>
      private static readonly Vector3[] SeatPositions = new Vector3[] {
        new Vector3(-2.883f, -0.08f, 15.005f),
        new Vector3(-2.292f, -0.08f, 14.201f),
        new Vector3(-1.751f, -0.08f, 13.381f),
        new Vector3(-1.181f, -0.08f, 12.652f),
        new Vector3(-0.623f, -0.08f, 11.854f),
        new Vector3(0.947f, -0.08f, 17.566f),
        new Vector3(1.54f, -0.08f, 16.8f),
        new Vector3(2.03f, -0.08f, 16.014f),
        new Vector3(2.592f, -0.08f, 15.246f),
        new Vector3(3.14f, -0.08f, 14.51f)
      };
      
      internal Scene_Stage12 scene;
      
      public DeskSeatEnumerator(Scene_Stage12 self_) {
        scene = self_;
      }
      
      public override bool MoveNext() {
        // States 2 and 3 resume after each wait and state 1 marks completion. Any other value, as
        // on the first call, falls through to the setup below the switch.
        switch (_state) {
        case 1:
          return false;
        case 2:
          scene.chara_homare.SetActive(false);
          scene.chara_homare2.SetActive(true);
          // Only the seat equal to desk_val is handled. If desk_val is outside 0–9, nothing here
          // runs, and only the homare object swap above and the fades happen.
          for (int seat = 0; seat < SeatPositions.Length; seat++) {
            if (scene.desk_val != seat) {
              continue;
            }
            
            // The seat's current occupant gets its first object shown and its second hidden. For
            // homare this undoes the swap made just above.
            ShowIfSeated(seat, "homare", scene.chara_homare, scene.chara_homare2);
            ShowIfSeated(seat, "runaru", scene.chara_runaru, scene.chara_runaru2);
            ShowIfSeated(seat, "dornemex", scene.chara_dornemex, scene.chara_dornemex2);
            ShowIfSeated(seat, "lcium", scene.chara_lcium, scene.chara_lcium2);
            ShowIfSeated(seat, "bucyo", scene.chara_bucyo, scene.chara_bucyo2);
            ShowIfSeated(seat, "kasumi", scene.chara_kasumi, scene.chara_kasumi2);
            ShowIfSeated(seat, "minami", scene.chara_minami, scene.chara_minami2);
            ShowIfSeated(seat, "miwa", scene.chara_miwa, scene.chara_miwa2);
            ShowIfSeated(seat, "takuto", scene.chara_takuto, scene.chara_takuto2);
            ShowIfSeated(seat, "kaicyo", scene.chara_kaicyo, scene.chara_kaicyo2);
            
            // Homare holds at most one seat, so any other seat recorded as homare is cleared.
            for (int other = 0; other < SeatPositions.Length; other++) {
              if (other != seat && scene.desk_chara[other] == "homare") {
                scene.desk_chara[other] = string.Empty;
              }
            }
            
            // Picking the seat homare already holds empties it, and otherwise homare takes it.
            // Example: with desk_val 6 and desk_chara[6] "miwa", chara_miwa is shown, chara_miwa2
            // is hidden and seat 6 becomes "homare".
            if (scene.desk_chara[seat] == "homare") {
              scene.desk_chara[seat] = string.Empty;
            } else {
              scene.desk_chara[seat] = "homare";
            }
            
            scene.chara_homare2.transform.position = SeatPositions[seat];
            // Seats 0–4 turn to 55 degrees about the vertical axis and seats 5–9 to -135, 180
            // degrees apart.
            scene.chara_homare2.transform.rotation = Quaternion.Euler(new Vector3(0, seat < 5 ? 55 : -135, 0));
          }
          
          scene.ef2.Play(false);
          return Yield(3, new WaitForSeconds(0.5f));
        case 3:
          scene.fadein.SetActive(false);
          scene.cicon.SetActive(true);
          scene.flame.SetActive(true);
          scene.flame04.SetActive(false);
          scene.SpeakFalse();
          scene.js.gameflag[10] = true;
          // Records state 1, so a later MoveNext returns false.
          YieldDefault(1);
          return false;
        }
        
        scene.js.gameflag[10] = false;
        scene.BGMplay(32);
        scene.chara_sel.SetActive(false);
        // ef2 is cached here so state 2 can play the same tween backward.
        scene.ef2 = (TweenAlpha)scene.fadein.GetComponent(typeof(TweenAlpha));
        scene.ef2.Play(true);
        scene.fadein.SetActive(true);
        return Yield(2, new WaitForSeconds(0.7f));
      }
      
      /// <summary>
      /// Changes both objects only when name is the recorded occupant of seat, and otherwise leaves
      /// them untouched.
      /// </summary>
      private void ShowIfSeated(int seat, string name, GameObject shown, GameObject hidden) {
        if (scene.desk_chara[seat] == name) {
          shown.SetActive(true);
          hidden.SetActive(false);
        }
      }
    }
  }
  
  [Serializable]
  internal sealed partial class hs: Boo.Lang.GenericGenerator < WaitForSeconds > {
    internal Scene_Stage12 alm;
    
    public hs(Scene_Stage12 self_) {
      alm = self_;
    }
    
    /// <summary>
    /// Each enumeration creates a new ht bound to the scene stored in alm.
    /// </summary>
    public override System.Collections.Generic.IEnumerator < WaitForSeconds > GetEnumerator() => 
      new Scene_Stage12.hs.ht(alm);
    [Serializable]
    internal sealed partial class ht: Boo.Lang.GenericGeneratorEnumerator < WaitForSeconds >, 
    System.Collections.IEnumerator {
      internal Scene_Stage12 aln;
      
      public ht(Scene_Stage12 self_) {
        aln = self_;
      }
    }
  }
}
