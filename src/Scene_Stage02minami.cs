/*
 * Runs stage 02 for the Minami character: on start it applies the saved sound setting, freezes
 * play and shows the stage goal, then each click raycasts into the scene and opens dialogue for
 * whichever named object was hit. CHARASTOP freezes play (disables the puniCon_minami controller,
 * shows the clickstop blocker and hides the item and icon panels), and SpeakFalse undoes it, so
 * every dialogue, help, give-up and action path calls CHARASTOP first and ends in SpeakFalse.
 * Reaching the exit trigger plays the clear sequence, unlocks stage 03 in StageSaveFlag and
 * returns to stage select.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Scene_Stage02minami : MonoBehaviour {
	
	/// <summary>
	/// Sound effects played by BGMplay; the index goes straight into this array, so the Inspector
	/// array needs an entry for every number passed here (6, 7, 10 and 11 as well as 0).
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	
	/// <summary>
	/// Main background music, started or stopped in Start according to StageSaveFlag.soundONOFF.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	
	
	public GameObject BGMBOX;//BGMボックス非表示用
	
	
	public UISprite BGMicon_onoff;//BGMアイコン用
	public AudioSource BGMONOFF;//BGMアイコン用
	public GameObject BGMBASE;//BGMアイコン用 無音防止
	
	public int val;
	
	public UILabel helptext;
	
	public UILabel speaktext;
	public GameObject speak;
	
	public GameObject flame,flame02,flame03;
	public GameObject flame_tuto1,flame_tuto2,flame_tuto3;
	
	public GameObject UIcamera;
	public GameObject UIcamera2;
	
	public GameObject help;
	
	public GameObject chara_miwa;//三羽烏表示用
	public int chara_val;//三羽烏会話用
	
	public UISprite get_miniitem1;
	
	public GameObject miniitem1;
	
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;	
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;
	public GameObject memopic;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject charapic_face;
	
	public GameObject clickstop;
	
	public GameObject mainchara;
	
	public GameObject itemselect;
	
	public GameObject coin;
	
	public GameObject next01off;
	
	public GameObject stageclear;
	public GameObject gameend;
	
	public GameObject anotheropen;
	public GameObject simbol;
	
	public GameObject giveup;
	
	public GameObject iconset;//操作アイコン
	
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;

	public GameObject[] action_col = new GameObject[6];
	public GameObject[] action_efe = new GameObject[6];
	public GameObject[] action_ins = new GameObject[6];
	
	public GameObject efeectcol;//ブロック選択
	
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;
	
	public GameObject fadein;
	public TweenAlpha ef2;
	
	public GameObject aa;
	
	/// <summary>
	/// Item and flag state read from the component on aa; it is set in Start, and the chara_miwa
	/// click and ACTION need it.
	/// </summary>
	public Game_item_miko js;
	
	public GameObject sc;//タップ削除-----------------
	
	public virtual void Start () {
		// Camera position 0 is the zoomed-in view that CamaraIn also selects.
		CharaMainCamera.cameraPoint = 0;
		
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;//仮
		
		// soundONOFF 0 means sound on and 1 means off; any other value leaves the music and icon
		// as they are.
		if(StageSaveFlag.soundONOFF == 0){
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();//メインBGM
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		if(StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop();//メインBGM
			BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		
		CHARASTOP ();//停止処理+アイコン、コマンド非表示
		
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]　ステージ02　クリア条件\n「謎を解き先に進もう」";
	}
	
	public virtual void Update () {
		
		// Stores the selection block's position every frame.
		maincharaPT =  efeectcol.transform.position;
		maincharaX = maincharaPT.x;
		maincharaZ = maincharaPT.z;
		
		// Turned back on every frame, so hiding it for a click on Sel_col lasts only until the
		// next Update.
		UIcamera2.SetActive(true);
		
		if(Input.GetMouseButtonDown(0)){//タップ削除-----------------
			sc = CLICK();//CLICK関数の呼び出し
			
			// A click that hits no collider within 100 units does nothing.
			if(!sc){ return;}
			
			if(sc.name == "Sel_col"){
				UIcamera2.SetActive(false);
						
			}else if(sc.name == "BG_passage_shutterA"){
				CHARASTOP ();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "また防火シャッターが降りてるっす\nさっきまでのは幻だったんすかね？\nま…こっちへは進めないみたいっす";
				
			}else if(sc.name == "obj_blackbord"){
				CHARASTOP ();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "あれ？こんな文字でてたっすかね？\nニュース・ゴール？\nいや…そういう意味じゃない気がするっす\n[FFFF00]Ｎ・Ｅ・Ｗ・Ｓ・ゴール[FFFFFF]…っすかね？";

			}else if(sc.name == "chara_miwa"){
				BGMplay(0);
				// Marks the character as spoken to, so SpeakFalse returns her to the sitting
				// animation.
				chara_val = 1;
				
				// Flag 4 chooses the reply: set gives the face close-up and the sit3 animation,
				// unset gives the plain portrait and sit5.
				if(js.gameflag[4] == true){
					CHARASTOP ();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_miwa00";
					picturesprite_chara_face.spriteName = "chara_miwa04";
					
					speak.SetActive(true);
					speaktext.text = "ふひっ！？\nミナミさん謎を解いたんですか！\n流石です流石ですよぉ～\nそれに引き替え私は役立たずで…ひぃ";
					
					sc.animation.CrossFade("chara_taromaru@sit3");
				
				}else{
					CHARASTOP ();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_miwa00";
				
					speak.SetActive(true);
					speaktext.text = "ミナミさんは西館から来たんですねぇ…\n私は北館から来たんですよぉ…\nしかしこれはまた異変…？ですよねぇ？\nふひっ！我々オカ研の出番ですよ～";
					
					sc.animation.CrossFade("chara_taromaru@sit5");
				}
			}
		}
	}	

	/// <summary>
	/// Casts a ray from the main camera through the mouse position and returns the first object hit
	/// within 100 units, or null.
	/// </summary>
	public virtual GameObject CLICK(){
		Ray ray = new Ray();
		
		RaycastHit hit = new RaycastHit();
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if(!Physics.Raycast( ray, out hit, 100))
         	return null;

		return hit.collider.gameObject;
	}
	
	public virtual void CHARASTOP(){
		   	(UIcamera2.GetComponent(typeof (puniCon_minami))	as puniCon_minami).enabled = false;
			(UIcamera2.GetComponent(typeof (puniCon_minami))	as puniCon_minami).flg = false;
			// Removes both objects the controller created, as well as disabling it.
			Destroy((UIcamera2.GetComponent(typeof (puniCon_minami))	as puniCon_minami).insObj);
			Destroy((UIcamera2.GetComponent(typeof (puniCon_minami))	as puniCon_minami).insObj2);
			
			// Blocks clicks until SpeakFalse hides it again.
			clickstop.SetActive(true);
			
			itemselect.SetActive(false);//パネルが触れなくなる
			iconset.SetActive(false);
			
			mainchara.animation.CrossFade("chara_minami@idel");
	}
	
	/// <summary>
	/// When an object named chara_minami enters this trigger, runs the clear sequence over 2
	/// seconds: fade and freeze, after 0.6 s show the clear panel and play sound 6, after another
	/// 1.4 s unlock stage 03 and load stage select.
	/// </summary>
	public  virtual IEnumerator OnTriggerEnter(Collider other) {
		if(other.gameObject.name == "chara_minami"){
	
				ef2 = fadein.GetComponent(typeof (TweenAlpha))as TweenAlpha;
				ef2.Play(true);
				fadein.SetActive(true);
				
				CHARASTOP();
				yield return new WaitForSeconds(0.6f);
				
				stageclear.SetActive(true);
				BGMplay(6);

				yield return new WaitForSeconds(1.4f);
				// Set before the scene change so the stage select screen sees stage 03 as open.
				StageSaveFlag.stage03minami = 1;//ステージ開放フラグ
				Application.LoadLevel("Stage_select");
			}
	}
	
	
// --------------以下でフキダシを消そう------------------------

	public virtual void SpeakFalse(){
		
		// Closes the dialogue and gives control back, reversing CHARASTOP; it turns the controller
		// on again but does not restore its flg.
		speaktext.text = string.Empty;
		
		clickstop.SetActive(false);
		
		//普二キャラ　復帰
		(UIcamera2.GetComponent(typeof (puniCon_minami))	as puniCon_minami).enabled = true;
		
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		memopic.SetActive(false);
			
		speak.SetActive(false);
		
		itemselect.SetActive(true);
		iconset.SetActive(true);
		
		mainchara.animation.CrossFade("chara_minami@idel");
		
		if(chara_val == 1) chara_miwa.animation.CrossFade("chara_taromaru@sit");
	}
	
	/// <summary>
	/// Runs only while item slot 0 is equipped; takes about 1.3 seconds and ends by handing control
	/// back through SpeakFalse.
	/// </summary>
	public virtual IEnumerator ACTION (){//敵キャラACTION用
		if(js.equipitem[0]){//パネル
				CHARASTOP();//停止処理+アイコン、コマンド非表示
			yield return new WaitForSeconds(0.1f);

				mainchara.animation.CrossFade("chara_miwa@action01");
			yield return new WaitForSeconds(0.5f);

				action_col[0].SetActive(true);
				// The collider object is on for just 0.1 s, and waking its rigidbody makes physics
				// check its contacts during that window.
				action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
				action_col[0].SetActive(false);
				
			yield return new WaitForSeconds(0.3f);
				mainchara.animation.CrossFade("chara_minami@idel");
			yield return new WaitForSeconds(0.3f);
				SpeakFalse();
				
		}
	}
	
// --------------以下でBGM　ON　OFF------------------------

	public virtual void SoundONOFF(){
		
		// Toggles the setting; any value other than 0 counts as off, so the else branch turns
		// sound on.
		if(StageSaveFlag.soundONOFF == 0){//ON→OFF-------------------
			
			StageSaveFlag.soundONOFF = 1;
			
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			// BGMBASE is hidden together with the muted BGMONOFF source.
			BGMBASE.SetActive (false);
			
			BGMicon_onoff.spriteName = "miniicon_sound-";
			
			print ("off");
			
		}else{															//OFF→ON------------------
			
			BGMBASE.SetActive (true);
			StageSaveFlag.soundONOFF = 0;
			
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			
			BGMicon_onoff.spriteName = "miniicon_sound";
			
			print ("on");
		}
	}
	
	public virtual void GiveupSel(){
		
		BGMplay(0);
		giveup.SetActive(true);
		
		// Freezes play while the give-up panel is open; GiveupNG undoes this through SpeakFalse.
		CHARASTOP();
	}
	public virtual void GiveupOK(){
		
		BGMplay(0);
		Application.LoadLevel("Stage_select");
	}
	public virtual void GiveupNG(){
		
		BGMplay(7);
		giveup.SetActive(false);

		SpeakFalse();
	}
	
	/// <summary>
	/// CamaraIn and CamaraOut swap the two icon pairs so only the opposite zoom is offered, and set
	/// cameraPoint to 0 or 1.
	/// </summary>
	public virtual void CamaraIn(){
		
		BGMplay(11);
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);

		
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
	
	public virtual void HELP(){
		
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		
		helptext.text = "[FFFF00]-ステージ02・ミナミ-\n[FFFFFF]「無限ループ怖いっす」\n[FFFF00]-クリア条件-\n[FFFFFF]「謎を解き先に進もう」";
		help.SetActive(true);
		
		CHARASTOP();
		BGMplay (0);
	}
	public virtual void Back(){
		
		help.SetActive(false);
		
		SpeakFalse();
		
		BGMplay (7);
	}
	
	/// <summary>
	/// Opens a share page in the browser, with the message text URL-escaped before it is added to
	/// the query string.
	/// </summary>
	public virtual void TWT(){
		Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=" + WWW.EscapeURL("現在Ｍ２面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
    }
	
	
	public virtual void BGMplay(int BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	/// <summary>
	/// Resets the conversation marker, so SpeakFalse no longer sets the sitting animation.
	/// </summary>
	public virtual void Main(){
		val = 0;
		chara_val = 0;
	}
}
