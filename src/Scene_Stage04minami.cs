/*
 * Runs stage 04: Start sets the static camera point and sound state, freezes player control and
 * shows the clear-condition speech box. Each frame, Update checks six flags on the Game_item_miko
 * component to reveal the lift button, and raycasts mouse clicks to hide the UI camera or move the
 * lift. When chara_minami enters this object's trigger, the stage fades, shows the clear banner,
 * records progress in StageSaveFlag and loads stage select. Overlays (speech, help, give up) call
 * CHARASTOP on opening and SpeakFalse on closing, which disables and then re-enables
 * puniCon_minami input and the item and icon UI.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage04minami : MonoBehaviour {
	/// <summary>
	/// BGMplay indexes this array with 0, 6, 7, 10, 11 and 13, so the array assigned in the
	/// inspector must reach index 13 or the call throws IndexOutOfRangeException.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;

	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;

	public int val;
	public UILabel helptext;
	public UILabel speaktext; 
	public GameObject speak;	
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame_tuto1;
	public GameObject flame_tuto2;
	public GameObject flame_tuto3;
	public GameObject UIcamera;	
	public GameObject UIcamera2;
	public GameObject help;
	public GameObject chara_miwa;
	public GameObject chara_kaicyo;
	public GameObject chara_homare;
	public int chara_val;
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
	public GameObject EV;
	public GameObject EVbutton01;
	public GameObject effect01;
	public GameObject Dice01;
	public GameObject Dice02;
	public GameObject Dice03;
	public GameObject Dice04;
	public GameObject Dice05;
	public GameObject Dice06;
	public GameObject Dice01z;
	public GameObject Dice02z;
	public GameObject Dice03z;
	public GameObject Dice04z;
	public GameObject Dice05z;
	public GameObject Dice06z;
	public GameObject stageclear;
	public GameObject gameend;
	public GameObject anotheropen;
	public GameObject simbol;
	public GameObject giveup;
	public GameObject iconset;
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;
	public GameObject[] action_col = new GameObject[6];
	public GameObject[] action_efe = new GameObject[6];
	public GameObject[] action_ins = new GameObject[6];
	public GameObject efeectcol;
	/// <summary>
	/// Refreshed every frame in Update from efeectcol's position; X and Z are split out from it.
	/// </summary>
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;
	public GameObject fadein;
	public TweenAlpha ef2;
	
	public GameObject aa;
	/// <summary>
	/// Found on aa in Start; Update reads its gameflag entries and ACTION reads its equipitem
	/// entries.
	/// </summary>
	public Game_item_miko js;
	public GameObject sc;
	
	public void Start () {

		// 0 is the same value CamaraIn sets, so the scene opens in the zoomed-in camera state.
		CharaMainCamera.cameraPoint = 0;

		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
		//音声
		if(StageSaveFlag.soundONOFF==0){	
			// soundONOFF is static, so the choice carries over from earlier scenes: 0 plays
			// audioSource2 and 1 mutes it; any other value leaves both untouched.
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}


		if(StageSaveFlag.soundONOFF==1){
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}

		// Freezes control while the opening speech is shown; closing it through SpeakFalse gives
		// control back.
		CHARASTOP();

		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]　ステージ04　クリア条件\n「謎を解き先に進もう」";


	}
	
	public void Update () {
		maincharaPT = efeectcol.transform.position;
		maincharaX = maincharaPT.x;
		maincharaZ = maincharaPT.z;
		// Turned back on every frame, so a Sel_col click hides UIcamera2 only for the rest of that
		// frame.
		UIcamera2.SetActive(true);

		// The six dice in their boxes (INBoxDICE, gameflag 1 to 6) bring out the lift's button once.
		if(js.gameflag[1] && js.gameflag[2] && js.gameflag[3] && js.gameflag[4] && js.gameflag[5] && js.gameflag[6] && !EVbutton01.activeSelf){
			// The activeSelf test makes this fire only once; after that the button stays active.
			EVbutton01.SetActive(true);
			effect01.SetActive(true);
		}

		if (Input.GetMouseButtonDown (0)) {
			sc = CLICK ();
			// A raycast miss returns null, and the GameObject bool conversion makes the method
			// exit.
			if (!sc) return;
			if (sc.name == "Sel_col") {
				UIcamera2.SetActive(false);
			}
			if (sc.name == "EVbutton01") {
				BGMplay(13);
				// Moves the lift to a fixed world point over 2 seconds; clicking again starts a
				// new tween.
				iTween.MoveTo(EV, new Vector3(-8.251f, 0.677f, 22.825f), 2.0f);
			}
		}
	}
	
	//クリックしたオブジェクト
	public GameObject CLICK (){
		

		
		//位置を持ってくる
		Ray ray = new  Ray();
		RaycastHit hit = new RaycastHit();
		Vector3 mousePosition = Input.mousePosition;
		
		ray = Camera.main.ScreenPointToRay(mousePosition);
		
		// Only colliders within 100 units count; the first one hit is returned.
		if (Physics.Raycast(ray, out hit,100)) {
			return hit.collider.gameObject;
		}else{
			return null;
		}
		
	} 	
	
	public void CHARASTOP (){//キャラのカメラ移動を止める
		// Turns off puniCon_minami input and its flg, then destroys the two objects it holds in
		// insObj and insObj2.
		UIcamera2.GetComponent<puniCon_minami>().enabled = false;
		UIcamera2.GetComponent<puniCon_minami>().flg = false;
		Destroy(UIcamera2.GetComponent<puniCon_minami>().insObj );	
		Destroy(UIcamera2.GetComponent<puniCon_minami>().insObj2 );	
		
		// clickstop is turned on here and off in SpeakFalse.
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		iconset.SetActive(false);
		mainchara.animation.CrossFade("chara_minami@idel",0.3f);
		
		
	}
	
	#region OnEvent系
	//====================================================================
	public IEnumerator OnTriggerEnter (Collider other){
		// Only the object named chara_minami clears the stage; Unity runs this IEnumerator as a
		// coroutine.
		if (other.gameObject.name == "chara_minami") {



			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();

		
			// Timing: the fade starts, the banner and sound 6 come 0.6 s later, then 1.4 s more
			// pass before the scene loads.
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
	
			// The unlock flag is set before LoadLevel, so stage select already sees it.
			StageSaveFlag.stage05minami = 1;

			Application.LoadLevel("Stage_select");	
		}
		
	}
	#endregion
	public void SpeakFalse () {
		speaktext.text = "";
		clickstop.SetActive(false);
		UIcamera2.GetComponent<puniCon_minami>().enabled = true;
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		itemselect.SetActive(true);
		iconset.SetActive(true);

		mainchara.animation.CrossFade("chara_minami@idel",0.3f);
		
		// chara_val picks which companion returns to idle; 0, as set by Main, picks none.
		if( chara_val == 1){
			chara_miwa.animation.CrossFade("chara_miwa@idel",0.3f);
		}
		if( chara_val == 2){
			chara_homare.animation.CrossFade("chara_homare@idel",0.3f);
		}
		if( chara_val == 3){
			chara_kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
		}		
	}
	
	
	public IEnumerator ACTION () {//アクション
		// Without equipitem[0], the coroutine ends at once and nothing happens.
		if(js.equipitem[0] == true){
			CHARASTOP () ;
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miwa@action01",0.3f);	
			yield return new WaitForSeconds(0.5f);
			// The collider is active for only about 0.1 s, and WakeUp makes its rigidbody take
			// part in physics during that window.
			action_col[0].SetActive(true);
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_minami@idel",0.3f);	
			yield return new WaitForSeconds(0.3f);
			SpeakFalse() ;
		}

	}
	
	/// <summary>
	/// Any value other than 0 counts as off and is switched to 0; this works on BGMONOFF and
	/// BGMBASE, not on the audioSource2 and BGMBOX used in Start.
	/// </summary>
	public void SoundONOFF () {
		//音声
		if(StageSaveFlag.soundONOFF==0){
			StageSaveFlag.soundONOFF = 1 ;
			
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			
			print("off");

		}else{
			
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0 ;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			
			print("on");
		}			
	}
	

	public void GiveupSel () {
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}	
	/// <summary>
	/// Leaves without setting any stage flag.
	/// </summary>
	public void GiveupOK () {
		BGMplay(0);
		Application.LoadLevel("Stage_select");
	}	
	/// <summary>
	/// Closes the give-up dialog and restores control through SpeakFalse.
	/// </summary>
	public void GiveupNG () {
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}	
	
	/// <summary>
	/// CamaraIn and CamaraOut swap the two icon pairs and set the static camera point to 0 or 1.
	/// </summary>
	public void CamaraIn () {
		BGMplay(11);
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		CharaMainCamera.cameraPoint = 0;
	}	
	
	public void CamaraOut () {
		BGMplay(10);
		ZOOMINicon.SetActive(true);
		ZOOMINicon2.SetActive(false);
		ZOOMOUTicon.SetActive(false);
		ZOOMOUTicon2.SetActive(true);
		CharaMainCamera.cameraPoint = 1;
	}	
	
	/// <summary>
	/// Opens the help panel and freezes control; Back closes it and calls SpeakFalse.
	/// </summary>
	public void HELP () {
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text = "[FFFF00]-ステージ04・ミナミ-\n[FFFFFF]「肉体労働タイムっす」\n[FFFF00]-クリア条件-\n[FFFFFF]「謎を解き先に進もう」";
		help.SetActive(true);
		CHARASTOP () ;
		BGMplay(0);
	}	
	public void Back () {

		help.SetActive(false);
		
		
		
		SpeakFalse() ;
		BGMplay(7);
	}	
	
	public void TWT () {
		Application.OpenURL("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text=" + WWW.EscapeURL("現在Ｍ４面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));				
	}
	
	
	/// <summary>
	/// Replacing the clip on the single audioSource cuts off any sound effect still playing.
	/// </summary>
	public void BGMplay(int BGMno){

	 	audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	
	/// <summary>
	/// Resets val and chara_val to 0, so SpeakFalse returns no companion to idle.
	/// </summary>
	public void Main () {

		val = 0;
		chara_val = 0;
			
	}	
	


	
}
