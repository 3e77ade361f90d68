/*
 * Runs a stage with two heroines. Start applies the saved sound setting, the available items and
 * the opening message. Update tracks the active heroine and watches for the clear. UI callbacks
 * drive dialogue, help, give-up, zoom, sound and the heroine swap. change_val decides which
 * heroine every branch acts on: 0 means chara_miko with the PuniCon_miko controls, and any other
 * value means chara_taromaru with the PuniCon_belbevik controls. CHARASTOP freezes input before a
 * message, action or menu, and SpeakFalse undoes it, so most flows call them as a pair. Item and
 * progress flags live in the Game_item_twin arrays held by js, and cross-stage state lives in the
 * static StageSaveFlag and CharaMainCamera fields.
 */
using UnityEngine;
using System.Collections;
using System;
// Scene_Stage09.
[Serializable]
public class Scene_Stage09 : MonoBehaviour
{
	/// <summary>
	/// Clips that BGMplay plays on audioSource, looked up by index, so every index passed to
	/// BGMplay must point at the intended cue in this list.
	/// </summary>
	public UnityEngine.AudioClip[] BGM = new UnityEngine.AudioClip[6];
	public UnityEngine.AudioSource audioSource;
	/// <summary>
	/// Clips for BGM2play on audioSource2, the source Start mutes or plays according to the saved
	/// sound setting.
	/// </summary>
	public UnityEngine.AudioClip[] BGM2 = new UnityEngine.AudioClip[3];
	public UnityEngine.AudioSource audioSource2;	
	public UnityEngine.GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	
	/// <summary>
	/// Source that SoundONOFF mutes and stops, or unmutes and plays; BGMBASE is hidden and shown
	/// along with it.
	/// </summary>
	public UnityEngine.AudioSource BGMONOFF;
	public UnityEngine.GameObject BGMBASE;
	public UILabel helptext;
	public UILabel speaktext;
	public UnityEngine.GameObject speak;
	public UnityEngine.GameObject flame;
	public UnityEngine.GameObject flame02;
	public UnityEngine.GameObject flame03;
	public UnityEngine.GameObject flame04;
	public UnityEngine.GameObject UIcamera;
	
	public UnityEngine.GameObject help;
	public UnityEngine.GameObject circle;	
	public UnityEngine.GameObject chara_miko;
	public UnityEngine.GameObject chara_dornemex;
	public UnityEngine.GameObject chara_runaru;
	public UnityEngine.GameObject chara_takuto;
	public UnityEngine.GameObject chara_taromaru;
	public UnityEngine.GameObject chara_lcium;
	public UnityEngine.GameObject chara_bucyo;
	public UnityEngine.GameObject chara_kasumi;
	/// <summary>
	/// Selects which extra character SpeakFalse returns to idle: each value from 1 to 8 maps to one
	/// chara_ object, and any other value animates none.
	/// </summary>
	public int chara_val;
	/// <summary>
	/// Step counters for speaknext and speaknext2; each call adds one, and the second step of
	/// speaknext2 zeroes both.
	/// </summary>
	public int val;
	public int val2;
	public UnityEngine.GameObject[] red_icon = new UnityEngine.GameObject[8];
	public UnityEngine.GameObject[] bule_icon = new UnityEngine.GameObject[8];
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;
	public UnityEngine.GameObject memopic;
	public UnityEngine.GameObject itempic;
	public UnityEngine.GameObject charapic;
	public UnityEngine.GameObject charapic_face;
	public UnityEngine.GameObject mainchara;
	public UnityEngine.GameObject UIcamera_miko;
	public UnityEngine.GameObject UIcamera_belbevik;
	public UnityEngine.GameObject UIcamera2_miko;
	public UnityEngine.GameObject UIcamera2_belbevik;
	public UnityEngine.GameObject clickstop_miko;
	public UnityEngine.GameObject clickstop_belbevik;
	public UnityEngine.GameObject itemselect_miko;
	public UnityEngine.GameObject itemselect_belbevik;
	public UnityEngine.GameObject miko_set;
	public UnityEngine.GameObject belbevik_set;
	/// <summary>
	/// Which heroine is under control: 0 means chara_miko and any other value the chara_taromaru
	/// side; CHANGE flips it between 0 and 1.
	/// </summary>
	public int change_val;
	public UnityEngine.GameObject archives;		
	public UnityEngine.GameObject NGcol;
	public UnityEngine.GameObject Book;
	public UnityEngine.GameObject Bookstand;
	public UnityEngine.GameObject door_belbevik;
	public UnityEngine.GameObject door_miko;
	public UnityEngine.GameObject EV_miko;
	public UnityEngine.GameObject EV_belbevik;
	public UnityEngine.GameObject UFO;
	public UnityEngine.GameObject UFOcol;
	
	public UnityEngine.GameObject OKbox01;
	public UnityEngine.GameObject OKbox02;
	public UnityEngine.GameObject goal01;
	public UnityEngine.GameObject goal02;
	
	public UnityEngine.GameObject stageclear;
	public UnityEngine.GameObject anotheropen;
	public UnityEngine.GameObject giveup;
	public UnityEngine.GameObject iconset;
	public UnityEngine.GameObject ZOOMINicon;
	public UnityEngine.GameObject ZOOMOUTicon;
	public UnityEngine.GameObject ZOOMINicon2;
	public UnityEngine.GameObject ZOOMOUTicon2;
	/// <summary>
	/// Per-item slots indexed by equipitem number: action_col holds the hit collider that is
	/// briefly enabled, action_efe the effect prefab, and action_ins the last spawned copy.
	/// </summary>
	public UnityEngine.GameObject[] action_col = new UnityEngine.GameObject[6];
	public UnityEngine.GameObject[] action_efe = new UnityEngine.GameObject[6];
	public UnityEngine.GameObject[] action_ins = new UnityEngine.GameObject[6];
	public UnityEngine.GameObject efeectcol;
	public UnityEngine.GameObject efeectcol2;
	
	/// <summary>
	/// Ground position of the active heroine, copied each frame by Update so ACTION can spawn
	/// effects at her X and Z with its own fixed height.
	/// </summary>
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;
	public Vector3 mainchara2PT;
	public float mainchara2X;
	public float mainchara2Z;
	public UnityEngine.GameObject fadein;
	public TweenAlpha ef2;
	public UnityEngine.GameObject aa;
	/// <summary>
	/// Shared item and flag store: item marks which items are offered, equipitem which one is
	/// equipped, and gameflag holds the stage progress bits.
	/// </summary>
	public Game_item_twin js;
	
	public UnityEngine.GameObject sc;	
	/// <summary>
	/// Resets zoom to the near view and hides the archive tablet if it was already collected. It
	/// then applies the saved sound setting: 0 unmutes and plays audioSource2, 1 mutes and stops
	/// it, and any other value changes neither.
	/// </summary>
	public virtual void  Start (){
		CharaMainCamera.cameraPoint = 0;
		if (StageSaveFlag.archives09 == 1) {
			archives.SetActive(false);
		}
		
		// js must be resolved here before the lines below or Update read it; aa must carry a
		// Game_item_twin component.
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;		
		
		if (StageSaveFlag.soundONOFF == 0) {
			this.BGMBOX.SetActive(true);
			audioSource2.mute=false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		if (StageSaveFlag.soundONOFF == 1) {
			audioSource2.mute=true;
			audioSource2.Stop();	
			this.BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";	
		}
		// Freezes the controls so the opening message is read before play; SpeakFalse restores
		// them when the message is closed.
		CHARASTOP ();
		BGMplay(0);
		// Items 0 to 3 and 6 to 9 are made available; this method leaves items 4 and 5 untouched.
		js.item[0]= true;
		js.item[1]= true;
		js.item[2]= true;
		js.item[3]= true;
		js.item[6]= true;
		js.item[7]= true;
		js.item[8]= true;
		js.item[9]= true;
		speak.SetActive(true);		
		// Opening message with colour markup, stating the stage goal.
		speaktext.text = "\n[FFFF00]　ステージ09　クリア条件\n「２人を下降ポイントへ到着させよう」" ;
	}
	/// <summary>
	/// Each frame: the active heroine's point for ACTION's effects and her joystick; the clear once
	/// both goal zones hold their heroine (flags 14 and 15, with flag 7 as a one-shot latch); taps.
	/// </summary>
	public virtual void  Update (){
		// Only the active heroine's point is refreshed; the other heroine's stored X and Z keep
		// the values from when she was last active.
		if (change_val == 0) {
			maincharaPT = efeectcol.transform.position;
			maincharaX = maincharaPT.x;
			maincharaZ = maincharaPT.z;
			// Re-enabled every frame, which also undoes the Sel_col hide below one frame later.
			UIcamera2_miko.SetActive(true);
		} else {
			mainchara2PT = efeectcol2.transform.position;
			mainchara2X = mainchara2PT.x;
			mainchara2Z = mainchara2PT.z;
			UIcamera2_belbevik.SetActive(true);
		}
		if (js.gameflag[7] && js.gameflag[14] && js.gameflag[15]) {
			// CLEAR runs as a coroutine, so its fade and waits span later frames while Update
			// keeps running.
			StartCoroutine_Auto( CLEAR());
			js.gameflag[7]=false;
		}
		// A tap is resolved by CLICK; a miss returns early, and otherwise the name of the hit
		// object chooses the reaction.
		if (Input.GetMouseButtonDown(0)) {
			sc = CLICK ();
			if (sc == null) {
				return;
			}
			// Tapping Sel_col hides the active heroine's joystick camera object; the unconditional
			// SetActive(true) at the top of Update shows it again on the following frame.
			if (sc.name == "Sel_col") {
				if (change_val == 0) {
					UIcamera2_miko.SetActive(false);
				} else {
					UIcamera2_belbevik.SetActive(false);
				}
			} else if (sc.name == "obj_archive") {
				CHARASTOP ();
				BGMplay(2);
				speak.SetActive(true);
				speaktext.text = "\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
				StageSaveFlag.archives09 = 1;
				archives.SetActive(false);
			} else if (sc.name == "Book") {
				// The book is taken; INBoxFlagOFF_book sets it on its stand.
				BGMplay(2);
				Book.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Casts a ray from the main camera through the mouse point, reaching up to 100 units. Returns
	/// the GameObject of the first collider hit, or null when nothing lies in range. Needs a camera
	/// tagged as main.
	/// </summary>
	public virtual GameObject CLICK (){
		Ray ray = new Ray();
		RaycastHit mineHit = new RaycastHit();		
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);	
		if(Physics.Raycast(ray,out mineHit,100)){
			return mineHit.collider.gameObject ;
		} else {
			return null;
		}		
	}
	/// <summary>
	/// Freezes the active heroine. Disables her joystick component, clears its flg and destroys its
	/// spawned insObj and insObj2. Raises the click blocker, hides item selection and plays idle.
	/// The hidden iconset and the blocker stay that way until SpeakFalse.
	/// </summary>
	public virtual void  CHARASTOP (){
		iconset.SetActive(false);
		if (change_val == 0) {
			((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).enabled =false;
			((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).flg = false;
			UnityEngine.Object.Destroy(((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).insObj);
			UnityEngine.Object.Destroy(((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).insObj2);
			clickstop_miko.SetActive(true);
			itemselect_miko.SetActive(false);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		} else {
			((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).enabled =false;
			((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).flg = false;
			UnityEngine.Object.Destroy(((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj);
			UnityEngine.Object.Destroy(((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj2);
			clickstop_belbevik.SetActive(true);
			itemselect_belbevik.SetActive(false);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);			
		}
		
	}
	/// <summary>
	/// Fades in the cover and freezes control. Shows the clear banner after 0.6 s, then 1.4 s later
	/// unlocks stage 10 and loads Stage_select, 2.0 s after the start. The unlock is written before
	/// the load call, so it is already stored when the scene changes.
	/// </summary>
	public virtual IEnumerator  CLEAR (){
		ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
		ef2.Play( true );
		fadein.SetActive(true);
		CHARASTOP ();
		yield return new WaitForSeconds( 0.6f);	
		stageclear.SetActive(true);
		BGMplay(6);
		yield return new WaitForSeconds( 1.4f);
		StageSaveFlag.stage10 =1;
		Application.LoadLevel("Stage_select");
	}
	/// <summary>
	/// First call (val 1) shows the next line and sets gameflag 9; second call (val 2) starts
	/// COMEON. Later calls only raise val until speaknext2 resets it.
	/// </summary>
	public virtual void  speaknext (){
		val++;
		// Prints the step plus one, for example 2 on the first call.
		print (val + 1);
		if (val == 1) {
			BGMplay(0);
			speaktext.text = "あー…今の私のサイズなら\nこの景品の取り出し口から中に\n入れるんじゃないかしら？" ;
			// Once flag 9 is set, item 4 in ACTION plays only its short gesture instead of
			// resizing, because that flag is tested first.
			js.gameflag[9]=true;
		}
		if (val == 2) {
			StartCoroutine_Auto( COMEON());
		
		}
	}
	
	/// <summary>
	/// COMEON makes the first call (val2 1). The next call shows the last line, swaps flame03 for
	/// flame, and zeroes val and val2 so both sequences start from their first step again.
	/// </summary>
	public virtual void  speaknext2 (){
		val2++;
		print (val2 + 1);
		if (val2 == 1) {
			BGMplay(0);
			speaktext.text = "…なんとか中に入れたみたいね" ;
		}
		if (val2 == 2) {
			BGMplay(0);
			speaktext.text = "さて！\nで…どうしようかしら" ;
			flame03.SetActive(false);
			flame.SetActive(true);
			val = 0;
			val2 = 0;		
		}
	
	}	
	/// <summary>
	/// Hides the dialogue, fades the cover in over 1 s, moves mainchara to a fixed spot while
	/// hidden, then fades out over 0.5 s. Reopens the dialogue in flame03 and calls speaknext2 for
	/// its first line. The move happens behind the fade, so the jump is not seen.
	/// </summary>
	public virtual IEnumerator  COMEON (){	
		speak.SetActive(false);
		flame02.SetActive(false);
		ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
		ef2.Play( true );
		fadein.SetActive(true);
		yield return new WaitForSeconds( 1f );	
		mainchara.transform.position = new Vector3 (-25.9f,0.45f,-20.4f);
		ef2.Play( false );
		yield return new WaitForSeconds( 0.5f);			
		fadein.SetActive(false);	
		flame03.SetActive(true);
		speak.SetActive(true);
		speaknext2 ();
	}	
	/// <summary>
	/// Closes every message and picture panel and gives control back. Shows iconset, lowers the
	/// active heroine's click blocker, re-enables her joystick and item selection, and plays idle.
	/// chara_val then idles one extra character; with 7 or 8 a heroine's idle is simply replayed.
	/// </summary>
	public virtual void  SpeakFalse (){
		speaktext.text = string.Empty;
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		iconset.SetActive(true);
		if (change_val == 0) {
			clickstop_miko.SetActive(false);
			((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).enabled =true;
			itemselect_miko.SetActive(true);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		} else {
			clickstop_belbevik.SetActive(false);
			((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).enabled =true;
			itemselect_belbevik.SetActive(true);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			}
		if (chara_val == 1) {
			chara_dornemex.animation.CrossFade("chara_neo@idel",0.3f);
		}
		if (chara_val == 2) {
			chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);			
		}
		if (chara_val == 3) {
			chara_takuto.animation.CrossFade("chara_takuto@idel",0.3f);		
		}
		if (chara_val ==4 ) {
			chara_lcium.animation.CrossFade("chara_lcium@idel",0.3f);			
		}
		if (chara_val == 5 ) {
			chara_bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);			
		}
		if (chara_val == 6) {
			chara_kasumi.animation.CrossFade("chara_kasumi@idel",0.3f);			
		}
		if (chara_val == 7) {
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);				
		}
		if (chara_val == 8) {
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);			
		}
	
	}
	/// <summary>
	/// Plays the action of each equipped slot in turn: slots 0 to 5 for chara_miko, 7 to 12 for
	/// chara_taromaru. Each sequence freezes control, animates, spawns its effect at the stored X
	/// and Z with a 145 degree yaw, enables its collider for 0.1 s, returns to idle and calls
	/// SpeakFalse. The checks are separate ifs, so several equipped slots would run back to back.
	/// </summary>
	public virtual IEnumerator  ACTION (){
		if (change_val == 0) {
			if (js.equipitem[0]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_miko.animation.CrossFade("chara_miko@action01",0.3f);	
				yield return new WaitForSeconds( 0.5f);	
				// The collider is switched on and woken so physics registers it, then switched off
				// 0.1 s later. Slot 0 lasts 0.1+0.5+0.1+0.3+0.3 = 1.3 s in all.
				action_col[0].SetActive(true);
				action_col[0].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[0].SetActive(false);
				yield return new WaitForSeconds( 0.3f);					
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();	
			}
			if (js.equipitem[1]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_miko.animation.CrossFade("chara_miko@panch",0.3f);	
				yield return new WaitForSeconds( 0.7f);	
				BGMplay(9);
				// Spawned at a fixed height of 0.6; the reference in action_ins is overwritten on
				// each use, and the copy is not destroyed in this method.
				action_ins[1] = (GameObject)UnityEngine.Object.Instantiate(action_efe[1], new Vector3(maincharaX, 0.6f, maincharaZ), Quaternion.Euler(0, 145, 0));
				action_ins[1].SetActive(true);
				action_col[1].SetActive(true);
				action_col[1].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[1].SetActive(false);
				yield return new WaitForSeconds( 0.1f);					
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();		
			}
			if (js.equipitem[2]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_miko.animation.CrossFade("chara_miko@rappa",0.3f);	
				yield return new WaitForSeconds( 0.2f);	
				action_ins[2] = (GameObject)UnityEngine.Object.Instantiate(action_efe[2], new Vector3(maincharaX, 1.0f, maincharaZ), Quaternion.Euler(0, 145, 0));
				action_ins[2].SetActive(true);
				BGMplay(16);
				yield return new WaitForSeconds( 0.2f);
				action_col[2].SetActive(true);
				action_col[2].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[2].SetActive(false);
				yield return new WaitForSeconds( 0.6f);					
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();		
			
			}
			if (js.equipitem[3]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_miko.animation.CrossFade("chara_miko@nurse",0.3f);		
				yield return new WaitForSeconds( 0.1f);	
				BGMplay(17);
				yield return new WaitForSeconds( 0.3f);	
				// The same cue is started twice, 0.3 s apart; the second call restarts the clip.
				BGMplay(17);
				action_ins[3] = (GameObject)UnityEngine.Object.Instantiate(action_efe[3], new Vector3(maincharaX, 0.4f, maincharaZ), Quaternion.Euler(0, 145, 0));
				action_ins[3].SetActive(true);
				yield return new WaitForSeconds( 0.4f);	
				BGMplay(18);
				action_col[3].SetActive(true);
				action_col[3].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[3].SetActive(false);
				yield return new WaitForSeconds( 0.6f);					
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds( 0.1f);			
				SpeakFalse ();		
			}
			// Item 4 has three outcomes, tested in order: with flag 9 set, only a gesture plays;
			// with flag 8 set, chara_miko grows back; otherwise she shrinks.
			if (js.equipitem[4]) {
				if (js.gameflag[9]){
				CHARASTOP ();
					
				yield return new WaitForSeconds( 0.1f);
				chara_miko.animation.CrossFade("chara_miko@yareyare",0.3f);			
				yield return new WaitForSeconds( 0.1f);	
				BGMplay(8);
				yield return new WaitForSeconds( 0.3f);
				// The consecutive waits add up to 1.0 s before idle.
				yield return new WaitForSeconds( 0.1f);
				yield return new WaitForSeconds( 0.6f);					
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();	
				} else if (js.gameflag[8]){
				CHARASTOP ();
					
				yield return new WaitForSeconds( 0.1f);
				chara_miko.animation.CrossFade("chara_miko@jump",0.3f);			
				yield return new WaitForSeconds( 0.1f);	
				BGMplay(26);
				chara_miko.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
				yield return new WaitForSeconds( 0.1f);
				chara_miko.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
				yield return new WaitForSeconds( 0.1f);
				chara_miko.transform.localScale = new Vector3 (0.9f, 0.9f, 0.9f);
				yield return new WaitForSeconds( 0.1f);
				chara_miko.transform.localScale = new Vector3 (1.0f, 1.0f, 1.0f);
				yield return new WaitForSeconds( 0.1f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);
				js.item[0]= true;
				js.item[1]= true;
				js.item[2]= true;
				js.gameflag[8]=false;
				SpeakFalse ();					
				} else {
				CHARASTOP ();
					
				yield return new WaitForSeconds( 0.1f);
				chara_miko.animation.CrossFade("chara_miko@jump",0.3f);			
				yield return new WaitForSeconds( 0.1f);	
				BGMplay(26);
				chara_miko.transform.localScale = new Vector3 (0.9f, 0.9f, 0.9f);
				yield return new WaitForSeconds( 0.1f);
				chara_miko.transform.localScale = new Vector3 (0.8f, 0.8f, 0.8f);
				yield return new WaitForSeconds( 0.1f);
				chara_miko.transform.localScale = new Vector3 (0.7f, 0.7f, 0.7f);
				yield return new WaitForSeconds( 0.1f);
				chara_miko.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
				yield return new WaitForSeconds( 0.1f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);
				js.item[0]= false;
				js.item[1]= false;
				js.item[2]= false;
				js.gameflag[8]=true;
				SpeakFalse ();					
				}
			}
			if (js.equipitem[5]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_miko.animation.CrossFade("chara_miko@swim",0.3f);		
				// The effect appears together with the swim animation, 0.2 s before the sound and
				// the collider.
				action_ins[5] = (GameObject)UnityEngine.Object.Instantiate(action_efe[5] , new Vector3(maincharaX, 0.5f, maincharaZ) , Quaternion.Euler(0, 145, 0) );
				action_ins[5].SetActive(true);
				yield return new WaitForSeconds( 0.2f);	
				BGMplay(28);
				action_col[5].SetActive(true);
				action_col[5].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[5].SetActive(false);
				yield return new WaitForSeconds( 1.0f);					
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();		
			}
		} else {
		// Same pattern as slot 0 for the second heroine, using slot 7's collider.
		if (js.equipitem[7]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_taromaru.animation.CrossFade("chara_miko@action01",0.3f);	
				yield return new WaitForSeconds( 0.5f);	
				action_col[7].SetActive(true);
				action_col[7].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[7].SetActive(false);
				yield return new WaitForSeconds( 0.3f);					
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();	
			}
			if (js.equipitem[8]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@robot",0.3f);	
				yield return new WaitForSeconds( 0.3f);	
				BGMplay(19);
				yield return new WaitForSeconds( 0.4f);	
				BGMplay(20);
				// Spawned at mainchara2X and mainchara2Z, which Update refreshes only while
				// change_val is not 0.
				action_ins[8] = (GameObject)UnityEngine.Object.Instantiate(action_efe[8], new Vector3(mainchara2X, 0.7f, mainchara2Z), Quaternion.Euler(0, 145, 0));
				action_ins[8].SetActive(true);
				action_col[8].SetActive(true);
				action_col[8].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[8].SetActive(false);
				yield return new WaitForSeconds( 0.1f);					
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();		
			}
			if (js.equipitem[9]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@byebye",0.3f);		
				yield return new WaitForSeconds( 0.1f);
				BGMplay(21);
				yield return new WaitForSeconds( 0.3f);	
				action_col[9].SetActive(true);
				action_col[9].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[9].SetActive(false);
				yield return new WaitForSeconds( 0.6f);					
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();				
			}
			if (js.equipitem[10]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@magic",0.3f);			
				yield return new WaitForSeconds( 0.6f);
				BGMplay(22);
				action_ins[10] = (GameObject)UnityEngine.Object.Instantiate(action_efe[10], new Vector3(mainchara2X, 0.5f, mainchara2Z), Quaternion.Euler(0, 145, 0));
				action_ins[10].SetActive(true);
				yield return new WaitForSeconds( 0.1f);	
				action_col[10].SetActive(true);
				action_col[10].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[10].SetActive(false);
				yield return new WaitForSeconds( 0.6f);					
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();			
			}
			if (js.equipitem[11]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@JK",0.3f);			
				yield return new WaitForSeconds( 0.3f);
				action_ins[11] = (GameObject)UnityEngine.Object.Instantiate(action_efe[11], new Vector3(mainchara2X, 0.6f, mainchara2Z), Quaternion.Euler(0, 145, 0));
				action_ins[11].SetActive(true);
				BGMplay(27);
				action_col[11].SetActive(true);
				action_col[11].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[11].SetActive(false);
				yield return new WaitForSeconds( 0.6f);					
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();					
			}	
			if (js.equipitem[12]) {
				CHARASTOP ();
				yield return new WaitForSeconds( 0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@onmyou",0.3f);			
				yield return new WaitForSeconds( 0.3f);
				action_ins[12] = (GameObject)UnityEngine.Object.Instantiate(action_efe[12], new Vector3(mainchara2X, 0.0f, mainchara2Z), Quaternion.Euler(0, 145, 0));
				action_ins[12].SetActive(true);
				BGMplay(29);				
				action_col[12].SetActive(true);
				action_col[12].rigidbody.WakeUp();
				yield return new WaitForSeconds( 0.1f);
				action_col[12].SetActive(false);
				yield return new WaitForSeconds( 0.8f);					
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds( 0.3f);			
				SpeakFalse ();					
			}
		}
	}
	/// <summary>
	/// Toggles the saved setting. 0 becomes 1, muting and stopping BGMONOFF and hiding BGMBASE; any
	/// other value becomes 0 and restarts playback. The icon sprite follows the new state, using
	/// the same names as Start.
	/// </summary>
	public virtual void  SoundONOFF (){
		if (StageSaveFlag.soundONOFF == 0) {
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute=true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			print ("off");
		} else {
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute=false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print ("on");
		}
	
	}
	/// <summary>
	/// Opens the give-up dialog and freezes control. GiveupOK then leaves for Stage_select without
	/// writing any save flag, and GiveupNG closes the dialog and restores control through
	/// SpeakFalse.
	/// </summary>
	public virtual void  GiveupSel (){
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP ();
	}
	public virtual void  GiveupOK (){
		BGMplay(0);
		Application.LoadLevel("Stage_select");
	}
	public virtual void  GiveupNG (){
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse ();
	}
	/// <summary>
	/// CharaMainCamera.cameraPoint is a shared static: this method and Start set 0, and CamaraOut
	/// sets 1. Each zoom button hides itself and shows its counterpart.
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
	/// Swaps control. The departing heroine becomes kinematic so physics stops moving her, her
	/// joystick flg clears, and its spawned objects are destroyed. The other heroine's set and item
	/// selection are shown, and change_val goes from 1 to 0, or from any other value to 1.
	/// </summary>
	public virtual void  CHANGE (){
		if (change_val == 1) {
			itemselect_belbevik.SetActive(false);
			itemselect_miko.SetActive(true);
			chara_taromaru.rigidbody.isKinematic = true;
			chara_miko.rigidbody.isKinematic = false;
			((PuniCon_belbevik)UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik))).flg = false;
			UnityEngine.Object.Destroy(((PuniCon_belbevik)UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj);
			UnityEngine.Object.Destroy(((PuniCon_belbevik)UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj2) ;
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			belbevik_set.SetActive(false);
			miko_set.SetActive(true);
			BGMplay(23);
			change_val = 0;
		} else {
			itemselect_belbevik.SetActive(true);
			itemselect_miko.SetActive(false);
			chara_taromaru.rigidbody.isKinematic = false;
			chara_miko.rigidbody.isKinematic = true;
			((PuniCon_miko)UIcamera_miko.GetComponent(typeof(PuniCon_miko))).flg = false;
			UnityEngine.Object.Destroy(((PuniCon_miko)UIcamera_miko.GetComponent(typeof(PuniCon_miko))).insObj);
			UnityEngine.Object.Destroy(((PuniCon_miko)UIcamera_miko.GetComponent(typeof(PuniCon_miko))).insObj2) ;
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
			miko_set.SetActive(false);
			belbevik_set.SetActive(true);
			change_val = 1;	
			BGMplay(23);		
		}
	}
	/// <summary>
	/// Shows the help panel with a tutorial picture, the stage title and the goal text, and freezes
	/// control; Back closes it and restores control through SpeakFalse.
	/// </summary>
	public virtual void  HELP (){
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text = "[FFFF00]-ステージ09-\n[FFFFFF]「入れ替わってる！」\n[FFFF00]-クリア条件-\n[FFFFFF]「２人を下降ポイントへ到着させよう」";
		help.SetActive(true);
		CHARASTOP ();
		BGMplay(0);
		
	}
	
	public virtual void  Back (){
		help.SetActive(false);
		SpeakFalse ();
		BGMplay(7);
		
	}
	/// <summary>
	/// Opens the system browser on a share page; the text parameter is URL-escaped so the message
	/// and its spaces survive in the query string.
	/// </summary>
	public virtual void  TWT (){
		Application.OpenURL($"http://twitter.com/share?url=http://studio.example/regebu_app.htm&text={WWW.EscapeURL("現在９面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」")}");
	}
	/// <summary>
	/// Plays any cue, not only music: sets audioSource's clip to BGM[BGMno] and starts it, cutting
	/// off whatever that source was playing. BGMno must be a valid index into BGM.
	/// </summary>
	public virtual void  BGMplay ( int BGMno  ){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	/// <summary>
	/// Same as BGMplay but for audioSource2 and BGM2; the source's mute state is not changed, so a
	/// mute set by Start still applies.
	/// </summary>
	public virtual void  BGM2play ( int BGMno  ){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();	
	}	
	/// <summary>
	/// Resets the dialogue counters and the extra-character choice, and hands control back to
	/// chara_miko by setting change_val to 0.
	/// </summary>
	public virtual void  Main (){
		chara_val = 0;
		val = 0;
		val2 = 0;
		change_val = 0;
	}
}
