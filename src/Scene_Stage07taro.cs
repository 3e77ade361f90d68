/*
 * Runs one puzzle stage: the player clicks scene objects to read hints, talks to three characters
 * whose lines depend on the equipped item, and clears the stage when the item component raises a
 * flag. Update sends each left click through CLICK's raycast and picks a dialog branch by the hit
 * object's name. CHARASTOP locks player control and shows the click blocker, and SpeakFalse (wired
 * to UI buttons) undoes it. The END coroutine plays the clear sequence and loads the stage select
 * scene. Both files share state through static fields on StageSaveFlag and CharaMainCamera.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage07taro:MonoBehaviour
{
	/// <summary>
	/// One-shot sounds that BGMplay selects by index; audioSource plays them one at a time.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Second clip set for audioSource2, which Start mutes or plays according to the saved sound
	/// setting.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	//BGMONOFF
	public GameObject BGMBOX ;
	public UISprite BGMicon_onoff;
	/// <summary>
	/// SoundONOFF mutes and stops or unmutes and plays this source, not audioSource2.
	/// </summary>
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	//説明
	public UILabel helptext;
	
	//会話内容
	public UILabel speaktext ;
	/// <summary>
	/// Dialog window and frames; CHARASTOP and SpeakFalse switch these on and off around each
	/// conversation.
	/// </summary>
	public GameObject speak;
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject cicon;
	public GameObject passbord01;
	
	//カメラ関係
	public GameObject UIcamera ;
	public GameObject UIcamera2 ;
	
	//説明UI
	public GameObject help;
	public GameObject circle;
	//キャラ情報
	public GameObject chara_lcium;
	public GameObject chara_bucyo;
	public GameObject chara_kasumi;
	/// <summary>
	/// Which character was last talked to (1, 2 or 3, 0 after Main), so SpeakFalse can return that
	/// one to idle.
	/// </summary>
	public int chara_val;
	//調べるオブジェクト
	public int val;
	//情報表示
	public UISprite picturesprite_memo ;
	public UISprite picturesprite_item ;
	public UISprite picturesprite_chara ;
	public UISprite picturesprite_chara_face ;
	public GameObject memopic ;
	public GameObject itempic ;
	public GameObject charapic ;
	public GameObject charapic_face ;
	//ユーザー操作ストップ
	public GameObject clickstop;
	//メインキャラクター特定用
	public GameObject mainchara;
	public GameObject itemselect;
	
	/// <summary>
	/// Reset to zero by Main; no other code here reads or writes it.
	/// </summary>
	public int book_val;
	//ワープ
	public GameObject warp1_nomal;
	public GameObject warp1_roop;
	public GameObject warp2_roop;
	public GameObject warp2_true;
	//アイテム関係
	public GameObject box ;
	public GameObject rappacube ;
	public GameObject shutter ;
	public GameObject locker;
	public GameObject stageclear;
	public GameObject anotheropen;
	public GameObject EV ;
	public GameObject giveup;
	public GameObject iconset;
	//ビューアアイコン
	public GameObject ZOOMINicon ;
	public GameObject ZOOMOUTicon ;
	public GameObject ZOOMINicon2 ;
	public GameObject ZOOMOUTicon2 ;
	//腕の当たり判定
	public GameObject[] action_col = new GameObject[6];
	//行動エフェクト
	public GameObject[] action_efe = new GameObject[6];
	//出すインスタンス
	public GameObject[] action_ins = new GameObject[6];
	/// <summary>
	/// Update copies this object's position every frame into the three fields below, and ACTION
	/// spawns its effects there.
	/// </summary>
	public GameObject efeectcol;
	//召喚座標
	public Vector3 maincharaPT;
	/// <summary>
	/// With maincharaZ, the ground position used in ACTION; the height is fixed per effect (0.7 or
	/// 0.5) instead of taken from here.
	/// </summary>
	public float maincharaX;
	public float maincharaZ;
	
	/// <summary>
	/// Fade overlay whose TweenAlpha END fetches into ef2 and plays before showing stageclear.
	/// </summary>
	public GameObject fadein ;
	public TweenAlpha ef2 ;
	
	public GameObject aa;
	/// <summary>
	/// Item component on aa: item, equipitem and gameflag arrays drive hints, dialog choice and
	/// stage clear.
	/// </summary>
	public Game_item_miko js;
	
	/// <summary>
	/// Object hit by the latest click, or null when the ray hit nothing.
	/// </summary>
	public GameObject sc ;
	
	public virtual void Start(){
		
		// Zero is the state CamaraIn sets, so the stage opens zoomed in.
		CharaMainCamera.cameraPoint = 0 ;
		js = aa.GetComponent<Game_item_miko>();//item確認
		
		// Saved flag 0 means sound on, 1 means off; any other value leaves both the box and the
		// icon as the scene set them.
		if (StageSaveFlag.soundONOFF == 0)//BGMON
		{
			BGMBOX.SetActive(true);
			audioSource2.mute = false ;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		
		if (StageSaveFlag.soundONOFF == 1)//BGMOFF
		{
			audioSource2.mute = true ;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		// Locks control so the opening clear-condition message stays up until SpeakFalse closes
		// it.
		CHARASTOP();
		BGMplay(0);
		// Marks the first three items as owned for this stage.
		js.item[0] = true;
		js.item[1] = true;
		js.item[2] = true;
		speak.SetActive(true);
		speaktext.text ="\n[FFFF00]　ステージ07　クリア条件\n　「エレベーターを起動させよう」";
	}
	public virtual void Update(){
		
		// Refreshed every frame so ACTION always spawns effects at the current position.
		maincharaPT = efeectcol.transform.position ;
		maincharaX = maincharaPT.x ;
		maincharaZ = maincharaPT.z ;
		// Re-enabled every frame, so a click on Sel_col hides this camera only until the next
		// Update.
		UIcamera2.SetActive(true);
		
		if(js.gameflag[7] == true)
		{
			// The flag is cleared right after starting the coroutine, so END runs once rather than
			// every frame.
			StartCoroutine(END());
			js.gameflag[7] = false;
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			
			sc = CLICK();
			
			// Clicks on empty space, where the raycast found no collider, do nothing.
			if (!sc) return;
			
			if (sc.name == "Sel_col")
				UIcamera2.SetActive(false);
			
			if(sc.name =="EV_buttun")
			{
				BGMplay(0);
				CHARASTOP();
				speak.SetActive(true);
				cicon.SetActive(false);
				flame03.SetActive(true);
				flame.SetActive(false);
				passbord01.SetActive(true);
				speaktext.text="\n[FFFF00]　昇降パスワードを入力してください" ;
				
			}else if(sc.name =="BG_EV_door"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text="３Ｆで止まっているみたいだね…\nギブアップすることで\n普通に出直すことができると思う…";
			}else if(sc.name =="obj_paper"){
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text="[FFFD77]パスワードはそれぞれの氏名の\nとある一文字がヒントになります\n立ち位置順にひらがな４文字の言葉です\n※最年長の字は１文字後ろにずらすこと" ;
			}else if(sc.name =="chara_lcium"){
				BGMplay(0);
				chara_val = 1 ;
				CHARASTOP();
				charapic.SetActive(true);
				picturesprite_chara.spriteName = "chara_lcium00" ;
				if(js.equipitem[1] == true)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_lcium03" ;
					speak.SetActive(true);
					speaktext.text="私こういう狭い密室が\nあまり好きじゃないですわ\n私の家が広いから…\nっていうのもありますわね" ;
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
				}else if(js.equipitem[2] == true)
				{
					speak.SetActive(true);
					speaktext.text="一文字後ろにずらすってのは\n[FFFD77]五十音順の文字がずれるってことですの？\n「あ」が「い」になったり\n「か」が「き」になったり…？" ;
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
				}else if(js.equipitem[3] == true)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_lcium01" ;
					speak.SetActive(true);
					speaktext.text="なんだかんだでお兄さんについてきて\n正解だったと思ってますわ" ;
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
				}else{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_lcium05" ;
					speak.SetActive(true);
					speaktext.text="あら？\n上にも下にも動いてくれないんですの？\nどうしたらいいんですの…？" ;
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
				}
			}else if(sc.name =="chara_bucyo"){
				BGMplay(0);
				chara_val = 2 ;
				CHARASTOP();
				charapic.SetActive(true);
				picturesprite_chara.spriteName = "chara_bucyo00" ;
				if(js.equipitem[1] == true)
				{
					speak.SetActive(true);
					speaktext.text="立ち位置順ってことは…\n入力画面と照らし合わせると\n[FFFD77]入り口側の人からってことやな？" ;
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}else if(js.equipitem[2] == true){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_bucyo02" ;
					speak.SetActive(true);
					speaktext.text="とある一文字ってなんやねん！？\n肝心なこれがノーヒントやん…\n[FFFD77]４文字ともひらがなではあるみたいやけど" ;
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}else if(js.equipitem[3] == true)
				{
					speak.SetActive(true);
					speaktext.text="次の階って立体駐車場やっけか？\nようやくとりあえず屋外？\nに出れるんかなー…" ;
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}else{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_bucyo05" ;
					speak.SetActive(true);
					speaktext.text="[FFFD77]貼り紙があるやん？\n見てみたんか？\nたぶんヒントなんやろうけど…" ;
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}
			}else if(sc.name =="chara_kasumi"){
				BGMplay(0);
				chara_val = 3 ;
				CHARASTOP();
				charapic.SetActive(true);
				picturesprite_chara.spriteName = "chara_kasumi00" ;
				if(js.equipitem[1] == true)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_kasumi05" ;
					speak.SetActive(true);
					speaktext.text="うーん…そういえば\n私タロウマル君以外の人のこと\nよく知らないわ…興味はないけど…\n[FFFD77]何か名前を確かめる方法はないかしら？";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
				}else if(js.equipitem[2] == true){
					speak.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_kasumi01" ;
					speaktext.text="タロウマル君がこんな風に\n頑張ってたなんて…\n学校じゃなかなか見れない姿ね…うふふ…";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
				}else if(js.equipitem[3] == true)
				{
					speak.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_kasumi04" ;
					speaktext.text="[FFFD77]最年長の人の字が一文字後ろにずれる…？\n[FFFFFF]この中で最年長って…\nだ…誰のことかしらー？";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
				}else{
					speak.SetActive(true);
					speaktext.text="[FFFD77]真ん中の機械でパスワードを\n入力できるみたいよ？\n[FFFFFF]タロウマル君がんばって！";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
				}
			}
		}
	}
	
	/// <summary>
	/// Casts a ray from the main camera through the mouse position, up to 100 units, and returns
	/// the first collider's GameObject or null.
	/// </summary>
	public virtual GameObject CLICK(){
		Ray ray= new Ray();
		RaycastHit hit = new RaycastHit();
		
		ray= Camera.main.ScreenPointToRay(Input.mousePosition);
		
		return  (Physics.Raycast(ray ,out hit, 100))? hit.collider.gameObject : null;
	}
	/// <summary>
	/// Disables the PuniCon_miko component, clears its flg and destroys its two spawned objects,
	/// then blocks clicks and hides item and icon UI. SpeakFalse re-enables the component but
	/// leaves flg false.
	/// </summary>
	public virtual void CHARASTOP(){
		UIcamera2.GetComponent<PuniCon_miko>().enabled = false;
		UIcamera2.GetComponent<PuniCon_miko>().flg = false;
		Destroy(UIcamera2.GetComponent<PuniCon_miko>().insObj);
		Destroy(UIcamera2.GetComponent<PuniCon_miko>().insObj2);
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		iconset.SetActive(false);
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f)	;
	}
	
	/// <summary>
	/// About nine seconds in total: 7 s for the sound, a 0.6 s fade, then 1.4 s on the clear
	/// screen. It then sets the next stage's save flag and returns to stage select.
	/// </summary>
	public virtual IEnumerator END(){
		BGMplay(19);
		yield return new WaitForSeconds(7.0f);
		speak.SetActive(false);
		ef2 =  fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP();
		yield return new WaitForSeconds(0.6f);
		stageclear.SetActive(true);
		BGMplay(6);
		yield return new WaitForSeconds(1.4f);
		StageSaveFlag.stage08taro = 1 ;
		Application.LoadLevel("Stage_select");
	}
	
	/// <summary>
	/// Reverses CHARASTOP and closes every info panel; it also returns the character named by
	/// chara_val to idle. chara_val is not reset, so a later close idles that same character again.
	/// </summary>
	public virtual void SpeakFalse(){
		speaktext.text=string.Empty;
		clickstop.SetActive(false);
		UIcamera2.GetComponent<PuniCon_miko>().enabled = true;
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		itemselect.SetActive(true);
		iconset.SetActive(true);
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f)	;
		if(chara_val == 1)
			chara_lcium.animation.CrossFade("chara_lcium@idel",0.3f)	;
		if(chara_val == 2)
			chara_bucyo.animation.CrossFade("chara_bucyo@idel",0.3f)	;
		if(chara_val == 3)
			chara_kasumi.animation.CrossFade("chara_kasumi@idel",0.3f)	;
	}
	/// <summary>
	/// Each of the six equipitem slots is checked in order, and every true slot plays its full
	/// sequence, so several true slots run one after another. In each one, the matching action_col
	/// is active for 0.1 s with its rigidbody woken, so a contact registers within that window.
	/// Slots 1 and 3 also spawn an effect at the player's X/Z, turned 145 degrees about Y.
	/// </summary>
	public virtual IEnumerator ACTION(){
		
		if (js.equipitem[0] == true) {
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
		if (js.equipitem[1] == true) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_belbevik@robot", 0.3f);
			yield return new WaitForSeconds(0.3f);
			BGMplay(12);
			yield return new WaitForSeconds(0.4f);
			BGMplay(16);
			action_ins[1] = Instantiate (action_efe[1], new Vector3 (maincharaX, 0.7f, maincharaZ), Quaternion.Euler (0, 145, 0)) as GameObject;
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
		if (js.equipitem[2] == true) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_belbevik@byebye", 0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(17);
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
		if (js.equipitem[3] == true) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_belbevik@magic", 0.3f);
			yield return new WaitForSeconds(0.6f);
			BGMplay(18);
			action_ins[3] = Instantiate (action_efe[3], new Vector3 (maincharaX, 0.5f, maincharaZ), Quaternion.Euler (0, 145, 0)) as GameObject;
			action_ins[3].SetActive(true);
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
		if (js.equipitem[4] == true) {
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
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[5] == true) {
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
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
	}
	
	/// <summary>
	/// Toggles the saved flag: 0 becomes 1 and mutes; any other value becomes 0 and plays.
	/// </summary>
	public virtual void SoundONOFF(){
		
		if(StageSaveFlag.soundONOFF == 0){
			StageSaveFlag.soundONOFF = 1 ;
			BGMONOFF.mute = true ;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			print("off");
		}else{
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false ;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print("on");
		}
		
	}
	/// <summary>
	/// Shows the give-up dialog and locks control; GiveupOK leaves the stage and GiveupNG resumes
	/// through SpeakFalse.
	/// </summary>
	public virtual void GiveupSel(){
		BGMplay(0);
		giveup.SetActive(true);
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
	/// Zoom-in sets cameraPoint 0 and zoom-out sets 1; each swaps which pair of zoom icons is
	/// shown.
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
	/// <summary>
	/// Fills the help panel with the stage title and clear condition, then locks control until Back
	/// calls SpeakFalse.
	/// </summary>
	public virtual void HELP(){
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text ="[FFFF00]-ステージ07・タロウマル-\n[FFFFFF]「上にまいりまーす」\n"+
			"[FFFF00]-クリア条件-\n[FFFFFF]「エレベーターを起動させよう」";
		help.SetActive(true);
		CHARASTOP();
		BGMplay(0);
	}
	public virtual void Back(){
		help.SetActive(false);
		SpeakFalse();
		BGMplay(7);
	}
	/// <summary>
	/// Opens a share page in the browser with an escaped status text.
	/// </summary>
	public virtual void TWT(){
		Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text="+WWW.EscapeURL("現在７面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}
	/// <summary>
	/// Replaces the clip on the shared source, so each call cuts off whatever sound was playing.
	/// </summary>
	public virtual void BGMplay(int BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	/// <summary>
	/// Resets the three counters to zero.
	/// </summary>
	public virtual void Main(){
		chara_val = 0 ;
		val =0 ;
		book_val = 0 ;
		
	}
}
