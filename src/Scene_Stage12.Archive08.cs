/*
 * Seats or unseats chara_minami at one of ten desks behind a fade overlay. The coroutine fades in
 * and picks the slot of the shared desk_chara array given by desk_val. It turns that slot's
 * current occupant back to its plain object, then either clears the slot or writes "minami" into
 * it. Only one seated object, chara_minami2, exists, so "minami" is first cleared from every other
 * slot before that object is moved to the chosen desk. After the fade reverses, the interface
 * objects are restored and js.gameflag[10], held false for the whole run, is set back to true.
 */
using UnityEngine; using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour
{
#region "機能"

/// <summary>
/// Runs as a Unity coroutine, so each yield suspends it across frames and the field changes below
/// happen in stages. Every desk branch reads desk_chara[0] through desk_chara[9], so desk_chara
/// needs at least ten entries or an IndexOutOfRangeException stops the coroutine. The branches are
/// separate ifs, but desk_val is not changed inside them, so at most one of them runs.
/// </summary>
public IEnumerator Archive08()
    {
        // Stays false from here until the last line, which makes it a busy marker for the whole
        // sequence. If the coroutine is stopped before finishing, for example by StopCoroutine or
        // by disabling the object, it is never set back to true.
        js.gameflag[10] = false;
        BGMplay(32);
        chara_sel.SetActive(false);
        // Stores the fade tween in the ef2 field so that the same instance can be reversed after
        // the desk change. If fadein has no TweenAlpha, the cast yields null and the next line
        // throws.
        ef2=(TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));                        //TweenAlphaをセットする。
        // Play(true) runs the alpha tween forward. The reverse call, Play(false), comes near the
        // end.
        ef2.Play(true);
        fadein.SetActive(true);
      // The desk swaps below only run after this 0.7 second pause, so they take place while the
      // fade overlay has been running.
      yield return new WaitForSeconds(0.7f);
        
      // Default outcome is minami seated: the plain object is hidden and the seated object is
      // shown. The branch that matches "minami" in the chosen slot undoes this. If desk_val is
      // outside 0 to 9, no branch runs, desk_chara is left unchanged and chara_minami2 stays
      // active at whatever transform it last had.
      chara_minami.SetActive(false);
      chara_minami2.SetActive(true);
      

      // Desk 0. Every desk block has the same three steps. First, the name in the chosen slot
      // decides which character's plain object is activated and which seated "2" object is
      // deactivated. Second, "minami" is cleared from the other nine slots. Third, the slot is
      // toggled between "minami" and empty, and chara_minami2 is placed at this desk.
      if(desk_val==0){
          // Minami already sits here, so this reverses the default swap from above: chara_minami
          // is visible again and chara_minami2 is hidden, which turns the toggle below into an
          // unseat.
          if(desk_chara[0]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
           }
          // Any other occupant is stood up: its plain object is shown and its seated object
          // hidden. The toggle below then overwrites the slot with "minami", so desk_chara no
          // longer records where that character was. An empty slot or an unlisted name matches
          // none of these checks, so only minami is seated.
          if(desk_chara[0]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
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
          if(desk_chara[0]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
          }
          if(desk_chara[0]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
          }
          if(desk_chara[0]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
          }
          if(desk_chara[0]=="kaicyo"){
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
          }
          
            // Removes minami from any other desk. Example: desk_chara[3]=="minami" and
            // desk_val==0, so slot 3 becomes empty, and moving chara_minami2 below takes her from
            // desk 3 to desk 0. Without this, two slots could name minami while only one seated
            // object exists.
            if(desk_chara[1]=="minami"){desk_chara[1]=string.Empty;}
            if(desk_chara[2]=="minami"){desk_chara[2]=string.Empty;}
            if(desk_chara[3]=="minami"){desk_chara[3]=string.Empty;}
            if(desk_chara[4]=="minami"){desk_chara[4]=string.Empty;}
            if(desk_chara[5]=="minami"){desk_chara[5]=string.Empty;}
            if(desk_chara[6]=="minami"){desk_chara[6]=string.Empty;}
            if(desk_chara[7]=="minami"){desk_chara[7]=string.Empty;}
            if(desk_chara[8]=="minami"){desk_chara[8]=string.Empty;}
            if(desk_chara[9]=="minami"){desk_chara[9]=string.Empty;}
      
          // The toggle. For example, if slot 0 is "runaru", it becomes "minami" and minami is
          // seated. If slot 0 is already "minami", it becomes empty and chara_minami stands again.
          if(desk_chara[0]=="minami"){desk_chara[0]=string.Empty;}else{desk_chara[0]="minami";}
         // Desk 0 spot. Desks 0 to 4 share height -0.06 and a 55 degree yaw, with x rising and z
         // falling from desk to desk. In the unseat case chara_minami2 is inactive, so this move
         // is not seen.
         chara_minami2.transform.position=new Vector3(-2.826f,-0.06f,15.045f);
         chara_minami2.transform.rotation=Quaternion.Euler(new Vector3(0,55,0));
      
      }
      // Desk 1. Same three steps as desk 0, acting on slot 1.
      if(desk_val==1){
          // Minami already at desk 1, so the default swap is reversed and the toggle below unseats
          // her.
          if(desk_chara[1]=="minami"){
            chara_minami.SetActive(true);
            chara_minami2.SetActive(false);
            }
          // Shows the plain object of the character named in slot 1 and hides its seated object.
          // The name is lost from desk_chara when the toggle writes "minami" into the slot.
          if(desk_chara[1]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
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
          if(desk_chara[1]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
          }
          if(desk_chara[1]=="miwa"){
                chara_miwa.SetActive(true);   
                chara_miwa2.SetActive(false);  
          }
          if(desk_chara[1]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
          }
          if(desk_chara[1]=="kaicyo"){
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
          }
   
            // Clears "minami" from every slot except 1. Each check is independent of the others,
            // so their order has no effect.
            if(desk_chara[0]=="minami"){desk_chara[0]=string.Empty;}
            if(desk_chara[2]=="minami"){desk_chara[2]=string.Empty;}
            if(desk_chara[3]=="minami"){desk_chara[3]=string.Empty;}
            if(desk_chara[4]=="minami"){desk_chara[4]=string.Empty;}
            if(desk_chara[5]=="minami"){desk_chara[5]=string.Empty;}
            if(desk_chara[6]=="minami"){desk_chara[6]=string.Empty;}
            if(desk_chara[7]=="minami"){desk_chara[7]=string.Empty;}
            if(desk_chara[8]=="minami"){desk_chara[8]=string.Empty;}
            if(desk_chara[9]=="minami"){desk_chara[9]=string.Empty;}

      // Example: slot 1 empty, so it becomes "minami" and minami is seated at desk 1.
      if(desk_chara[1]=="minami"){desk_chara[1]=string.Empty;}else{desk_chara[1]="minami";}
           
           // Desk 1 spot, about 0.6 further in x and 0.8 lower in z than desk 0 (-2.826,15.045 to
           // -2.22,14.252), with the same 55 degree yaw.
           chara_minami2.transform.position=new Vector3(-2.22f,-0.06f,14.252f);
           chara_minami2.transform.rotation=Quaternion.Euler(new Vector3(0,55,0));
      }
      // Desk 2, slot 2, with the same three steps.
      if(desk_val==2){
              // Reverses the default swap when minami is already seated at desk 2.
              if(desk_chara[2]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
                }
              // Occupant of slot 2 returns to its plain object before the slot is overwritten with
              // "minami".
              if(desk_chara[2]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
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
              if(desk_chara[2]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
              }
              if(desk_chara[2]=="miwa"){
                chara_miwa.SetActive(true);  
                chara_miwa2.SetActive(false);         
              }
              if(desk_chara[2]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
              }
              if(desk_chara[2]=="kaicyo"){
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
              }
            // Every slot except 2 loses "minami", so after the toggle "minami" appears in at most
            // slot 2.
            if(desk_chara[1]=="minami"){desk_chara[1]=string.Empty;}
            if(desk_chara[0]=="minami"){desk_chara[0]=string.Empty;}
            if(desk_chara[3]=="minami"){desk_chara[3]=string.Empty;}
            if(desk_chara[4]=="minami"){desk_chara[4]=string.Empty;}
            if(desk_chara[5]=="minami"){desk_chara[5]=string.Empty;}
            if(desk_chara[6]=="minami"){desk_chara[6]=string.Empty;}
            if(desk_chara[7]=="minami"){desk_chara[7]=string.Empty;}
            if(desk_chara[8]=="minami"){desk_chara[8]=string.Empty;}
            if(desk_chara[9]=="minami"){desk_chara[9]=string.Empty;}
      
      // Toggles slot 2 between "minami" and empty.
      if(desk_chara[2]=="minami"){desk_chara[2]=string.Empty;}else{desk_chara[2]="minami";}
          
          // Desk 2 spot, continuing the same row step in x and z with yaw 55.
          chara_minami2.transform.position=new Vector3(-1.675f,-0.06f,13.434f);
          chara_minami2.transform.rotation=Quaternion.Euler(new Vector3(0,55,0));
      }
      // Desk 3, slot 3, with the same three steps.
      if(desk_val==3){
              // Minami already at desk 3, so she is shown standing and her seated object is
              // hidden.
              if(desk_chara[3]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
                }
              // Occupant of slot 3 is stood up, and its name is overwritten by the toggle below.
              if(desk_chara[3]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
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
              if(desk_chara[3]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
              }
              if(desk_chara[3]=="miwa"){
                chara_miwa.SetActive(true);          
                chara_miwa2.SetActive(false);    
              }
              if(desk_chara[3]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
              }
              if(desk_chara[3]=="kaicyo"){
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
              }
            // Clears "minami" from all slots but 3. Example: minami at desk 7, so slot 7 is
            // emptied and chara_minami2 moves here from there.
            if(desk_chara[1]=="minami"){desk_chara[1]=string.Empty;}
            if(desk_chara[2]=="minami"){desk_chara[2]=string.Empty;}
            if(desk_chara[0]=="minami"){desk_chara[0]=string.Empty;}
            if(desk_chara[4]=="minami"){desk_chara[4]=string.Empty;}
            if(desk_chara[5]=="minami"){desk_chara[5]=string.Empty;}
            if(desk_chara[6]=="minami"){desk_chara[6]=string.Empty;}
            if(desk_chara[7]=="minami"){desk_chara[7]=string.Empty;}
            if(desk_chara[8]=="minami"){desk_chara[8]=string.Empty;}
            if(desk_chara[9]=="minami"){desk_chara[9]=string.Empty;}
      
      // Toggles slot 3 between "minami" and empty.
      if(desk_chara[3]=="minami"){desk_chara[3]=string.Empty;}else{desk_chara[3]="minami";}
      
          // Desk 3 spot, same row and 55 degree yaw.
          chara_minami2.transform.position=new Vector3(-1.101f,-0.06f,12.708f);
          chara_minami2.transform.rotation=Quaternion.Euler(new Vector3(0,55,0));
      }
      // Desk 4, the last desk of the first row, acting on slot 4.
      if(desk_val==4){
          // Minami already at desk 4, so the default swap is undone.
          if(desk_chara[4]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
          // Stands up whichever character slot 4 names. Only these ten names are recognised.
          if(desk_chara[4]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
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
          if(desk_chara[4]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
          }
          if(desk_chara[4]=="miwa"){
                chara_miwa.SetActive(true); 
                chara_miwa2.SetActive(false);         
          }
          if(desk_chara[4]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
          }
          if(desk_chara[4]=="kaicyo"){
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
          }
          // Clears "minami" from every slot except 4.
          if(desk_chara[1]=="minami"){desk_chara[1]=string.Empty;}
          if(desk_chara[2]=="minami"){desk_chara[2]=string.Empty;}
          if(desk_chara[3]=="minami"){desk_chara[3]=string.Empty;}
          if(desk_chara[0]=="minami"){desk_chara[0]=string.Empty;}
          if(desk_chara[5]=="minami"){desk_chara[5]=string.Empty;}
          if(desk_chara[6]=="minami"){desk_chara[6]=string.Empty;}
          if(desk_chara[7]=="minami"){desk_chara[7]=string.Empty;}
          if(desk_chara[8]=="minami"){desk_chara[8]=string.Empty;}
          if(desk_chara[9]=="minami"){desk_chara[9]=string.Empty;}
      
      // Toggles slot 4 between "minami" and empty.
      if(desk_chara[4]=="minami"){desk_chara[4]=string.Empty;}else{desk_chara[4]="minami";}

      // Desk 4 spot, the end of the 55 degree row at x -0.567, z 11.893.
      chara_minami2.transform.position=new Vector3(-0.567f,-0.06f,11.893f);
      chara_minami2.transform.rotation=Quaternion.Euler(new Vector3(0,55,0));
      }
      // Desk 5 starts the second row, acting on slot 5 with the same three steps.
      if(desk_val==5){
         // Minami already at desk 5, so the default swap is reversed and she is unseated.
         if(desk_chara[5]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
          // Occupant of slot 5 is stood up before the toggle overwrites its name.
          if(desk_chara[5]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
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
          if(desk_chara[5]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
          }
          if(desk_chara[5]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
          }
          if(desk_chara[5]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
          }
          if(desk_chara[5]=="kaicyo"){
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
          }
            // Clears "minami" from every slot except 5.
            if(desk_chara[1]=="minami"){desk_chara[1]=string.Empty;}
            if(desk_chara[2]=="minami"){desk_chara[2]=string.Empty;}
            if(desk_chara[3]=="minami"){desk_chara[3]=string.Empty;}
            if(desk_chara[4]=="minami"){desk_chara[4]=string.Empty;}
            if(desk_chara[0]=="minami"){desk_chara[0]=string.Empty;}
            if(desk_chara[6]=="minami"){desk_chara[6]=string.Empty;}
            if(desk_chara[7]=="minami"){desk_chara[7]=string.Empty;}
            if(desk_chara[8]=="minami"){desk_chara[8]=string.Empty;}
            if(desk_chara[9]=="minami"){desk_chara[9]=string.Empty;}
      
      // Toggles slot 5 between "minami" and empty.
      if(desk_chara[5]=="minami"){desk_chara[5]=string.Empty;}else{desk_chara[5]="minami";}
      // Desks 5 to 9 use yaw -135, which is 180 degrees from the first row's 55, so seated
      // characters here face the other way. Along this row x rises and z falls from desk to desk.
      chara_minami2.transform.position=new Vector3(0.947f,-0.06f,17.566f);
      chara_minami2.transform.rotation=Quaternion.Euler(new Vector3(0,-135,0));
      }
      
      
      // Desk 6, slot 6, with the same three steps.
      if(desk_val==6){
          // Minami already at desk 6, so she is shown standing and not seated.
          if(desk_chara[6]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
          }
            // Stands up the character named in slot 6 by showing its plain object and hiding its
            // seated object.
            if(desk_chara[6]=="runaru"){
                chara_runaru.SetActive(true);    
                chara_runaru2.SetActive(false);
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
            if(desk_chara[6]=="dornemex"){
                chara_dornemex.SetActive(true);     
                chara_dornemex2.SetActive(false);
            }
            if(desk_chara[6]=="miwa"){
                chara_miwa.SetActive(true); 
                chara_miwa2.SetActive(false);         
            }
            if(desk_chara[6]=="homare"){
                chara_homare.SetActive(true);  
                chara_homare2.SetActive(false);
            }         
            if(desk_chara[6]=="kaicyo"){
                chara_kaicyo.SetActive(true);  
                chara_kaicyo2.SetActive(false);
            }
            // Clears "minami" from every slot except 6.
            if(desk_chara[1]=="minami"){desk_chara[1]=string.Empty;}
            if(desk_chara[2]=="minami"){desk_chara[2]=string.Empty;}
            if(desk_chara[3]=="minami"){desk_chara[3]=string.Empty;}
            if(desk_chara[4]=="minami"){desk_chara[4]=string.Empty;}
            if(desk_chara[5]=="minami"){desk_chara[5]=string.Empty;}
            if(desk_chara[0]=="minami"){desk_chara[0]=string.Empty;}
            if(desk_chara[7]=="minami"){desk_chara[7]=string.Empty;}
            if(desk_chara[8]=="minami"){desk_chara[8]=string.Empty;}
            if(desk_chara[9]=="minami"){desk_chara[9]=string.Empty;}
      
             // Toggles slot 6 between "minami" and empty.
             if(desk_chara[6]=="minami"){desk_chara[6]=string.Empty;}else{desk_chara[6]="minami";}
      
      // Desk 6 spot in the second row, yaw -135.
      chara_minami2.transform.position=new Vector3(1.54f,-0.06f,16.8f);
      chara_minami2.transform.rotation=Quaternion.Euler(new Vector3(0,-135,0));
      }
      // Desk 7, slot 7, with the same three steps.
      if(desk_val==7){
          // Minami already at desk 7, so the default swap is reversed.
          if(desk_chara[7]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
          // Occupant of slot 7 is stood up before its name is replaced.
          if(desk_chara[7]=="runaru"){
             chara_runaru.SetActive(true);       
             chara_runaru2.SetActive(false);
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
          if(desk_chara[7]=="dornemex"){
                chara_dornemex.SetActive(true);     
                chara_dornemex2.SetActive(false);
          }
          if(desk_chara[7]=="miwa"){
                chara_miwa.SetActive(true);  
                chara_miwa2.SetActive(false);        
          }
          if(desk_chara[7]=="homare"){
                chara_homare.SetActive(true);  
                chara_homare2.SetActive(false);
          }
          if(desk_chara[7]=="kaicyo"){
                chara_kaicyo.SetActive(true);  
                chara_kaicyo2.SetActive(false);
          }
            // Clears "minami" from every slot except 7.
            if(desk_chara[1]=="minami"){desk_chara[1]=string.Empty;}
            if(desk_chara[2]=="minami"){desk_chara[2]=string.Empty;}
            if(desk_chara[3]=="minami"){desk_chara[3]=string.Empty;}
            if(desk_chara[4]=="minami"){desk_chara[4]=string.Empty;}
            if(desk_chara[5]=="minami"){desk_chara[5]=string.Empty;}
            if(desk_chara[6]=="minami"){desk_chara[6]=string.Empty;}
            if(desk_chara[0]=="minami"){desk_chara[0]=string.Empty;}
            if(desk_chara[8]=="minami"){desk_chara[8]=string.Empty;}
            if(desk_chara[9]=="minami"){desk_chara[9]=string.Empty;}
      
            // Toggles slot 7 between "minami" and empty.
            if(desk_chara[7]=="minami"){desk_chara[7]=string.Empty;}else{desk_chara[7]="minami";}
      
      // Desk 7 spot in the second row, yaw -135.
      chara_minami2.transform.position=new Vector3(2.03f,-0.06f,16.014f);
      chara_minami2.transform.rotation=Quaternion.Euler(new Vector3(0,-135,0));
      }
      // Desk 8, slot 8, with the same three steps.
      if(desk_val==8){
       // Minami already at desk 8, so she is unseated.
       if(desk_chara[8]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
         }
          // Stands up the character named in slot 8.
          if(desk_chara[8]=="runaru"){
            chara_runaru.SetActive(true);
            chara_runaru2.SetActive(false);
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
          if(desk_chara[8]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
          }
          if(desk_chara[8]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
          }
          if(desk_chara[8]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
          }
          if(desk_chara[8]=="kaicyo"){
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
          }
            // Clears "minami" from every slot except 8.
            if(desk_chara[1]=="minami"){desk_chara[1]=string.Empty;}
            if(desk_chara[2]=="minami"){desk_chara[2]=string.Empty;}
            if(desk_chara[3]=="minami"){desk_chara[3]=string.Empty;}
            if(desk_chara[4]=="minami"){desk_chara[4]=string.Empty;}
            if(desk_chara[5]=="minami"){desk_chara[5]=string.Empty;}
            if(desk_chara[6]=="minami"){desk_chara[6]=string.Empty;}
            if(desk_chara[7]=="minami"){desk_chara[7]=string.Empty;}
            if(desk_chara[0]=="minami"){desk_chara[0]=string.Empty;}
            if(desk_chara[9]=="minami"){desk_chara[9]=string.Empty;}
      
            // Toggles slot 8 between "minami" and empty.
            if(desk_chara[8]=="minami"){desk_chara[8]=string.Empty;}else{desk_chara[8]="minami";}

      
      // Desk 8 spot in the second row, yaw -135.
      chara_minami2.transform.position=new Vector3(2.592f,-0.06f,15.246f);
      chara_minami2.transform.rotation=Quaternion.Euler(new Vector3(0,-135,0));
      }
      
      // Desk 9, the last slot, with the same three steps.
      if(desk_val==9){
          // Minami already at desk 9, so the default swap is undone.
          if(desk_chara[9]=="minami"){
                chara_minami.SetActive(true);
                chara_minami2.SetActive(false);
            }
          // Occupant of slot 9 is stood up before the toggle overwrites the slot.
          if(desk_chara[9]=="runaru"){
                chara_runaru.SetActive(true);
                chara_runaru2.SetActive(false);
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
          if(desk_chara[9]=="dornemex"){
                chara_dornemex.SetActive(true);
                chara_dornemex2.SetActive(false);
          }
          if(desk_chara[9]=="miwa"){
                chara_miwa.SetActive(true);
                chara_miwa2.SetActive(false);
          }
          if(desk_chara[9]=="homare"){
                chara_homare.SetActive(true);
                chara_homare2.SetActive(false);
          }
          if(desk_chara[9]=="kaicyo"){
                chara_kaicyo.SetActive(true);
                chara_kaicyo2.SetActive(false);
          }
            // Clears "minami" from slots 0 to 8, so that slot 9 is the only place it can remain.
            if(desk_chara[1]=="minami"){desk_chara[1]=string.Empty;}
            if(desk_chara[2]=="minami"){desk_chara[2]=string.Empty;}
            if(desk_chara[3]=="minami"){desk_chara[3]=string.Empty;}
            if(desk_chara[4]=="minami"){desk_chara[4]=string.Empty;}
            if(desk_chara[5]=="minami"){desk_chara[5]=string.Empty;}
            if(desk_chara[6]=="minami"){desk_chara[6]=string.Empty;}
            if(desk_chara[7]=="minami"){desk_chara[7]=string.Empty;}
            if(desk_chara[8]=="minami"){desk_chara[8]=string.Empty;}
            if(desk_chara[0]=="minami"){desk_chara[0]=string.Empty;}
      
            // Toggles slot 9 between "minami" and empty.
            if(desk_chara[9]=="minami"){desk_chara[9]=string.Empty;}else{desk_chara[9]="minami";}
      
      // Desk 9 spot, the end of the second row at x 3.14, z 14.51, yaw -135.
      chara_minami2.transform.position=new Vector3(3.14f,-0.06f,14.51f);
      chara_minami2.transform.rotation=Quaternion.Euler(new Vector3(0,-135,0));
      }

        // Runs the same tween stored in ef2 in reverse, undoing the forward play from the start.
        ef2.Play(false);
        // The overlay is deactivated only after this 0.5 second pause, so the reverse tween has
        // time to run first.
        yield return new WaitForSeconds(0.5f);
        fadein.SetActive(false);
        // Restores the objects around the interface. chara_sel was hidden at the start and is not
        // reactivated here.
        cicon.SetActive(true);
        flame.SetActive(true);
        flame04.SetActive(false);
        SpeakFalse();
        // Set last, after every yield, so js.gameflag[10] reads true only once the whole sequence
        // has finished.
        js.gameflag[10] = true;
    }
#endregion
}
