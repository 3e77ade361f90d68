/*
 * Runs the Archive05 coroutine of Scene_Stage12, which puts the character drawn by chara_lcium and
 * chara_lcium2 into the desk_chara slot chosen by desk_val, or takes it out if it is already
 * there. It clears js.gameflag[10], starts BGM 32 and a forward play of the TweenAlpha on fadein,
 * and waits 0.7 s. It then swaps scene objects, rewrites desk_chara, plays the tween backward,
 * waits 0.5 s and restores the UI objects. This method only reads desk_val; desk_chara, indices 0
 * to 9, is the only state it rewrites, and every edit to it happens between the two tween plays.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour {
	
	//アーカイブ5(リュカ)
	public virtual IEnumerator Archive05(){
		// gameflag[10] stays false from here until the last line, across both waits, so any code
		// reading it during the coroutine sees false; if the coroutine is stopped before it
		// finishes, the flag is left false.
		js.gameflag[10] = false;
		// The music switch to track index 32 starts in the same frame as the fade, before any
		// wait.
		BGMplay(32);
		// chara_sel is hidden here and nothing later in this method shows it again.
		chara_sel.SetActive(false);
		//イベントCGを表示
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		// ef2 is a field, not a local, and the same reference is played backward near the end, so
		// if something reassigns ef2 during the waits, the backward play acts on that other tween
		// instead.
		ef2.Play(true);
		// fadein stays active through the 0.7 s wait, the slot edit and the backward play, and is
		// only hidden 0.5 s after that.
		fadein.SetActive(true);

		//遅延時間
		yield return new WaitForSeconds(0.7f);
		//キャラクターの削除(背景)
		chara_lcium.SetActive(false);
		// This is the default result: chara_lcium off and chara_lcium2 on. The selected branch
		// below reverses it when its slot already holds "lcium". If desk_val is outside 0 to 9, no
		// branch runs, this default stays and desk_chara is left unchanged.
		chara_lcium2.SetActive(true);

		// Each of the ten branches runs the same three steps on slot desk_val. First it restores
		// whatever known character is in the slot (base object on, its 2 object off). Then it
		// removes "lcium" from every other slot. Last it toggles the slot between "lcium" and
		// empty. Example: desk_val 0 with desk_chara[0] "takuto" and desk_chara[4] "lcium" ends
		// with chara_takuto on, chara_takuto2 off, desk_chara[4] empty and desk_chara[0] "lcium".
		// Each branch reads all indices 0 to 9, so desk_chara needs at least ten entries.
		if(desk_val == 0){
			//音生のキャラ情報を削除
			if(desk_chara[0] == "lcium"){
				// A slot that already holds "lcium" means the same character was chosen again.
				// This turns chara_lcium back on and chara_lcium2 off, which matches the slot
				// being emptied by the toggle below.
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			// These tests compare the slot's value from before the branch changed anything. An
			// empty slot, or a name not in this list, matches none of them, so no scene object is
			// touched for it.
			if(desk_chara[0] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[0] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[0] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[0] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[0] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[0] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[0] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[0] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[0] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			//他のキャラ情報を削除
			if(desk_chara[1] =="lcium") desk_chara[1] = string.Empty;
			// With the line above, this sweep clears "lcium" from every slot except desk_val's.
			// After the branch, the name is in one slot at most. The selected slot is left out
			// because the toggle below must still see its old value.
			if(desk_chara[2] =="lcium") desk_chara[2] = string.Empty;
			if(desk_chara[3] =="lcium") desk_chara[3] = string.Empty;
			if(desk_chara[4] =="lcium") desk_chara[4] = string.Empty;
			if(desk_chara[5] =="lcium") desk_chara[5] = string.Empty;
			if(desk_chara[6] =="lcium") desk_chara[6] = string.Empty;
			if(desk_chara[7] =="lcium") desk_chara[7] = string.Empty;
			if(desk_chara[8] =="lcium") desk_chara[8] = string.Empty;
			if(desk_chara[9] =="lcium") desk_chara[9] = string.Empty;
			//キャラを移動
			if(desk_chara[0] =="lcium") desk_chara[0] = string.Empty;
			else{
				// Any occupant's name is overwritten here; its objects were already reset above.
				// An empty slot also lands here and becomes "lcium". Example: desk_chara[0] ""
				// becomes "lcium", with no other object change.
				desk_chara[0] = "lcium";
			}
			// chara_lcium2 is placed and turned even when the slot was just emptied and
			// chara_lcium2 switched off; in that case the move has no visible effect until
			// chara_lcium2 is shown again.
			chara_lcium2.transform.position = new Vector3(-2.826f,0,15.045f);
			// Slots 0 to 4 give chara_lcium2 a yaw of 55 degrees; slots 5 to 9 give -135 degrees.
			chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0,55,0));
		}
		// Same three steps as the slot 0 branch, on index 1. Because desk_val takes one value, at
		// most one of these branches runs per call.
		if(desk_val == 1){
			//音生のキャラ情報を削除
			if(desk_chara[1] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[1] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[1] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[1] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[1] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[1] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[1] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[1] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[1] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[1] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			//他のキャラ情報を削除
			if(desk_chara[0] =="lcium") desk_chara[0] = string.Empty;
			// In this branch the sweep covers index 0 in place of index 1, so it still checks nine
			// slots and skips only the selected one.
			if(desk_chara[2] =="lcium") desk_chara[2] = string.Empty;
			if(desk_chara[3] =="lcium") desk_chara[3] = string.Empty;
			if(desk_chara[4] =="lcium") desk_chara[4] = string.Empty;
			if(desk_chara[5] =="lcium") desk_chara[5] = string.Empty;
			if(desk_chara[6] =="lcium") desk_chara[6] = string.Empty;
			if(desk_chara[7] =="lcium") desk_chara[7] = string.Empty;
			if(desk_chara[8] =="lcium") desk_chara[8] = string.Empty;
			if(desk_chara[9] =="lcium") desk_chara[9] = string.Empty;
			//キャラを移動
			if(desk_chara[1] =="lcium") desk_chara[1] = string.Empty;
			else{
				desk_chara[1] = "lcium";
			}
			// Along slots 0 to 4, each step moves the position about +0.53 to +0.61 in x and -0.73
			// to -0.82 in z, with y fixed at 0.
			chara_lcium2.transform.position = new Vector3(-2.22f,0,14.252f);
			chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0,55,0));
		}
		
		// Slot 2 branch: the same steps, with the sweep skipping index 2.
		if(desk_val == 2){
			//音生のキャラ情報を削除
			if(desk_chara[2] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[2] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[2] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[2] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[2] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[2] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[2] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[2] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[2] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[2] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			//他のキャラ情報を削除
			if(desk_chara[1] =="lcium") desk_chara[1] = string.Empty;
			// Every branch swaps its own index for index 0 in the sweep; keep that pattern if
			// slots are added, or the toggle would always see an empty slot and set "lcium".
			if(desk_chara[0] =="lcium") desk_chara[0] = string.Empty;
			if(desk_chara[3] =="lcium") desk_chara[3] = string.Empty;
			if(desk_chara[4] =="lcium") desk_chara[4] = string.Empty;
			if(desk_chara[5] =="lcium") desk_chara[5] = string.Empty;
			if(desk_chara[6] =="lcium") desk_chara[6] = string.Empty;
			if(desk_chara[7] =="lcium") desk_chara[7] = string.Empty;
			if(desk_chara[8] =="lcium") desk_chara[8] = string.Empty;
			if(desk_chara[9] =="lcium") desk_chara[9] = string.Empty;
			//キャラを移動
			if(desk_chara[2] =="lcium") desk_chara[2] = string.Empty;
			else{
				desk_chara[2] = "lcium";
			}
			chara_lcium2.transform.position = new Vector3(-1.675f,0,13.434f);
			chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0,55,0));
		}
		// Slot 3 branch. Example: desk_chara[3] "lcium" turns chara_lcium on and chara_lcium2 off,
		// and the toggle empties desk_chara[3].
		if(desk_val == 3){
			//音生のキャラ情報を削除
			if(desk_chara[3] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[3] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[3] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[3] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[3] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[3] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[3] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[3] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[3] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[3] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			//他のキャラ情報を削除
			if(desk_chara[1] =="lcium") desk_chara[1] = string.Empty;
			if(desk_chara[2] =="lcium") desk_chara[2] = string.Empty;
			if(desk_chara[0] =="lcium") desk_chara[0] = string.Empty;
			if(desk_chara[4] =="lcium") desk_chara[4] = string.Empty;
			if(desk_chara[5] =="lcium") desk_chara[5] = string.Empty;
			if(desk_chara[6] =="lcium") desk_chara[6] = string.Empty;
			if(desk_chara[7] =="lcium") desk_chara[7] = string.Empty;
			if(desk_chara[8] =="lcium") desk_chara[8] = string.Empty;
			if(desk_chara[9] =="lcium") desk_chara[9] = string.Empty;
			//キャラを移動
			if(desk_chara[3] =="lcium") desk_chara[3] = string.Empty;
			else{
				desk_chara[3] = "lcium";
			}
			chara_lcium2.transform.position = new Vector3(-1.101f,0,12.708f);
			chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0,55,0));
		}
		// Slot 4 branch, the last of the slots that use yaw 55.
		if(desk_val == 4){
			//音生のキャラ情報を削除
			if(desk_chara[4] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[4] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[4] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[4] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[4] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[4] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[4] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[4] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[4] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[4] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			//他のキャラ情報を削除
			if(desk_chara[1] =="lcium") desk_chara[1] = string.Empty;
			if(desk_chara[2] =="lcium") desk_chara[2] = string.Empty;
			if(desk_chara[3] =="lcium") desk_chara[3] = string.Empty;
			if(desk_chara[0] =="lcium") desk_chara[0] = string.Empty;
			if(desk_chara[5] =="lcium") desk_chara[5] = string.Empty;
			if(desk_chara[6] =="lcium") desk_chara[6] = string.Empty;
			if(desk_chara[7] =="lcium") desk_chara[7] = string.Empty;
			if(desk_chara[8] =="lcium") desk_chara[8] = string.Empty;
			if(desk_chara[9] =="lcium") desk_chara[9] = string.Empty;
			//キャラを移動
			if(desk_chara[4] =="lcium") desk_chara[4] = string.Empty;
			else{
				desk_chara[4] = "lcium";
			}
			chara_lcium2.transform.position = new Vector3(-0.567f,0,11.893f);
			chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0,55,0));
		}
		// Slots 5 to 9 start a second run of positions at larger z, and chara_lcium2 is turned to
		// yaw -135.
		if(desk_val == 5){
			//音生のキャラ情報を削除
			if(desk_chara[5] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[5] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[5] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[5] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[5] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[5] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[5] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[5] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[5] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[5] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			//他のキャラ情報を削除
			if(desk_chara[1] =="lcium") desk_chara[1] = string.Empty;
			if(desk_chara[2] =="lcium") desk_chara[2] = string.Empty;
			if(desk_chara[3] =="lcium") desk_chara[3] = string.Empty;
			if(desk_chara[4] =="lcium") desk_chara[4] = string.Empty;
			if(desk_chara[0] =="lcium") desk_chara[0] = string.Empty;
			if(desk_chara[6] =="lcium") desk_chara[6] = string.Empty;
			if(desk_chara[7] =="lcium") desk_chara[7] = string.Empty;
			if(desk_chara[8] =="lcium") desk_chara[8] = string.Empty;
			if(desk_chara[9] =="lcium") desk_chara[9] = string.Empty;
			//キャラを移動
			if(desk_chara[5] =="lcium") desk_chara[5] = string.Empty;
			else{
				desk_chara[5] = "lcium";
			}
			// Along slots 5 to 9 the steps are about +0.49 to +0.59 in x and -0.74 to -0.79 in z,
			// a pattern close to that of slots 0 to 4.
			chara_lcium2.transform.position = new Vector3(0.947f,0,17.566f);
			chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0,-135,0));
		}
		// Slot 6 branch: the same steps, with the sweep skipping index 6.
		if(desk_val == 6){
			//音生のキャラ情報を削除
			if(desk_chara[6] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[6] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[6] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[6] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[6] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[6] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[6] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[6] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[6] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[6] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			//他のキャラ情報を削除
			if(desk_chara[1] =="lcium") desk_chara[1] = string.Empty;
			if(desk_chara[2] =="lcium") desk_chara[2] = string.Empty;
			if(desk_chara[3] =="lcium") desk_chara[3] = string.Empty;
			if(desk_chara[4] =="lcium") desk_chara[4] = string.Empty;
			if(desk_chara[5] =="lcium") desk_chara[5] = string.Empty;
			if(desk_chara[0] =="lcium") desk_chara[0] = string.Empty;
			if(desk_chara[7] =="lcium") desk_chara[7] = string.Empty;
			if(desk_chara[8] =="lcium") desk_chara[8] = string.Empty;
			if(desk_chara[9] =="lcium") desk_chara[9] = string.Empty;
			//キャラを移動
			if(desk_chara[6] =="lcium") desk_chara[6] = string.Empty;
			else{
				desk_chara[6] = "lcium";
			}
			chara_lcium2.transform.position = new Vector3(1.54f,0,16.8f);
			chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0,-135,0));
		}
		// Slot 7 branch. Example: desk_chara[7] "kasumi" turns chara_kasumi on and chara_kasumi2
		// off, then desk_chara[7] becomes "lcium".
		if(desk_val == 7){
			//音生のキャラ情報を削除
			if(desk_chara[7] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[7] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[7] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[7] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[7] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[7] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[7] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[7] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[7] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[7] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			//他のキャラ情報を削除
			if(desk_chara[1] =="lcium") desk_chara[1] = string.Empty;
			if(desk_chara[2] =="lcium") desk_chara[2] = string.Empty;
			if(desk_chara[3] =="lcium") desk_chara[3] = string.Empty;
			if(desk_chara[4] =="lcium") desk_chara[4] = string.Empty;
			if(desk_chara[5] =="lcium") desk_chara[5] = string.Empty;
			if(desk_chara[6] =="lcium") desk_chara[6] = string.Empty;
			if(desk_chara[0] =="lcium") desk_chara[0] = string.Empty;
			if(desk_chara[8] =="lcium") desk_chara[8] = string.Empty;
			if(desk_chara[9] =="lcium") desk_chara[9] = string.Empty;
			//キャラを移動
			if(desk_chara[7] =="lcium") desk_chara[7] = string.Empty;
			else{
				desk_chara[7] = "lcium";
			}
			chara_lcium2.transform.position = new Vector3(2.03f,0,16.014f);
			chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0,-135,0));
		}
		// Slot 8 branch: the same steps, with the sweep skipping index 8.
		if(desk_val == 8){
			//音生のキャラ情報を削除
			if(desk_chara[8] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[8] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[8] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[8] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[8] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[8] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[8] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[8] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[8] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[8] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			//他のキャラ情報を削除
			if(desk_chara[1] =="lcium") desk_chara[1] = string.Empty;
			if(desk_chara[2] =="lcium") desk_chara[2] = string.Empty;
			if(desk_chara[3] =="lcium") desk_chara[3] = string.Empty;
			if(desk_chara[4] =="lcium") desk_chara[4] = string.Empty;
			if(desk_chara[5] =="lcium") desk_chara[5] = string.Empty;
			if(desk_chara[6] =="lcium") desk_chara[6] = string.Empty;
			if(desk_chara[7] =="lcium") desk_chara[7] = string.Empty;
			if(desk_chara[0] =="lcium") desk_chara[0] = string.Empty;
			if(desk_chara[9] =="lcium") desk_chara[9] = string.Empty;
			//キャラを移動
			if(desk_chara[8] =="lcium") desk_chara[8] = string.Empty;
			else{
				desk_chara[8] = "lcium";
			}
			chara_lcium2.transform.position = new Vector3(2.592f,0,15.246f);
			chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0,-135,0));
		}
		// Slot 9 branch, the highest index handled. Any other desk_val leaves desk_chara
		// unchanged, as noted before the first branch.
		if(desk_val == 9){
			//音生のキャラ情報を削除
			if(desk_chara[9] == "lcium"){
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[9] == "runaru"){
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[9] == "takuto"){
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[9] == "dornemex"){
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[9] == "bucyo"){
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[9] == "kasumi"){
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[9] == "minami"){
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[9] == "miwa"){
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[9] == "homare"){
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[9] == "kaicyo"){
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			//他のキャラ情報を削除
			if(desk_chara[1] =="lcium") desk_chara[1] = string.Empty;
			if(desk_chara[2] =="lcium") desk_chara[2] = string.Empty;
			if(desk_chara[3] =="lcium") desk_chara[3] = string.Empty;
			if(desk_chara[4] =="lcium") desk_chara[4] = string.Empty;
			if(desk_chara[5] =="lcium") desk_chara[5] = string.Empty;
			if(desk_chara[6] =="lcium") desk_chara[6] = string.Empty;
			if(desk_chara[7] =="lcium") desk_chara[7] = string.Empty;
			if(desk_chara[8] =="lcium") desk_chara[8] = string.Empty;
			if(desk_chara[0] =="lcium") desk_chara[0] = string.Empty;
			//キャラを移動
			if(desk_chara[9] =="lcium") desk_chara[9] = string.Empty;
			else{
				desk_chara[9] = "lcium";
			}
			// Slot 9 puts chara_lcium2 at the largest x of the ten positions.
			chara_lcium2.transform.position = new Vector3(3.14f,0,14.51f);
			chara_lcium2.transform.rotation = Quaternion.Euler(new Vector3(0,-135,0));
		}
		// The backward play starts only after all object and slot changes are done, so the fade
		// runs backward over the rearranged scene.
		ef2.Play(false);
		// This wait lets the backward tween run before fadein is switched off. The coroutine takes
		// at least 1.2 s in total.
		yield return new WaitForSeconds(0.5f);
		fadein.SetActive(false);
		// cicon and flame are shown and flame04 is hidden; chara_sel, hidden at the start, stays
		// hidden.
		cicon.SetActive(true);
		flame.SetActive(true);
		flame04.SetActive(false);
		SpeakFalse();
		// Because the flag is restored last, it reads true only after every object, slot and UI
		// change above has been made.
		js.gameflag[10] = true;
	}


}
