/*
 * Holds the shared handlers that the stage's click logic and UI buttons call: CLICK finds the
 * object under the cursor, CHARASTOP and SpeakFalse switch between a frozen dialogue state and
 * free movement, and BGMplay plays numbered clips. Equipped-item actions, the give-up dialog, the
 * help panel and the sound toggle follow the same pattern of CHARASTOP to freeze and SpeakFalse to
 * release. A collider named chara_belbevik entering this object's trigger ends the stage: fade,
 * clear panel, save flag, then Stage_select.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage04taro : MonoBehaviour {

//==クリック処理================================	
		public virtual GameObject CLICK(){
			Ray ray = new Ray();
			RaycastHit hit = new RaycastHit();
			// The ray runs from the main camera through the cursor, and only the first collider
			// within 100 units is returned.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(ray, out hit, 100)) {
				return hit.collider.gameObject;
			}
			return null;
		}


public virtual void CHARASTOP()
{
	// Disabling PuniCon_belbevik and destroying its spawned objects stops player movement; SpeakFalse
	// re-enables the component but does not restore flg or the destroyed objects.
	UIcamera2.GetComponent<PuniCon_belbevik>().enabled = false;
	UIcamera2.GetComponent<PuniCon_belbevik>().flg = false;
	Destroy(UIcamera2.GetComponent<PuniCon_belbevik>().insObj);
	Destroy(UIcamera2.GetComponent<PuniCon_belbevik>().insObj2);
	
	clickstop.SetActive(true);
	itemselect.SetActive(false);
	mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
	iconset.SetActive(false);
}

		//衝突判定
    public virtual IEnumerator OnTriggerEnter(Collider other){
		
	if(other.gameObject.name == "chara_belbevik")
	{
		ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
		ef2.Play(true);
		fadein.SetActive(true);

		CHARASTOP();
        yield return new WaitForSeconds(0.6f);
		stageclear.SetActive(true);
		BGMplay(6);
        yield return new WaitForSeconds(1.4f);
		// Set before loading so that the stage select screen sees stage 05 as unlocked.
		StageSaveFlag.stage05taro = 1;
		Application.LoadLevel("Stage_select");	
		
	}
	}
	
	
	//SendMessage
	public virtual void SpeakFalse(){
		// Reverses CHARASTOP's UI changes and hides every picture panel that the click handlers
		// may have opened.
		speaktext.text =string.Empty;
		clickstop.SetActive(false);
		UIcamera2.GetComponent<PuniCon_belbevik>().enabled = true;
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);

		memopic.SetActive(false);
		speak.SetActive(false);
		itemselect.SetActive(true);
		iconset.SetActive(true);

		mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
		// chara_val decides which character returns to idle; with 0 neither one does.
		if(chara_val == 1){chara_lcium.animation.CrossFade("chara_lcium@idel", 0.3f);}
		if(chara_val == 2){chara_bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);}
	}

/// <summary>
/// Checks slots 0 to 5 in order, and each true slot plays its whole sequence before the next, so
/// several equipped items play back to back. Each one freezes control, plays an animation, switches
/// action_col[i] on for 0.1 s with WakeUp so physics handles it, then returns to idle and calls
/// SpeakFalse. Slot 0 takes 0.1+0.5+0.1+0.3+0.3 = 1.3 s.
/// </summary>
public virtual IEnumerator ACTION()
{

	if(js.equipitem[0]){
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
		yield return new WaitForSeconds(0.5f);
		action_col[0].SetActive(true);
		action_col[0].rigidbody.WakeUp();
		yield return new WaitForSeconds(0.1f);
		action_col[0].SetActive(false);
		yield return new WaitForSeconds(0.3f);
		mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
		yield return new WaitForSeconds(0.3f);
		SpeakFalse();
	}
	
	if(js.equipitem[1]){
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_belbevik@robot", 0.3f);
		yield return new WaitForSeconds(0.3f);
		BGMplay(12);
		
		yield return new WaitForSeconds(0.4f);
		BGMplay(19);
		// Spawns the effect at the cached X/Z, height 0.7 and yaw 145°; action_ins[1] is
		// overwritten on each use.
		action_ins[1] = (GameObject)Instantiate (action_efe[1], new Vector3 (maincharaX, 0.7f, maincharaZ), Quaternion.Euler(0,145f,0));
		action_ins[1].SetActive(true);
		action_col[1].SetActive(true);
		action_col[1].rigidbody.WakeUp();
		yield return new WaitForSeconds(0.1f);
		
		action_col[1].SetActive(false);
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);				
		yield return new WaitForSeconds(0.3f);		
		SpeakFalse();
	}
	
	if(js.equipitem[2]){
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_belbevik@byebye", 0.3f);
		yield return new WaitForSeconds(0.1f);
		BGMplay(20);
		yield return new WaitForSeconds(0.3f);
		
		action_col[2].SetActive(true);
		action_col[2].rigidbody.WakeUp();
		yield return new WaitForSeconds(0.1f);
		
		action_col[2].SetActive(false);
		yield return new WaitForSeconds(0.6f);	
		mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
		yield return new WaitForSeconds(0.3f);
		SpeakFalse();
	}
	
		if(js.equipitem[3]){
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_miko@gun", 0.3f);		
		yield return new WaitForSeconds(0.3f);
		BGMplay(10);
		
		yield return new WaitForSeconds(0.1f);
		
		action_col[3].SetActive(true);
		action_col[3].rigidbody.WakeUp();
		yield return new WaitForSeconds(0.1f);
		
		action_col[3].SetActive(false);
		yield return new WaitForSeconds(0.6f);	

		mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);

		yield return new WaitForSeconds(0.3f);
		SpeakFalse();
	}
	
		if(js.equipitem[4]){
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_miko@god", 0.3f);		

		yield return new WaitForSeconds(0.2f);
		BGMplay(11);
		
		yield return new WaitForSeconds(0.2f);
		
		action_col[4].SetActive(true);
		action_col[4].rigidbody.WakeUp();
		yield return new WaitForSeconds(0.1f);
		
		action_col[4].SetActive(false);
		yield return new WaitForSeconds(0.6f);	
		mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
		yield return new WaitForSeconds(0.3f);
		SpeakFalse();
	}
	
		if(js.equipitem[5]){
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_miko@kime", 0.3f);		
		yield return new WaitForSeconds(0.1f);
		
		yield return new WaitForSeconds(0.3f);
		
		action_col[5].SetActive(true);
		action_col[5].rigidbody.WakeUp();
		yield return new WaitForSeconds(0.1f);
		
		action_col[5].SetActive(false);
		yield return new WaitForSeconds(0.6f);	
		mainchara.animation.CrossFade("chara_taromaru@idel", 0.3f);
		yield return new WaitForSeconds(0.3f);
		SpeakFalse();
	}


}

//音OFF機能
 public virtual void SoundONOFF(){
	// 0 becomes 1 and mutes; any other value is treated as off and switches back to 0.
	if (StageSaveFlag.soundONOFF == 0)
	{
		StageSaveFlag.soundONOFF = 1;
		BGMONOFF.mute = true;
		BGMONOFF.Stop();
		BGMBASE.SetActive(false);
		BGMicon_onoff.spriteName = "miniicon_sound-";
		print("off");
	}

	else
	{
		BGMBASE.SetActive(true);

		StageSaveFlag.soundONOFF = 0;
		BGMONOFF.mute = false;
		BGMONOFF.Play();
		BGMicon_onoff.spriteName = "miniicon_sound";
		print("on");
	}
}
		
		public virtual void GiveupSel(){BGMplay(0);giveup.SetActive(true);CHARASTOP();
		}
		/// <summary>
		/// Leaves for Stage_select without setting any stage flag.
		/// </summary>
		public virtual void GiveupOK(){BGMplay(0);
		Application.LoadLevel("Stage_select");}
		public virtual void GiveupNG(){BGMplay(7);giveup.SetActive(false);SpeakFalse();}
		
//視点移動
public virtual void CamaraIn(){
		BGMplay(11);
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		// Switches the shared camera point to 0 and swaps which zoom icons are shown; CamaraOut
		// does the reverse with 1.
		CharaMainCamera.cameraPoint = 0;
}
		
		public virtual void CamaraOut(){
		BGMplay(10);
		ZOOMINicon.SetActive(true);
		ZOOMINicon2.SetActive(false);
		ZOOMOUTicon.SetActive(false);
		ZOOMOUTicon2.SetActive(true);
		CharaMainCamera.cameraPoint = 1;
}
		
public virtual void HELP() {
		memopic.SetActive(true);
		picturesprite_memo.spriteName="tutorial_04";
		helptext.text ="[FFFF00]-ステージ04・タロウマル-\n[FFFFFF]「お天気おにいさん」\n[FFFF00]-クリア条件-\n[FFFFFF]「謎を解いて先に進もう」";
		help.SetActive(true);
		CHARASTOP();
		BGMplay(0);
		}
		
public virtual void Back(){
		help.SetActive(false);
		SpeakFalse();
		BGMplay(7);
		}

//ツイッター
public virtual void TWT() {
	  // Only the text part is URL-escaped; OpenURL passes the finished link to the system.
	  string url = "http://twitter.com/share?url=http://syvenex.net/regebu_app.htm&text=" +
		WWW.EscapeURL("現在４面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」");
 
	 Application.OpenURL(url);

	  }		
	
	//=BGM制御========


	public virtual void BGMplay(int BGMno)
	{
		// BGMno must be inside the BGM array; Play starts the new clip from the beginning, which
		// cuts off whatever this source was playing.
		audioSource.clip = BGM[BGMno]; 
		audioSource.Play();
			
	}

	
	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno]; 
		audioSource2.Play();
			
	}
	
	
	

	public virtual void Main(){
		// Returns both counters to 0, the same state as no character having spoken.
		val = 0;
		chara_val = 0;
	}
	}
