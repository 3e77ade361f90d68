/*
 * Runs one stage scene. Each mouse press raycasts from the main camera, and the name of the object
 * it hits picks the dialogue to show, the sound to play and the progress flags to set in the
 * shared Game_item_miko component (js). Most interactions call CHARASTOP first to freeze movement
 * and the UI, and SpeakFalse reverses that. A quiz runs as a chain of panels: QUIZ_02 to QUIZ_07
 * each move one panel forward, and QUIZ_NG sends it back to the first. The stage ends through the
 * box dialogue (speaknext) or the trigger: both fade out, set the static StageSaveFlag.stage06taro
 * and load Stage_select.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage05taro : MonoBehaviour {
	
	/// <summary>
	/// Clips are picked by index through BGMplay, and the index is the only selector. The Inspector
	/// array must hold every index used in this class, the highest being 20.
	/// </summary>
	public AudioClip[] BGM=new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips for audioSource2, picked through BGM2play. Indexes 0 and 1 are used. Start also mutes
	/// or starts this source according to the saved sound setting.
	/// </summary>
	public AudioClip[] BGM2=new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	/// <summary>
	/// Step counter for speaknext. The box click resets it to 0, so the first speaknext call sees
	/// 1.
	/// </summary>
	public int val;
	public UILabel helptext;
	
	public UILabel speaktext;
	public GameObject speak;
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject cicon;
	
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject help;
	public GameObject chara_lcium;
	public GameObject chara_bucyo;
	/// <summary>
	/// Which NPC was last talked to (1 for chara_lcium, 2 for chara_bucyo), so SpeakFalse can
	/// return that one to its idle animation. It is not cleared afterwards.
	/// </summary>
	public int chara_val;
	
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;
	public GameObject memopic;
	public GameObject itempic;
	public GameObject itempic_mini;
	public GameObject charapic;
	public GameObject charapic_face;
	public GameObject clickstop;
	
	public GameObject mainchara;
	
	public GameObject itemselect;
	
	
	public GameObject archives;
	public GameObject archives_game;

	
	public GameObject QUIZ;
	/// <summary>
	/// Quiz panels, shown one at a time. The QUIZ methods address them by indexes 1 through 6.
	/// </summary>
	public GameObject[] QUIZ_no=new GameObject[6];
	
	public GameObject EV;
	
	public GameObject door;
	public GameObject box;
	
	public GameObject wallcol;
	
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
	/// All three action arrays are indexed by equipped item slot. action_col holds colliders that
	/// are switched on briefly, action_efe holds effect prefabs, and action_ins holds the spawned
	/// copy.
	/// </summary>
	public GameObject[] action_col=new GameObject[6];
	public GameObject[] action_efe=new GameObject[6];
	public GameObject[] action_ins=new GameObject[6];
	
	public GameObject efeectcol;
	/// <summary>
	/// Refreshed from efeectcol every frame, so ACTION spawns its effect at the character's current
	/// X/Z.
	/// </summary>
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;
	
	
	public GameObject passbord01;
	
	
	
	
	//tween
	public GameObject fadein;
	public TweenAlpha ef2;
	
	
	
	//抽出
	public GameObject aa;
	/// <summary>
	/// Cached in Start from aa. It holds item, equipitem and gameflag, which gate every interaction
	/// here.
	/// </summary>
	public Game_item_miko js;
	/// <summary>
	/// Last clicked object. speaknext reads it later to play the box-open animation, so it must
	/// still be the box when that step runs.
	/// </summary>
	public GameObject sc;

	/// <summary>
	/// cameraPoint 0 is the same zoomed-in state that CamaraIn sets, so the scene opens zoomed in.
	/// </summary>
	public virtual void Start(){

		CharaMainCamera.cameraPoint=0;


		// If the archive tablet was already collected on an earlier visit, its hit component on
		// archives_game is switched off.
		if(StageSaveFlag.archives06==1){
			((HitAction_robot_meshon) archives_game.GetComponent(typeof(HitAction_robot_meshon))).enabled = false;
		}


		
		//抽出
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
		
		//オーディオ
		if(StageSaveFlag.soundONOFF==0){
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		if(StageSaveFlag.soundONOFF==1){
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}



		
		
		
		// The stage-goal message opens with input frozen, so the player has to dismiss it first.
		CHARASTOP();
		
		BGMplay(0);
		speak.SetActive( true);
		speaktext.text = "\n[FFFF00]　ステージ05　クリア条件\n　「隠された衣装を手に入れよう」";

		// Item slots 0 and 1 count as owned from the start of this stage.
		js.item[0]=true;
		js.item[1]=true;

	}
	
	public virtual void Update(){

		// This position is recomputed every frame, even when no action is running.
		maincharaPT=efeectcol.transform.position;
		maincharaX=maincharaPT.x;
		maincharaZ=maincharaPT.z;
		
		// UIcamera2 is switched back on every frame. A Sel_col click that hides it therefore only
		// lasts until the next Update.
		UIcamera2.SetActive(true);
		
		// The two checks together keep wallcol off exactly while equipitem[2] is equipped, and
		// this is re-applied every frame.
		if(js.equipitem[2]){
			wallcol.SetActive(false);
		}
		if(!js.equipitem[2]){
			wallcol.SetActive(true);
		}
		
		// One raycast per press. A null result means nothing was hit within 100 units, and the
		// frame ends there. The name checks below are separate ifs, but the names differ, so at
		// most one branch fires.
		if (Input.GetMouseButtonDown (0)) {
			sc=CLICK();
			if (!sc) {
				return;
			}
			if (sc.name == "Sel_col") {
				UIcamera2.SetActive(false);
			}
			if (sc.name == "obj_archive") {
				CHARASTOP();
				BGMplay(2);
				speak.SetActive( true);
				speaktext.text = "\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
				// The collected flag is static, so it survives the scene change and disables the
				// archive hit in Start on the next visit.
				StageSaveFlag.archives06=1;
				archives.SetActive(false);
			}
			if (sc.name == "BG_warehouse2_shutter") {
				CHARASTOP();
				BGMplay(0);
				speak.SetActive( true);
				speaktext.text = "あれ…？また動かなくなってる\nということはこのフロアで何か\nしなきゃいけないってことだよね";
			}
			if (sc.name == "BG_GameCenter_poster") {
				CHARASTOP();
				BGMplay(0);
				speak.SetActive( true);
				speaktext.text = "格闘ゲーム[FFFD77]「鬼魂」のポスターだ\n[FFFFFF]オニスピって略すんだよね～\n格ゲーは２Ｄの方が好きかな\nお店では乱入が怖いんだけど";
			}
			if (sc.name == "BG_GameCenter_Beverages") {
				CHARASTOP();
				BGMplay(0);
				speak.SetActive( true);
				speaktext.text = "青色のジュースの自動販売機だ\n小銭もってても今は喉かわいてないから\n別にいいかなー";
			}
			if (sc.name == "BG_GameCenter_UFO") {
				CHARASTOP();
				BGMplay(0);
				speak.SetActive( true);
				speaktext.text = "ＵＦＯキャッチャーだね！\nでもクレーンが無くて故障中みたい…\n中の景品は[FFFD77]猫のぬいぐるみと\nワニのぬいぐるみかな";
			}
			if (sc.name == "BG_GameCenter_game") {
				CHARASTOP();
				BGMplay(0);
				speak.SetActive( true);
				speaktext.text = "アーケード筐体が置いてある\n…けど画面には何も映ってないよ";
			}
			// gameflag[2] records that the coin is held. The first click grants it and shows the
			// small item picture, and later clicks only repeat a message.
			if (sc.name == "obj_exchanger") {
				if(js.gameflag[2]){
					CHARASTOP();
					BGMplay(0);
					speak.SetActive( true);
					speaktext.text = "もう小銭は十分だよ…";
				}
				else{
					CHARASTOP();
					BGMplay(13);
					speak.SetActive( true);
					speaktext.text = "\n　[FFFD77]両替をして100円玉を手に入れた";
					js.gameflag[2]=true;
					itempic_mini.SetActive( true);
				}
			}
			// gameflag[0] decides whether this cabinet shows the video clue or the blank-screen
			// text.
			if (sc.name == "BG_GameCenter_game12") {
				if(js.gameflag[0]){
					CHARASTOP();
					BGMplay(0);
					speak.SetActive( true);
					speaktext.text = "[FFFD77]なにか映像が映ってる…\nなんだろう…？これは僕…？\nうーん…でも何してるんだろう？";
					itempic.SetActive( true);
					picturesprite_item.spriteName = "Ivent_icon01";
				}
				else{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive( true);
					speaktext.text = "アーケード筐体が置いてある\n…けど画面には何も映ってないよ";
				}
			}
			// Checks run in this order: a cleared quiz (gameflag[3]) wins first. Then gameflag[1]
			// and gameflag[2] are both needed to start the quiz. The early returns end Update for
			// this frame.
			if (sc.name == "BG_GameCenter_game02") {
				
				if(js.gameflag[3]){
					CHARASTOP();
					BGMplay(0);
					speak.SetActive( true);
					speaktext.text = "クイズっていうか\n記憶力テストっていうか…\nまあそれはそれでいっか";
					itempic.SetActive( true);
					picturesprite_item.spriteName = "Ivent_icon02";
					return;
				}
				
				if(js.gameflag[1]){
					if(js.gameflag[2]){
						CHARASTOP();
						BGMplay(18);
						speak.SetActive( true);
						// Starting the quiz swaps flame for flame03 and hides cicon. QUIZ_NG and
						// QUIZ_07 swap them back.
						flame.SetActive( false);
						flame03.SetActive( true);
						cicon.SetActive( false);
						BGM2play(1);
						speaktext.text = "\n[FFFD77]クイズ開始！　正しい答えを選択しよう！";
						QUIZ.SetActive( true);
						picturesprite_item.spriteName = "Ivent_icon01";
					}
					else{
						CHARASTOP();
						BGMplay(0);
						speak.SetActive( true);
						speaktext.text = "クイズゲームかなぁ？\nそれにしても…これ…気になるなぁ\nあ…でも僕[FFFD77]小銭を持ってないよ…";
						itempic.SetActive( true);
						picturesprite_item.spriteName = "Ivent_icon02";
						return;
					}
				}
				else{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive( true);
					speaktext.text = "アーケード筐体が置いてある\n…けど画面には何も映ってないよ";
					return;
				}
			}
			//会話系
			
			if (sc.name == "chara_lcium") {
				// chara_val is set before anything else so SpeakFalse later idles this NPC. The
				// line is chosen by priority: equipitem[1], then equipitem[2], then the default.
				BGMplay(0);
				chara_val=1;
				CHARASTOP();
				charapic.SetActive( true);
				picturesprite_chara.spriteName = "chara_lcium00";
				if(js.equipitem[1]){
					speak.SetActive( true);
					speaktext.text = "プラモデル…でしたっけ？\nそれはこういうショーケースの中には\n入ってたりはしないんですの？";
					sc.animation.CrossFade ("chara_lcium@speak",0.3f);
				}
				else if(js.equipitem[2]){
					charapic_face.SetActive( true);
					picturesprite_chara_face.spriteName = "chara_lcium01";
					speak.SetActive( true);
					speaktext.text = "暖かそうなコートですわね\n私もそこそこのいい毛皮をもってますのよ\nまだお姉さまほど着こなせないですけど";
					sc.animation.CrossFade ("chara_lcium@speak",0.3f);
				}
				else{
					speak.SetActive( true);
					speaktext.text = "ぬいぐるみが飾られてますわね！\nえ？これもゲーム？景品？\n買う訳にはいかないんですの？";
					sc.animation.CrossFade ("chara_lcium@speak",0.3f);
				}
			}
			// Same pattern as the other NPC, plus a gameflag[1] tier that only applies when
			// neither item slot 1 nor 2 is equipped.
			if (sc.name == "chara_bucyo") {
				BGMplay(0);
				chara_val=2;
				CHARASTOP();
				charapic.SetActive( true);
				picturesprite_chara.spriteName = "chara_bucyo00";
				if(js.equipitem[1]){
					speak.SetActive( true);
					speaktext.text = "このフロアもなんやかんや\n[FFFD77]電気で起動しそうなものは多そうやな…\n[FFFFFF]とはいえ全部が全部思い通りに\n動く保証もないやろけどな";
					sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				else if(js.equipitem[2]){
					charapic_face.SetActive( true);
					picturesprite_chara_face.spriteName = "chara_bucyo01";
					speak.SetActive( true);
					speaktext.text = "暖かそうな服やな…\nまあ普通に考えて寒さには強いんやろな\n冷属性耐性ってやつやな！";
					sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				else if(js.gameflag[1]){
					speak.SetActive( true);
					speaktext.text = "おーゲーセンやん！\nショッピングモールとかに入ってるけど\nこういうレトロな雰囲気の店は\nもう珍しいわなー";
					sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				else{
					speak.SetActive( true);
					speaktext.text = "100円玉か？遊びたいんか？\n今こまいの持ってなくてなぁ…\nどっかに両替機でもないやろか";
					sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
			}
			
			
			// item[2] marks the costume as already taken. Otherwise flame is swapped for flame02
			// and the multi-step speaknext dialogue starts from step 0.
			if (sc.name == "obj_box") {
				if(js.item[2]){
					CHARASTOP();
					BGMplay(0);
					speak.SetActive( true);
					speaktext.text = "\n　からっぽ！";
				}
				else {
					CHARASTOP();
					speak.SetActive( true);
					flame02.SetActive( true);
					flame.SetActive( false);
					val=0;
					StartCoroutine (speaknext ());
				}
			}

		}
		
	}
	
		//QUIZ
	public virtual void QUIZ_NG(){

		BGMplay(17);
		BGM2play(0);
		speak.SetActive( true);
		speaktext.text = "\n　　　　　[F24242]ざんねん！\n　　もう一度最初から挑戦しよう！";
		flame.SetActive( true);
		flame03.SetActive( false);
		QUIZ.SetActive( false);
		cicon.SetActive( true);
		//正解リセット
		QUIZ_no[1].SetActive( true);
		QUIZ_no[2].SetActive( false);
		QUIZ_no[3].SetActive( false);
		QUIZ_no[4].SetActive( false);
		QUIZ_no[5].SetActive( false);
		QUIZ_no[6].SetActive( false);
	}
	/// <summary>
	/// QUIZ_02 through QUIZ_06 each move forward by exactly one panel: the current one is hidden
	/// and the next is shown. For example, QUIZ_02 goes from panel 1 to panel 2.
	/// </summary>
	public virtual void QUIZ_02(){

		BGMplay(16);
		QUIZ_no[1].SetActive( false);
		QUIZ_no[2].SetActive( true);
	}
	public virtual void QUIZ_03(){

		BGMplay(16);
		QUIZ_no[2].SetActive( false);
		QUIZ_no[3].SetActive( true);
	}
	public virtual void QUIZ_04(){

		BGMplay(16);
		QUIZ_no[3].SetActive( false);
		QUIZ_no[4].SetActive( true);
	}
	public virtual void QUIZ_05(){

		BGMplay(16);
		QUIZ_no[4].SetActive( false);
		QUIZ_no[5].SetActive( true);
	}
	public virtual void QUIZ_06(){

		BGMplay(16);
		QUIZ_no[5].SetActive( false);
		QUIZ_no[6].SetActive( true);
	}
	/// <summary>
	/// Final correct answer. It restores the frames, reveals the box and slides it over 2 seconds
	/// to a fixed position. gameflag[3] then makes the cabinet show its cleared text.
	/// </summary>
	public virtual void QUIZ_07(){

		BGMplay(16);
		BGM2play(0);
		speak.SetActive( true);
		speaktext.text = "\n　　　　[FFFD77]おめでとう！\n　　オールクリア！景品をどうぞ！";
		flame.SetActive( true);
		flame03.SetActive( false);
		QUIZ.SetActive( false);
		cicon.SetActive( true);
		box.SetActive( true);
		
		iTween.MoveTo(box, new Vector3(18.672f, 1.096f, 7.785f),2);
		
		js.gameflag[3]=true;
	}
	
		//クリック処理
	public virtual GameObject CLICK(){
		
		Ray ray=default(Ray);
		RaycastHit hit=default(RaycastHit);
		// The ray starts at the main camera and passes through the mouse position. The returned
		// object is whatever owns the collider hit, which is what the name checks in Update
		// compare against.
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		return !Physics.Raycast(ray, out hit, 100) ? null : hit.collider.gameObject;
	}
	/// <summary>
	/// Freezes input for dialogue: it turns off the PuniCon_belbevik on UIcamera2 and clears its flag,
	/// destroys its two spawned objects, raises clickstop and hides the item and icon bars.
	/// SpeakFalse undoes these steps.
	/// </summary>
	public virtual void CHARASTOP(){
		((PuniCon_belbevik) UIcamera2.GetComponent(typeof(PuniCon_belbevik))).enabled = false;
		((PuniCon_belbevik) UIcamera2.GetComponent(typeof(PuniCon_belbevik))).flg = false;
		UnityEngine.Object.Destroy(((PuniCon_belbevik) UIcamera2.GetComponent(typeof(PuniCon_belbevik))).insObj);
		UnityEngine.Object.Destroy(((PuniCon_belbevik) UIcamera2.GetComponent(typeof(PuniCon_belbevik))).insObj2);

		clickstop.SetActive( true);

		itemselect.SetActive( false);

		iconset.SetActive( false);
		
		
		mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
	}
	/// <summary>
	/// Only the collider named chara_belbevik triggers the exit. The stage flag is written after the 2
	/// s wait in total, so the clear is saved only if the scene is still running then.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "chara_belbevik") {
			ef2 = (TweenAlpha) (fadein.GetComponent(typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive( true);
			CHARASTOP();
			
			// The fade is started before activation. The clear banner and sound then follow after
			// 0.6 s.
			yield return new WaitForSeconds (0.6f);
			
			stageclear.SetActive( true);
			BGMplay(6);
			yield return new WaitForSeconds (1.4f);
			StageSaveFlag.stage06taro=1;
			Application.LoadLevel("Stage_select");
		}
	}
	/// <summary>
	/// Each call moves the dialogue one step forward. Step 1 grants item[2] and opens the box,
	/// steps 2 and 3 change the line and the expression, and step 4 fades out and ends the stage
	/// the same way the trigger does. Any value above 4 only plays BGMplay(0).
	/// </summary>
	public virtual IEnumerator speaknext(){
		val=val + 1;
		print(val + 1);
		BGMplay(0);
		if(val==1){
			itempic.SetActive( true);
			picturesprite_item.spriteName = "Get_icon13";
			BGMplay(2);
			speaktext.text = "　\n[FFFF00]　マジシャン服を手に入れた！\n[FFFFFF]　手品師！タネも仕掛けもございます！";
			js.item[2]=true;
			// sc is still the box here, because the click that started this dialogue set it.
			sc.animation.CrossFade ("box@open",0.3f);
		}
		if(val==2){
			itempic.SetActive( false);
			mainchara.animation.CrossFade ("chara_taromaru@smile",0.3f);
			speaktext.text = "わぁ！マジシャンだー\nこういう服一度着てみたかったんだよね！";
		}
		if(val==3){
			mainchara.animation.CrossFade ("chara_bucyo@think",0.3f);
			speaktext.text = "なんか順調に衣装が増えてるけど\n肝心のミコちゃんには\n全然行き当たらず…か…";
		}
		
		
		// The dialogue panels are hidden before the fade so they don't show over the clear banner.
		if(val==4){
			speak.SetActive( false);
			charapic.SetActive( false);
			charapic_face.SetActive( false);

			ef2 = (TweenAlpha) (fadein.GetComponent(typeof(TweenAlpha)));
			ef2.Play(true);
			fadein.SetActive( true);
			
			yield return new WaitForSeconds (0.6f);
			
			stageclear.SetActive( true);
			BGMplay(6);
			yield return new WaitForSeconds (1.4f);
			StageSaveFlag.stage06taro=1;
			Application.LoadLevel("Stage_select");
		}
	}
	/// <summary>
	/// Undoes CHARASTOP: it clears the text, lowers clickstop, re-enables the PuniCon_belbevik and
	/// brings back the item and icon bars. Its flg stays false, and the destroyed objects are not
	/// recreated here.
	/// </summary>
	public virtual void SpeakFalse(){
		this.speaktext.text = string.Empty;
		this.clickstop.SetActive( false);
		((PuniCon_belbevik) UIcamera2.GetComponent(typeof(PuniCon_belbevik))).enabled = true;
		this.charapic.SetActive( false);
		this.charapic_face.SetActive( false);
		this.itempic.SetActive( false);
		this.memopic.SetActive( false);
		this.speak.SetActive( false);
		
		
		this.itemselect.SetActive( true);
		this.iconset.SetActive( true);

		this.mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
		// chara_val is not reset, so a later SpeakFalse idles the same NPC again.
		if(chara_val==1){
			this.chara_lcium.animation.CrossFade ("chara_lcium@idel",0.3f);
		}
		if(chara_val==2){
			this.chara_bucyo.animation.CrossFade ("chara_bucyo@idel",0.3f);
		}
	}	
	
	//act
	public virtual IEnumerator ACTION(){
		if(js.equipitem[0]){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_miko@action01",0.3f);
			yield return new WaitForSeconds (0.5f);
			action_col[0].SetActive( true);
			// WakeUp makes a sleeping rigidbody take part in physics during the short 0.1 s window
			// in which the collider is active.
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			action_col[0].SetActive( false);
			yield return new WaitForSeconds (0.3f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
		if(js.equipitem[1]){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_belbevik@robot",0.3f);
			yield return new WaitForSeconds (0.3f);
			BGMplay(12);
			yield return new WaitForSeconds (0.4f);
			BGMplay(19);
			// The effect copy spawns at the cached character X/Z, at height 0.7 and turned 145°
			// about Y. The reference is kept in action_ins[1].
			action_ins[1]=(GameObject) UnityEngine.Object.Instantiate(action_efe[1], new Vector3( maincharaX, 0.7f, maincharaZ), Quaternion.Euler( 0, 145, 0));
			action_ins[1].SetActive( true);
			action_col[1].SetActive( true);
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			action_col[1].SetActive( false);
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
		if(js.equipitem[2]){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_belbevik@byebye",0.3f);
			yield return new WaitForSeconds (0.1f);
			BGMplay(20);
			yield return new WaitForSeconds (0.3f);
			
			action_col[2].SetActive( true);
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			action_col[2].SetActive( false);
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
		
		if(js.equipitem[3]){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_miko@gun",0.3f);
			yield return new WaitForSeconds (0.3f);
			BGMplay(10);
			yield return new WaitForSeconds (0.1f);
			
			action_col[3].SetActive( true);
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			action_col[3].SetActive( false);
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
		if(js.equipitem[4]){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_miko@god",0.3f);
			yield return new WaitForSeconds (0.2f);
			BGMplay(11);
			yield return new WaitForSeconds (0.2f);
			
			action_col[4].SetActive( true);
			action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			action_col[4].SetActive( false);
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
		if(js.equipitem[5]){
			CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			mainchara.animation.CrossFade ("chara_miko@kime",0.3f);
			yield return new WaitForSeconds (0.1f);
			yield return new WaitForSeconds (0.3f);
			
			action_col[5].SetActive( true);
			action_col[5].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			action_col[5].SetActive( false);
			yield return new WaitForSeconds (0.6f);
			mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			SpeakFalse();
		}
	}	
	
	//オーディオ処理
	//ONOFF
	public virtual void SoundONOFF(){
		// Toggles 0 and 1. Any value other than 0 goes through the else branch and turns sound on.
		// It drives BGMONOFF and BGMBASE, not the audioSource2 and BGMBOX used in Start.
		if(StageSaveFlag.soundONOFF==0){
			StageSaveFlag.soundONOFF=1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive( false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			print("off");
			
		}
		else{
			BGMBASE.SetActive( true);
			StageSaveFlag.soundONOFF=0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print("on");
		}
	}
	
	
	/// <summary>
	/// Shows the give-up dialog with input frozen. GiveupOK leaves without setting any clear flag,
	/// and GiveupNG closes the dialog and restores input through SpeakFalse.
	/// </summary>
	public virtual void GiveupSel(){
		
		BGMplay(0);
		giveup.SetActive( true);
		CHARASTOP();
	}
	public virtual void GiveupOK(){
		
		BGMplay(0);
		Application.LoadLevel("Stage_select");
	}	
	public virtual void GiveupNG(){
		
		BGMplay(7);
		giveup.SetActive( false);
		
		SpeakFalse();
	}	
	
	/// <summary>
	/// CamaraIn and CamaraOut set cameraPoint to 0 and 1. They swap the icon pairs so that only the
	/// opposite zoom is offered next.
	/// </summary>
	public virtual void CamaraIn(){
		BGMplay(11);
		ZOOMINicon.SetActive( false);
		ZOOMINicon2.SetActive( true);
		ZOOMOUTicon.SetActive( true);
		ZOOMOUTicon2.SetActive( false);
		CharaMainCamera.cameraPoint=0;
	}
	
	public virtual void CamaraOut(){
		BGMplay(10);
		ZOOMINicon.SetActive( true);
		ZOOMINicon2.SetActive( false);
		ZOOMOUTicon.SetActive( false);
		ZOOMOUTicon2.SetActive( true);
		CharaMainCamera.cameraPoint=1;
	}
	
	//HELP
	public virtual void HELP(){
		memopic.SetActive( true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text = "[FFFF00]-ステージ05・タロウマル-\n[FFFFFF]「ゲームセンターＱＸ」\n[FFFF00]-クリア条件-\n[FFFFFF]「隠された衣装を手に入れよう」";
		help.SetActive( true);
		CHARASTOP();
		BGMplay(0);
	}
	
	public virtual void Back(){
		help.SetActive( false);
		SpeakFalse();
		BGMplay(7);
	}
	public virtual void TWT(){
		// The promotional text is URL-escaped and passed as the text parameter of a share page
		// opened in the browser.
		Application.OpenURL("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text="+WWW.EscapeURL("現在５面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}
	
	
	
	//BGM
	public virtual void BGMplay(int BGMno){
		// There is one source, so a new clip cuts off whatever was playing. An index outside BGM
		// throws before anything plays.
		audioSource.clip = BGM [BGMno];
		audioSource.Play ();
	}
	public virtual void BGM2play(int BGMno){
		audioSource2.clip = BGM2 [BGMno];
		audioSource2.Play ();
	}
	
	
	
	/// <summary>
	/// Resets the dialogue step and the NPC selector to 0.
	/// </summary>
	public virtual void Main(){
		val=0;
		chara_val=0;
	}
}
