/*
 * Runs a timed scene change that puts the name "takuto" into slot desk_val of desk_chara, or takes
 * it out, and swaps scene objects to match. Each character has two objects, chara_X and chara_X2,
 * and only one of each pair is left active. The coroutine starts the fadein tween and waits 0.7
 * seconds, then makes every object and table change, then plays the same tween backward and
 * restores the UI after another 0.5 seconds. State is shared through fields of the partial
 * Scene_Stage12 class: desk_val picks the desk, desk_chara holds one name per index 0–9, and
 * js.gameflag[10] is false for the whole run. It has to be started with StartCoroutine, because it
 * yields on WaitForSeconds.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour
{
 
/// <summary>
/// Yields twice, 0.7 s and then 0.5 s, so a run lasts about 1.2 seconds of scaled game time.
/// WaitForSeconds follows Time.timeScale, so a time scale of zero holds the coroutine at the first
/// wait.
/// </summary>
public IEnumerator Archive03(){
// gameflag[10] is cleared first and only set back on the last line, so any code that checks it
// sees false through both waits and all the desk changes.
js.gameflag[10]=false;
BGMplay(32);
chara_sel.SetActive(false);

	// ef2 is a class field, and the same tween is played backward near the end. If ef2 is
	// reassigned elsewhere while this runs, the reverse play acts on a different tween.
	ef2 = fadein.GetComponent<TweenAlpha>() as TweenAlpha;
	ef2.Play(true);

fadein.SetActive(true);

		// All desk changes happen after this pause, once the forward tween has had 0.7 seconds to
		// run.
		yield return new WaitForSeconds(0.7f);

		// This swap to chara_takuto2 is the default. The desk block below undoes it only when the
		// chosen slot already holds "takuto".
		chara_takuto.SetActive(false);
chara_takuto2.SetActive(true);

// Ten near-identical blocks follow, one per desk index 0–9. They are separate ifs, but desk_val
// does not change inside them, so at most one runs. If desk_val is outside 0–9, none runs, and
// takuto stays on chara_takuto2 at its previous position.
if(desk_val==0){
// The character named in the chosen slot is switched back to its chara_X object, and its chara_X2
// is hidden. This check has to come before the toggle below, which overwrites the slot. A name
// outside these ten, or an empty slot, changes no objects.
if(desk_chara[0]=="takuto"){
chara_takuto.SetActive(true);
 chara_takuto2.SetActive(false);
}
if(desk_chara[0]=="runaru"){
chara_runaru.SetActive(true);
 chara_runaru2.SetActive(false);
}
if(desk_chara[0]=="dornemex"){
chara_dornemex.SetActive(true);
 chara_dornemex2.SetActive(false);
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
if(desk_chara[0]=="kaicyo"){
chara_kaicyo.SetActive(true);
 chara_kaicyo2.SetActive(false);
}

 // Sweeps "takuto" out of every other slot, so after the toggle at most one slot names takuto.
 // Slots holding other names are left as they are.
 if(desk_chara[1]=="takuto")desk_chara[1]="";
 if(desk_chara[2]=="takuto")desk_chara[2]="";
 if(desk_chara[3]=="takuto")desk_chara[3]="";
 if(desk_chara[4]=="takuto")desk_chara[4]="";
 if(desk_chara[5]=="takuto")desk_chara[5]="";
 if(desk_chara[6]=="takuto")desk_chara[6]="";
 if(desk_chara[7]=="takuto")desk_chara[7]="";
 if(desk_chara[8]=="takuto")desk_chara[8]="";
 if(desk_chara[9]=="takuto")desk_chara[9]="";
 // Toggle: a slot that held "takuto" is cleared, and the check above has already restored
 // chara_takuto. Otherwise the slot is set to "takuto", overwriting any other name. Example: slot
 // 0 holds "runaru", so chara_runaru is shown, chara_runaru2 is hidden, and slot 0 becomes
 // "takuto".
 if(desk_chara[0]=="takuto"){
	desk_chara[0]="";
 }else{
 desk_chara[0]="takuto";
 }	
 // chara_takuto2 is moved to this desk's fixed spot even when the leaving case above has just
 // hidden it. The object keeps that transform while inactive.
 chara_takuto2.transform.position=new Vector3(-2.883f,-0.08f,15.005f);	
 chara_takuto2.transform.rotation=Quaternion.Euler(new Vector3(0,55,0));
}//d0

// Same pattern for desk 1. Only the slot index, the index the sweep skips and the target position
// differ.
if(desk_val==1){
if(desk_chara[1]=="takuto"){
chara_takuto.SetActive(true);
 chara_takuto2.SetActive(false);
}
if(desk_chara[1]=="runaru"){
chara_runaru.SetActive(true);
 chara_runaru2.SetActive(false);
}
if(desk_chara[1]=="dornemex"){
chara_dornemex.SetActive(true);
 chara_dornemex2.SetActive(false);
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
if(desk_chara[1]=="kaicyo"){
chara_kaicyo.SetActive(true);
 chara_kaicyo2.SetActive(false);
}

 if(desk_chara[0]=="takuto")desk_chara[0]="";
 if(desk_chara[2]=="takuto")desk_chara[2]="";
 if(desk_chara[3]=="takuto")desk_chara[3]="";
 if(desk_chara[4]=="takuto")desk_chara[4]="";
 if(desk_chara[5]=="takuto")desk_chara[5]="";
 if(desk_chara[6]=="takuto")desk_chara[6]="";
 if(desk_chara[7]=="takuto")desk_chara[7]="";
 if(desk_chara[8]=="takuto")desk_chara[8]="";
 if(desk_chara[9]=="takuto")desk_chara[9]="";
 if(desk_chara[1]=="takuto"){
	desk_chara[1]="";
 }else{
 desk_chara[1]="takuto";
 }	
 // Desks 0–4 lie along one line. Each step changes x by +0.541 to +0.591 and z by -0.729 to
 // -0.820. For example, desk 0 (-2.883, 15.005) to desk 1 (-2.292, 14.201) is +0.591 in x and
 // -0.804 in z.
 chara_takuto2.transform.position=new Vector3(-2.292f,-0.08f,14.201f);	
 chara_takuto2.transform.rotation=Quaternion.Euler(new Vector3(0,55,0));
}//d1

if(desk_val==2){
if(desk_chara[2]=="takuto"){
chara_takuto.SetActive(true);
 chara_takuto2.SetActive(false);
}
if(desk_chara[2]=="runaru"){
chara_runaru.SetActive(true);
 chara_runaru2.SetActive(false);
}
if(desk_chara[2]=="dornemex"){
chara_dornemex.SetActive(true);
 chara_dornemex2.SetActive(false);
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
if(desk_chara[2]=="kaicyo"){
chara_kaicyo.SetActive(true);
 chara_kaicyo2.SetActive(false);
}

 if(desk_chara[1]=="takuto")desk_chara[1]="";
 if(desk_chara[0]=="takuto")desk_chara[0]="";
 if(desk_chara[3]=="takuto")desk_chara[3]="";
 if(desk_chara[4]=="takuto")desk_chara[4]="";
 if(desk_chara[5]=="takuto")desk_chara[5]="";
 if(desk_chara[6]=="takuto")desk_chara[6]="";
 if(desk_chara[7]=="takuto")desk_chara[7]="";
 if(desk_chara[8]=="takuto")desk_chara[8]="";
 if(desk_chara[9]=="takuto")desk_chara[9]="";
 if(desk_chara[2]=="takuto"){
	desk_chara[2]="";
 }else{
 desk_chara[2]="takuto";
 }	
 chara_takuto2.transform.position=new Vector3(-1.751f,-0.08f,13.381f);	
 chara_takuto2.transform.rotation=Quaternion.Euler(new Vector3(0,55,0));
}//d2

// Example for desk 3: with desk_chara[3]="miwa" and desk_chara[7]="takuto", chara_miwa is shown
// and chara_miwa2 hidden. Slot 7 is cleared, slot 3 becomes "takuto", and chara_takuto2 ends at
// (-1.181, -0.08, 12.652) with yaw 55.
if(desk_val==3){
if(desk_chara[3]=="takuto"){
chara_takuto.SetActive(true);
 chara_takuto2.SetActive(false);
}
if(desk_chara[3]=="runaru"){
chara_runaru.SetActive(true);
 chara_runaru2.SetActive(false);
}
if(desk_chara[3]=="dornemex"){
chara_dornemex.SetActive(true);
 chara_dornemex2.SetActive(false);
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
if(desk_chara[3]=="kaicyo"){
chara_kaicyo.SetActive(true);
 chara_kaicyo2.SetActive(false);
}

 if(desk_chara[1]=="takuto")desk_chara[1]="";
 if(desk_chara[2]=="takuto")desk_chara[2]="";
 if(desk_chara[0]=="takuto")desk_chara[0]="";
 if(desk_chara[4]=="takuto")desk_chara[4]="";
 if(desk_chara[5]=="takuto")desk_chara[5]="";
 if(desk_chara[6]=="takuto")desk_chara[6]="";
 if(desk_chara[7]=="takuto")desk_chara[7]="";
 if(desk_chara[8]=="takuto")desk_chara[8]="";
 if(desk_chara[9]=="takuto")desk_chara[9]="";
 // If desk_chara[3] was "takuto" instead, chara_takuto is shown again, chara_takuto2 is hidden and
 // slot 3 is cleared. The move below still runs on the hidden object.
 if(desk_chara[3]=="takuto"){
	desk_chara[3]="";
 }else{
 desk_chara[3]="takuto";
 }	
 chara_takuto2.transform.position=new Vector3(-1.181f,-0.08f,12.652f);	
 chara_takuto2.transform.rotation=Quaternion.Euler(new Vector3(0,55,0));
}//d3

if(desk_val==4){
if(desk_chara[4]=="takuto"){
chara_takuto.SetActive(true);
 chara_takuto2.SetActive(false);
}
if(desk_chara[4]=="runaru"){
chara_runaru.SetActive(true);
 chara_runaru2.SetActive(false);
}
if(desk_chara[4]=="dornemex"){
chara_dornemex.SetActive(true);
 chara_dornemex2.SetActive(false);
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
if(desk_chara[4]=="kaicyo"){
chara_kaicyo.SetActive(true);
 chara_kaicyo2.SetActive(false);
}

 if(desk_chara[1]=="takuto")desk_chara[1]="";
 if(desk_chara[2]=="takuto")desk_chara[2]="";
 if(desk_chara[3]=="takuto")desk_chara[3]="";
 if(desk_chara[0]=="takuto")desk_chara[0]="";
 if(desk_chara[5]=="takuto")desk_chara[5]="";
 if(desk_chara[6]=="takuto")desk_chara[6]="";
 if(desk_chara[7]=="takuto")desk_chara[7]="";
 if(desk_chara[8]=="takuto")desk_chara[8]="";
 if(desk_chara[9]=="takuto")desk_chara[9]="";
 if(desk_chara[4]=="takuto"){
	desk_chara[4]="";
 }else{
 desk_chara[4]="takuto";
 }	
 chara_takuto2.transform.position=new Vector3(-0.623f,-0.08f,11.854f);	
 chara_takuto2.transform.rotation=Quaternion.Euler(new Vector3(0,55,0));
}//d4

// Desks 5–9 use yaw -135 instead of 55. That is exactly 180 degrees apart, so chara_takuto2 faces
// the opposite way from desks 0–4.
if(desk_val==5){
if(desk_chara[5]=="takuto"){
chara_takuto.SetActive(true);
 chara_takuto2.SetActive(false);
}
if(desk_chara[5]=="runaru"){
chara_runaru.SetActive(true);
 chara_runaru2.SetActive(false);
}
if(desk_chara[5]=="dornemex"){
chara_dornemex.SetActive(true);
 chara_dornemex2.SetActive(false);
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
if(desk_chara[5]=="kaicyo"){
chara_kaicyo.SetActive(true);
 chara_kaicyo2.SetActive(false);
}

 if(desk_chara[1]=="takuto")desk_chara[1]="";
 if(desk_chara[2]=="takuto")desk_chara[2]="";
 if(desk_chara[3]=="takuto")desk_chara[3]="";
 if(desk_chara[4]=="takuto")desk_chara[4]="";
 if(desk_chara[0]=="takuto")desk_chara[0]="";
 if(desk_chara[6]=="takuto")desk_chara[6]="";
 if(desk_chara[7]=="takuto")desk_chara[7]="";
 if(desk_chara[8]=="takuto")desk_chara[8]="";
 if(desk_chara[9]=="takuto")desk_chara[9]="";
 if(desk_chara[5]=="takuto"){
	desk_chara[5]="";
 }else{
 desk_chara[5]="takuto";
 }	
 // Desk 5 starts a second line at (0.947, 17.566). Each later desk changes x by +0.49 to +0.593
 // and z by -0.736 to -0.786, ending at desk 9 (3.14, 14.51).
 chara_takuto2.transform.position=new Vector3(0.947f,-0.08f,17.566f);	
 chara_takuto2.transform.rotation=Quaternion.Euler(new Vector3(0,-135,0));
}//d5

if(desk_val==6){
if(desk_chara[6]=="takuto"){
chara_takuto.SetActive(true);
 chara_takuto2.SetActive(false);
}
if(desk_chara[6]=="runaru"){
chara_runaru.SetActive(true);
 chara_runaru2.SetActive(false);
}
if(desk_chara[6]=="dornemex"){
chara_dornemex.SetActive(true);
 chara_dornemex2.SetActive(false);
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
if(desk_chara[6]=="kaicyo"){
chara_kaicyo.SetActive(true);
 chara_kaicyo2.SetActive(false);
}

 if(desk_chara[1]=="takuto")desk_chara[1]="";
 if(desk_chara[2]=="takuto")desk_chara[2]="";
 if(desk_chara[3]=="takuto")desk_chara[3]="";
 if(desk_chara[4]=="takuto")desk_chara[4]="";
 if(desk_chara[5]=="takuto")desk_chara[5]="";
 if(desk_chara[0]=="takuto")desk_chara[0]="";
 if(desk_chara[7]=="takuto")desk_chara[7]="";
 if(desk_chara[8]=="takuto")desk_chara[8]="";
 if(desk_chara[9]=="takuto")desk_chara[9]="";
 if(desk_chara[6]=="takuto"){
	desk_chara[6]="";
 }else{
 desk_chara[6]="takuto";
 }	
 chara_takuto2.transform.position=new Vector3(1.54f,-0.08f,16.8f);	
 chara_takuto2.transform.rotation=Quaternion.Euler(new Vector3(0,-135,0));
}//d6

if(desk_val==7){
if(desk_chara[7]=="takuto"){
chara_takuto.SetActive(true);
 chara_takuto2.SetActive(false);
}
if(desk_chara[7]=="runaru"){
chara_runaru.SetActive(true);
 chara_runaru2.SetActive(false);
}
if(desk_chara[7]=="dornemex"){
chara_dornemex.SetActive(true);
 chara_dornemex2.SetActive(false);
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
if(desk_chara[7]=="kaicyo"){
chara_kaicyo.SetActive(true);
 chara_kaicyo2.SetActive(false);
}

 if(desk_chara[1]=="takuto")desk_chara[1]="";
 if(desk_chara[2]=="takuto")desk_chara[2]="";
 if(desk_chara[3]=="takuto")desk_chara[3]="";
 if(desk_chara[4]=="takuto")desk_chara[4]="";
 if(desk_chara[5]=="takuto")desk_chara[5]="";
 if(desk_chara[6]=="takuto")desk_chara[6]="";
 if(desk_chara[0]=="takuto")desk_chara[0]="";
 if(desk_chara[8]=="takuto")desk_chara[8]="";
 if(desk_chara[9]=="takuto")desk_chara[9]="";
 if(desk_chara[7]=="takuto"){
	desk_chara[7]="";
 }else{
 desk_chara[7]="takuto";
 }	
 chara_takuto2.transform.position=new Vector3(2.03f,-0.08f,16.014f);	
 chara_takuto2.transform.rotation=Quaternion.Euler(new Vector3(0,-135,0));
}//d7

if(desk_val==8){
if(desk_chara[8]=="takuto"){
chara_takuto.SetActive(true);
 chara_takuto2.SetActive(false);
}
if(desk_chara[8]=="runaru"){
chara_runaru.SetActive(true);
 chara_runaru2.SetActive(false);
}
if(desk_chara[8]=="dornemex"){
chara_dornemex.SetActive(true);
 chara_dornemex2.SetActive(false);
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
if(desk_chara[8]=="kaicyo"){
chara_kaicyo.SetActive(true);
 chara_kaicyo2.SetActive(false);
}

 if(desk_chara[1]=="takuto")desk_chara[1]="";
 if(desk_chara[2]=="takuto")desk_chara[2]="";
 if(desk_chara[3]=="takuto")desk_chara[3]="";
 if(desk_chara[4]=="takuto")desk_chara[4]="";
 if(desk_chara[5]=="takuto")desk_chara[5]="";
 if(desk_chara[6]=="takuto")desk_chara[6]="";
 if(desk_chara[7]=="takuto")desk_chara[7]="";
 if(desk_chara[0]=="takuto")desk_chara[0]="";
 if(desk_chara[9]=="takuto")desk_chara[9]="";
 if(desk_chara[8]=="takuto"){
	desk_chara[8]="";
 }else{
 desk_chara[8]="takuto";
 }	
 chara_takuto2.transform.position=new Vector3(2.592f,-0.08f,15.246f);	
 chara_takuto2.transform.rotation=Quaternion.Euler(new Vector3(0,-135,0));
}//d8

// Desk 9 is the last index handled. Whichever block runs reads or writes every index 0–9, so
// desk_chara must hold at least ten entries.
if(desk_val==9){
if(desk_chara[9]=="takuto"){
chara_takuto.SetActive(true);
 chara_takuto2.SetActive(false);
}
if(desk_chara[9]=="runaru"){
chara_runaru.SetActive(true);
 chara_runaru2.SetActive(false);
}
if(desk_chara[9]=="dornemex"){
chara_dornemex.SetActive(true);
 chara_dornemex2.SetActive(false);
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
if(desk_chara[9]=="kaicyo"){
chara_kaicyo.SetActive(true);
 chara_kaicyo2.SetActive(false);
}

 if(desk_chara[1]=="takuto")desk_chara[1]="";
 if(desk_chara[2]=="takuto")desk_chara[2]="";
 if(desk_chara[3]=="takuto")desk_chara[3]="";
 if(desk_chara[4]=="takuto")desk_chara[4]="";
 if(desk_chara[5]=="takuto")desk_chara[5]="";
 if(desk_chara[6]=="takuto")desk_chara[6]="";
 if(desk_chara[7]=="takuto")desk_chara[7]="";
 if(desk_chara[8]=="takuto")desk_chara[8]="";
 if(desk_chara[0]=="takuto")desk_chara[0]="";
 if(desk_chara[9]=="takuto"){
	desk_chara[9]="";
 }else{
 desk_chara[9]="takuto";
 }	
 chara_takuto2.transform.position=new Vector3(3.14f,-0.08f,14.51f);	
 chara_takuto2.transform.rotation=Quaternion.Euler(new Vector3(0,-135,0));
}//d9
 	
 	 	
		// Plays the fade tween backward. There is no yield between the desk changes and this call,
		// so all those object swaps land within one frame.
		ef2.Play(false);

		// fadein stays active for these 0.5 seconds while the reverse tween runs. It is switched
		// off afterward whether or not the tween has finished.
		yield return new WaitForSeconds(0.5f);

fadein.SetActive(false);
// cicon is shown here. chara_sel, hidden at the start, is not reactivated anywhere in this
// coroutine.
cicon.SetActive(true);

// flame is switched on and flame04 off as a fixed end state, whatever they were before.
flame.SetActive(true);
flame04.SetActive(false);
SpeakFalse();

// Setting the flag last means it becomes true only after every change above is complete. If the
// coroutine is stopped early, for example with StopCoroutine or by deactivating its GameObject,
// the flag stays false.
js.gameflag[10]=true;
 }



}
