/*
 * Runs stage one of a room exploration where the player taps scene objects to read dialogue, meets
 * a second character and clears the stage. Update raycasts each mouse press through CLICK and
 * routes the hit by object name. Nearly every interaction calls CHARASTOP to freeze movement and
 * show the dialog panel. SpeakFalse later undoes that and hands control back. Progress is kept in
 * static StageSaveFlag fields, so it survives the scene loads done at clear and at give-up.
 */
using UnityEngine;
using System.Collections;




[System.Serializable]
public class Scene_Stage01taro : MonoBehaviour {
	/// <summary>
	/// Clips played on audioSource through BGMplay, mostly as short cues; any index passed to
	/// BGMplay must exist in this array as configured on the component.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips for audioSource2, which Start mutes or plays according to the saved sound setting.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;

	public GameObject BGMBOX;
	public  UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	/// <summary>
	/// Dialogue step counter for speaknext. Clicking chara_lcium resets it to 0, and each speaknext
	/// call adds 1 before choosing the line to show.
	/// </summary>
	public int val = 0;
	public    UILabel helptext;
	public    UILabel speaktext;
	
	public	GameObject speak;
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame_tuto1;
	public GameObject flame_tuto2;
	public GameObject flame_tuto3;
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject help;
	public GameObject chara_lcium;
	/// <summary>
	/// Becomes 1 once chara_lcium has been met, so SpeakFalse also returns her to the idle
	/// animation.
	/// </summary>
	public int chara_val = 0;
	
	public  UISprite picturesprite_memo;
	public  UISprite picturesprite_item;
	public  UISprite picturesprite_chara;
	public  UISprite picturesprite_chara_face;
	public GameObject memopic;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject charapic_face;
	
	public GameObject clickstop;
	public GameObject mainchara;
	public GameObject itemselect;
	public GameObject archives;
	public GameObject next01off;
	public GameObject stageclear;
	public GameObject anotheropen;
	
	public GameObject simbol;
	
	public GameObject giveup;
	
	public GameObject iconset;
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;
	
	/// <summary>
	/// Hit volumes, one per equipped item slot in ACTION. Each is switched on for 0.1 s only.
	/// </summary>
	public GameObject[] action_col = new GameObject[6];
	
	public GameObject fadein;
	public TweenAlpha ef2;
	
	public GameObject aa;
	/// <summary>
	/// Taken from aa in Start; ACTION reads its equipitem flags. It is unset until Start runs.
	/// </summary>
	public Game_item_miko js;
	
	public GameObject sc;

	
	public virtual void  Start (){
		
		// Resets the shared camera mode to 0, the same value CamaraIn sets.
		CharaMainCamera.cameraPoint = 0;
		
		
		// A tablet already collected on an earlier visit is hidden, so it cannot be picked up
		// twice.
		if (StageSaveFlag.archives02 == 1)
			archives.SetActive(false);
		

          js  = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
		
		
		// The two branches cover the saved values 0 (sound on) and 1 (sound off); any other value
		// leaves audioSource2 and the icon untouched.
		if (StageSaveFlag.soundONOFF == 0) {
            BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		
		if (StageSaveFlag.soundONOFF == 1) {
			audioSource2.mute = true;
			audioSource2.Stop();
            BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		
		

		
		// Opens the game with input locked and the stage goal shown; flame_tuto1 starts the
		// tutorial chain continued by TUTO1.
		CHARASTOP();
		BGMplay (0);
		
		flame.SetActive(false);
		flame_tuto1.SetActive(true);
		
		
		
		speak.SetActive (true);
		speaktext.text = "\n[FFFF00]　ステージ01　クリア条件\n「まず何か新しい発見をしよう！」";
		
	}
	
	public virtual void Update (){
		
		
		// Re-enabled every frame, so the deactivation on a Sel_col hit lasts only until the next
		// Update.
		UIcamera2.SetActive (true);
		
		
		if (Input.GetMouseButtonDown(0)) {
			
			// Null when the ray hits nothing, and the guard below then skips all name checks.
			sc  = CLICK();
			
			
        if (!sc ) return;
      
			
			if ( sc.name == "Sel_col") {
				
				UIcamera2.SetActive (false);
				
			}
			if ( sc.name == "robot_A") {
				
				CHARASTOP();
				BGMplay (0);
				speak.SetActive(true);
				speaktext.text = "最近流行りのロボットアニメの\n大型プラモデルだ…\n特に変わったところはなさそうだね";
				
			}
			
			if ( sc.name == "BG_ToyStore_poster01") {
				
				CHARASTOP();
				BGMplay (0);
				speak.SetActive(true);
				speaktext.text = "最近流行りのロボットアニメの\nポスターだよ\n特に変わったところはなさそうだね";
				
			}
			
			
			if ( sc.name == "BG_ToyStore_poster03") {
				
				CHARASTOP();
				BGMplay (0);
				speak.SetActive(true);
				speaktext.text = "トーナメント表がある\nカードゲームの大会でもあるのかな";
				
			}
			
			if ( sc.name == "ShowCube") {
				
				CHARASTOP();
				BGMplay (0);
				speak.SetActive(true);
				speaktext.text = "食玩やトレカ等が色々並べてある\nあくまで玩具はお菓子のおまけなんだけど\n今は逆転しちゃってるよね";
				
			}
			
			if ( sc.name == "RegiCube") {
				
				CHARASTOP();
				BGMplay (0);
				speak.SetActive(true);
				speaktext.text = "なんの変哲もないレジだ\nそういえば店員さんもいない…\nこれも異変の影響かなぁ";
				
			}
			
			if ( sc.name == "BG_passage_window01") {
				
				CHARASTOP();
				BGMplay (0);
				speak.SetActive(true);
				speaktext.text = "ガラスの奥の様子が見える\n中はホビーショップだよ";
				
			}
			
			if ( sc.name == "BG_passage_shutterA01") {
				
				CHARASTOP();
				BGMplay (0);
				speak.SetActive(true);
				speaktext.text = "防火シャッターかな…\nがっちりしまっちゃってる\nここから先に進むのは無理かな";
				
			}
			
			if ( sc.name == "BG_passage_shutterB01") {
				
				CHARASTOP();
				BGMplay (0);
				speak.SetActive(true);
				speaktext.text = "シャッターが降りてる\nちょっと開きそうになさそうだね";
				
			}
			
			
			
			
			// Sets val to 0 before starting speaknext, so this first call shows step 1; later
			// steps need further speaknext calls.
			if ( sc.name == "chara_lcium") {
					
				BGMplay (0);
				chara_val = 1;
				CHARASTOP();
				speak.SetActive(true);
				flame02.SetActive(true);
					flame.SetActive (false);
				val = 0;

				
				StartCoroutine (speaknext()); 
				
			}
			
			
			
			// Marks the tablet collected in the static save flag and hides it at once; Start
			// repeats the hiding on later loads.
			if ( sc.name == "obj_archive") {
				
				CHARASTOP();
				BGMplay(2);
				speak.SetActive(true);
				speaktext.text = "\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
				StageSaveFlag.archives02 = 1;
				archives.SetActive(false);
				
			}
			
			
			
		}		
	}
	
	
	/// <summary>
	/// Advances the conversation one step per call. Steps 1 and 2 only swap text, portraits and
	/// animations. Step 3 ends the stage: it hides the dialog, plays the fade tween, waits 0.6 s,
	/// shows the clear banner with clip 6, waits 1.4 s more and loads Stage_select, 2.0 s in all.
	/// </summary>
	public virtual  IEnumerator  speaknext (){
		val++;
		print(val+1);
		BGMplay (0);
		
		if (val == 1){ 
			mainchara.animation.CrossFade ("chara_taromaru@action01",0.3f);
			speaktext.text = "うっ…何？\nお…女の子？";
			
		}
		
		
		if (val == 2){  
			   charapic.SetActive (true);
			charapic_face.SetActive (true);
			picturesprite_chara.spriteName = "chara_lcium00";
			picturesprite_chara_face.spriteName = "chara_lcium03";
			chara_lcium.animation.CrossFade ("chara_lcium@speak",0.3f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			speaktext.text = "うぅ…オモチャを見てただけなのに\n外に出たら様子が変ですの…\nお兄さんはいったい誰ですの？\n今一体何がおこってますの？";
            
		}
		
		if (val == 3){  
			
			
		speak.SetActive (false);
		    charapic.SetActive (false);
			charapic_face.SetActive (false);
			
			
			ef2 = (TweenAlpha)fadein.GetComponent (typeof(TweenAlpha));
			ef2.Play (true );   
		
			
		  	fadein.SetActive (true);
		  	
		
		  yield return new WaitForSeconds (0.6f);
		    stageclear.SetActive (true);
			BGMplay(6);
			yield return new WaitForSeconds (1.4f);
			
			
			// Unlocks the next stage in the static save state before the scene is replaced.
			StageSaveFlag.stage02taro = 1;
     		Application.LoadLevel ("Stage_select");
			
			
		}
		
		
		yield break;
	}
	
	
	/// <summary>
	/// Casts from the main camera through the mouse position up to 100 units. It returns the first
	/// collider's GameObject, or null on a miss.
	/// </summary>
	public virtual GameObject  CLICK (){
		
		
    
      Ray  ray  = default(Ray); 
    RaycastHit  hit  = default(RaycastHit); 
    ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        if (Physics.Raycast (ray, out hit, 100)) {
            return hit.collider.gameObject;
            
        }
        
        
        return null;
    }
	
	
	/// <summary>
	/// Locks player control. It disables the PuniCon_belbevik component on UIcamera2, clears its
	/// flg and destroys its insObj and insObj2. It then shows the clickstop blocker and hides item
	/// selection and icons. SpeakFalse is the matching unlock.
	/// </summary>
	public virtual void  CHARASTOP (){
		
		((PuniCon_belbevik)UIcamera2.GetComponent (typeof(PuniCon_belbevik))).enabled = false;
		((PuniCon_belbevik)UIcamera2.GetComponent (typeof(PuniCon_belbevik))).flg = false;
		 DestroyObject(((PuniCon_belbevik)UIcamera2.GetComponent (typeof(PuniCon_belbevik))).insObj);
		DestroyObject(((PuniCon_belbevik)UIcamera2.GetComponent (typeof(PuniCon_belbevik))).insObj2);
		  clickstop.SetActive (true);	
		
		    itemselect.SetActive(false);
		    iconset.SetActive (false);
		
		mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
	}
	
	/// <summary>
	/// First tutorial page: it swaps flame_tuto1 for flame_tuto2 and shows the tutorial_01 image.
	/// </summary>
	public virtual void  TUTO1 (){
		
		BGMplay (0);
		flame_tuto2.SetActive(true);
		
		 flame_tuto1.SetActive (false);	
		
	     	memopic.SetActive (true);
			picturesprite_memo.spriteName = "tutorial_01";
		speaktext.text = "\n[FFFF00]　キャラ移動の操作説明になります";
	}
	
	/// <summary>
	/// Second page: it hides flame_tuto2 and shows the normal frame.
	/// </summary>
	public virtual void  TUTO2 (){
		 
		BGMplay(0);
		flame.SetActive (true);
		
		flame_tuto2.SetActive (false);	
		
	    	  				memopic.SetActive (true);
							picturesprite_memo.spriteName = "tutorial_02";
			speaktext.text = "\n[FFFF00]　続いて調べる方法についての説明です";
	}
	
	public virtual void  TUTO3 (){
		BGMplay(0);
		
		
		itempic.SetActive(false);
		
		flame.SetActive (true);
		
		flame_tuto3.SetActive (false);	
		
	    	memopic.SetActive (true);
			picturesprite_memo.spriteName = "tutorial_03";
			
			speaktext.text = "\n[FFFF00]　手に入れた衣装についての説明です";
	}
	

	/// <summary>
	/// Clears and hides every dialog and picture panel and re-enables the PuniCon_belbevik
	/// component. It restores item and icon UI and sets characters idle, undoing CHARASTOP. It does
	/// not reset flg, which CHARASTOP set false.
	/// </summary>
	public virtual void  SpeakFalse (){
		
		speaktext.text = "";
		
	    clickstop.SetActive(false);
		
	    ((PuniCon_belbevik)UIcamera2.GetComponent (typeof(PuniCon_belbevik))).enabled = true;
		
		charapic.SetActive (false);
		charapic_face.SetActive (false);
		
		itempic.SetActive (false);
		memopic.SetActive (false);
		speak.SetActive (false);
		
		 itemselect.SetActive (true);
		   iconset.SetActive (true);
		
		mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
		if (chara_val ==1)
		chara_lcium.animation.CrossFade ("chara_lcium@idel",0.3f);
		
	}

	
	/// <summary>
	/// Plays the action for each equipped slot. Every slot flag is checked in turn, so several true
	/// flags run their sequences one after another. For slot 0 the timeline is 0.1 + 0.5 s to the
	/// hit volume, 0.1 s active, then 0.3 + 0.3 s before SpeakFalse, 1.3 s in total.
	/// </summary>
	public virtual  IEnumerator  ACTION (){
		
		if (js.equipitem[ 0] == true){
			
			CHARASTOP();
			
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_miko@action01",0.3f);
			
			
			yield return new WaitForSeconds (0.5f);
			action_col[0].SetActive (true);
			// Wakes the rigidbody so physics processes the freshly enabled volume during its short
			// active window.
			action_col[0].rigidbody.WakeUp ();
			
			yield return new WaitForSeconds (0.1f);
			action_col[0].SetActive (false);
			
			yield return new WaitForSeconds (0.3f);
			
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
		

		
		if (js.equipitem[ 1] == true){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_taromaru@china",0.3f);

			yield return new WaitForSeconds (0.5f);
			
			BGMplay(9);
			action_col[1].SetActive (true);
			action_col[1].rigidbody.WakeUp ();
			
			yield return new WaitForSeconds (0.1f);
			action_col[1].SetActive (false);
			
			yield return new WaitForSeconds (0.3f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
		
		
		if (js.equipitem[ 2] == true){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_miko@cat",0.3f);
			yield return new WaitForSeconds (0.1f);
			BGMplay(8);
			
			yield return new WaitForSeconds (0.3f);
			action_col[2].SetActive (true);
			action_col[2].rigidbody.WakeUp ();
			
			yield return new WaitForSeconds (0.1f);
			action_col[2].SetActive (false);
			
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
		
		
		if (js.equipitem[ 3] == true){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_miko@gun",0.3f);

			yield return new WaitForSeconds (0.3f);
			BGMplay(10);
			yield return new WaitForSeconds (0.1f);
			action_col[3].SetActive (true);
			action_col[3].rigidbody.WakeUp ();
			
			yield return new WaitForSeconds (0.1f);
			action_col[3].SetActive (false);
			
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
		
		
		if (js.equipitem[ 4] == true){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_miko@god",0.3f);

			yield return new WaitForSeconds (0.2f);
			BGMplay(11);
			yield return new WaitForSeconds (0.2f);
			action_col[4].SetActive (true);
			action_col[4].rigidbody.WakeUp ();
			
			yield return new WaitForSeconds (0.1f);
			action_col[4].SetActive (false);
			
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
		
		
		if (js.equipitem[ 5] == true){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_miko@kime",0.3f);
			yield return new WaitForSeconds (0.1f);

			yield return new WaitForSeconds (0.3f);
			action_col[5].SetActive (true);
			action_col[5].rigidbody.WakeUp ();
			
			yield return new WaitForSeconds (0.1f);
			action_col[5].SetActive (false);
			
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
	}
	
	
	
	/// <summary>
	/// Toggles the saved sound flag between 0 and 1 and drives BGMONOFF and BGMBASE. Start instead
	/// uses audioSource2 and BGMBOX for the same flag.
	/// </summary>
	public virtual void  SoundONOFF (){
		
		
		if (StageSaveFlag.soundONOFF == 0) {
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			print ("off");
		}
		else  { 
	 		BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print ("on");
		}
	}
	
	
	/// <summary>
	/// Shows the give-up dialog and locks control; GiveupOK or GiveupNG resolves it.
	/// </summary>
	public virtual void  GiveupSel (){
		
		BGMplay (0);
	      giveup.SetActive (true);
		CHARASTOP();
	}
	
	/// <summary>
	/// Leaves for stage select without touching any save flag.
	/// </summary>
	public virtual void  GiveupOK (){
		BGMplay (0);
		
		Application.LoadLevel ("Stage_select");
	}
	
	public virtual void  GiveupNG (){
		
		  BGMplay (7);
	      giveup.SetActive (false);
            SpeakFalse();
	}
	
	
	/// <summary>
	/// Switches to camera mode 0 and swaps the zoom icon pairs, so only the zoom-out button stays
	/// live. CamaraOut is the mirror with mode 1.
	/// </summary>
	public virtual void  CamaraIn (){
	    
		BGMplay(11);
		
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		
		CharaMainCamera.cameraPoint = 0;
	}
	
	
	public virtual void  CamaraOut (){
		BGMplay(10);
		ZOOMINicon.SetActive(true);
		ZOOMINicon2.SetActive(false);
		
		ZOOMOUTicon.SetActive(false);
		ZOOMOUTicon2.SetActive(true);
		
		CharaMainCamera.cameraPoint = 1;
	}
	
	
	/// <summary>
	/// Shows the help panel with the stage goal and locks control; Back closes it and unlocks
	/// through SpeakFalse.
	/// </summary>
	public virtual void  HELP (){
		
		
		memopic.SetActive (true);
							picturesprite_memo.spriteName = "tutorial_04";
		
		helptext.text  = "[FFFF00]-ステージ01・タロウマル-\n[FFFFFF]「テーマの出会い」\n[FFFF00]-クリア条件-\n[FFFFFF]「まず何か新しい発見をしよう！」";
		help.SetActive (true);
		CHARASTOP();
		BGMplay (0);
	}
	
	public virtual void  Back (){
		help.SetActive (false);
		SpeakFalse();
		BGMplay (7);
	}
	
	
	/// <summary>
	/// Opens a share page in the browser, with the message text URL-escaped before it is appended
	/// to the query string.
	/// </summary>
	public virtual void  TWT (){

		Application.OpenURL ("http://twitter.com/share?url=http://www.gamestudio.example/regebu_app.htm&text=" + WWW.EscapeURL ("現在１面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
		 
	}
	
	
	/// <summary>
	/// Replaces audioSource's current clip and restarts it, so a new cue cuts off any clip still
	/// playing on that source.
	/// </summary>
	public virtual void  BGMplay ( int  BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void  BGM2play ( int  BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	
	/// <summary>
	/// Resets the dialogue step and the met-character flag to their starting values.
	/// </summary>
	public virtual void  Main (){
		
		val = 0;
		chara_val = 0;
		
	}
	
}
