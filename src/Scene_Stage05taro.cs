using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage05taro : MonoBehaviour {
	
	public AudioClip[] BGM=new AudioClip[6];
	public AudioSource audioSource;
	public AudioClip[] BGM2=new AudioClip[3];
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
	public GameObject cicon;
	
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject help;
	public GameObject chara_lcium;
	public GameObject chara_bucyo;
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
	
	
	public GameObject[] action_col=new GameObject[6];
	public GameObject[] action_efe=new GameObject[6];
	public GameObject[] action_ins=new GameObject[6];
	
	public GameObject efeectcol;
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;
	
	
	public GameObject passbord01;
	
	
	
	
	//tween
	public GameObject fadein;
	public TweenAlpha ef2;
	
	
	
	//抽出
	public GameObject aa;
	public Game_item_miko js;
	public GameObject sc;

	public virtual void Start(){

		Scene_Stage05taro self_ = this;
		CharaMainCamera.cameraPoint=0;


		// The archive tablet saves a global flag, so on later visits its HitAction_robot_meshon
		// stays off.
		if(StageSaveFlag.archives06==1){
			((HitAction_robot_meshon) self_.archives_game.GetComponent(typeof(HitAction_robot_meshon))).enabled = false;
		}


		
		//抽出
		self_.js = (Game_item_miko) (self_.aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko);
		
		//オーディオ
		if(StageSaveFlag.soundONOFF==0){
			this.BGMBOX.SetActive(true);
			self_.audioSource2.mute = false;
			self_.audioSource2.Play();
			self_.BGMicon_onoff.spriteName = "miniicon_sound";
		}
		// 0 means sound on and 1 means off. Any other value leaves audioSource2 and BGMBOX as they
		// are set in the scene.
		if(StageSaveFlag.soundONOFF==1){
			self_.audioSource2.mute = true;
			self_.audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			self_.BGMicon_onoff.spriteName = "miniicon_sound-";
		}



		
		
		
		self_.CHARASTOP();
		
		self_.BGMplay(((int)0));
		self_.speak.SetActive( true);
		self_.speaktext.text = "\n[FFFF00]　ステージ05　クリア条件\n　「隠された衣装を手に入れよう」";

		// item slots 0 and 1 are granted when the stage starts; slot 2 is the costume won from the
		// box.
		self_.js.item[0]=true;
		self_.js.item[1]=true;

	}
	
	public virtual void Update(){

		Scene_Stage05taro self_ = this;
		// The action effects are spawned at this X and Z every frame, so they follow efeectcol
		// rather than mainchara.
		self_.maincharaPT=self_.efeectcol.transform.position;
		self_.maincharaX=self_.maincharaPT.x;
		self_.maincharaZ=self_.maincharaPT.z;
		
		// UIcamera2 is switched back on every frame, so the Sel_col click below hides it for the
		// rest of that frame only.
		self_.UIcamera2.SetActive(true);
		
		// equipitem[2] turns wallcol off each frame, so the wall blocks movement only while that
		// costume is not worn.
		if(self_.js.equipitem[2]){
			self_.wallcol.SetActive(false);
		}
		if(!self_.js.equipitem[2]){
			self_.wallcol.SetActive(true);
		}
		
		if (Input.GetMouseButtonDown (0)) {
			self_.sc=self_.CLICK();
			// A click that hits no collider within 100 units gives null, and the frame ends here
			// so none of the name checks below run.
			if (!(bool)(Object) self_.sc) {
				return;
			}
			if (self_.sc.name == "Sel_col") {
				self_.UIcamera2.SetActive(false);
			}
			if (self_.sc.name == "obj_archive") {
				self_.CHARASTOP();
				self_.BGMplay(((int)2));
				self_.speak.SetActive( true);
				self_.speaktext.text = "\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
				StageSaveFlag.archives06=1;
				self_.archives.SetActive(false);
			}
			if (self_.sc.name == "BG_warehouse2_shutter") {
				self_.CHARASTOP();
				self_.BGMplay(((int)0));
				self_.speak.SetActive( true);
				self_.speaktext.text = "あれ…？また動かなくなってる\nということはこのフロアで何か\nしなきゃいけないってことだよね";
			}
			if (self_.sc.name == "BG_GameCenter_poster") {
				self_.CHARASTOP();
				self_.BGMplay(((int)0));
				self_.speak.SetActive( true);
				self_.speaktext.text = "格闘ゲーム[FFFD77]「鬼魂」のポスターだ\n[FFFFFF]オニスピって略すんだよね～\n格ゲーは２Ｄの方が好きかな\nお店では乱入が怖いんだけど";
			}
			if (self_.sc.name == "BG_GameCenter_Beverages") {
				self_.CHARASTOP();
				self_.BGMplay(((int)0));
				self_.speak.SetActive( true);
				self_.speaktext.text = "青色のジュースの自動販売機だ\n小銭もってても今は喉かわいてないから\n別にいいかなー";
			}
			if (self_.sc.name == "BG_GameCenter_UFO") {
				self_.CHARASTOP();
				self_.BGMplay(((int)0));
				self_.speak.SetActive( true);
				self_.speaktext.text = "ＵＦＯキャッチャーだね！\nでもクレーンが無くて故障中みたい…\n中の景品は[FFFD77]猫のぬいぐるみと\nワニのぬいぐるみかな";
			}
			if (self_.sc.name == "BG_GameCenter_game") {
				self_.CHARASTOP();
				self_.BGMplay(((int)0));
				self_.speak.SetActive( true);
				self_.speaktext.text = "アーケード筐体が置いてある\n…けど画面には何も映ってないよ";
			}
			if (self_.sc.name == "obj_exchanger") {
				// The exchanger pays out only once; gameflag[2] is the coin the quiz machine
				// checks before it starts.
				if(self_.js.gameflag[2]){
					self_.CHARASTOP();
					self_.BGMplay(((int)0));
					self_.speak.SetActive( true);
					self_.speaktext.text = "もう小銭は十分だよ…";
				}
				else{
					self_.CHARASTOP();
					self_.BGMplay(((int)13));
					self_.speak.SetActive( true);
					self_.speaktext.text = "\n　[FFFD77]両替をして100円玉を手に入れた";
					self_.js.gameflag[2]=true;
					self_.itempic_mini.SetActive( true);
				}
			}
			if (self_.sc.name == "BG_GameCenter_game12") {
				if(self_.js.gameflag[0]){
					self_.CHARASTOP();
					self_.BGMplay(((int)0));
					self_.speak.SetActive( true);
					self_.speaktext.text = "[FFFD77]なにか映像が映ってる…\nなんだろう…？これは僕…？\nうーん…でも何してるんだろう？";
					self_.itempic.SetActive( true);
					self_.picturesprite_item.spriteName = "Ivent_icon01";
				}
				else{
					self_.CHARASTOP();
					self_.BGMplay(((int)0));
					self_.speak.SetActive( true);
					self_.speaktext.text = "アーケード筐体が置いてある\n…けど画面には何も映ってないよ";
				}
			}
			if (self_.sc.name == "BG_GameCenter_game02") {
				
				if(self_.js.gameflag[3]){
					self_.CHARASTOP();
					self_.BGMplay(((int)0));
					self_.speak.SetActive( true);
					self_.speaktext.text = "クイズっていうか\n記憶力テストっていうか…\nまあそれはそれでいっか";
					self_.itempic.SetActive( true);
					self_.picturesprite_item.spriteName = "Ivent_icon02";
					// Once the quiz has been cleared, the machine only replays this line;
					// returning skips the coin and quiz-start branches below.
					return;
				}
				
				// The quiz needs both flags: gameflag[1] unlocks the machine and gameflag[2] is
				// the coin from the exchanger. Starting it swaps the normal frame for flame03 and
				// hides cicon; QUIZ_NG and QUIZ_07 swap them back.
				if(self_.js.gameflag[1]){
					if(self_.js.gameflag[2]){
						self_.CHARASTOP();
						self_.BGMplay(((int)18));
						self_.speak.SetActive( true);
						self_.flame.SetActive( false);
						self_.flame03.SetActive( true);
						self_.cicon.SetActive( false);
						self_.BGM2play(((int)1));
						self_.speaktext.text = "\n[FFFD77]クイズ開始！　正しい答えを選択しよう！";
						self_.QUIZ.SetActive( true);
						self_.picturesprite_item.spriteName = "Ivent_icon01";
					}
					else{
						self_.CHARASTOP();
						self_.BGMplay(((int)0));
						self_.speak.SetActive( true);
						self_.speaktext.text = "クイズゲームかなぁ？\nそれにしても…これ…気になるなぁ\nあ…でも僕[FFFD77]小銭を持ってないよ…";
						self_.itempic.SetActive( true);
						self_.picturesprite_item.spriteName = "Ivent_icon02";
						return;
					}
				}
				else{
					self_.CHARASTOP();
					self_.BGMplay(((int)0));
					self_.speak.SetActive( true);
					self_.speaktext.text = "アーケード筐体が置いてある\n…けど画面には何も映ってないよ";
					return;
				}
			}
			//会話系
			
			if (self_.sc.name == "chara_lcium") {
				self_.BGMplay(((int)0));
				// chara_val is set before CHARASTOP so that SpeakFalse later returns this
				// companion to idle.
				self_.chara_val=1;
				self_.CHARASTOP();
				self_.charapic.SetActive( true);
				self_.picturesprite_chara.spriteName = "chara_lcium00";
				// The costume checks go in order, and the first one that is true wins. With
				// equipitem[1] and equipitem[2] both set, the equipitem[1] line is shown.
				if(self_.js.equipitem[1]){
					self_.speak.SetActive( true);
					self_.speaktext.text = "プラモデル…でしたっけ？\nそれはこういうショーケースの中には\n入ってたりはしないんですの？";
					self_.sc.animation.CrossFade ("chara_lcium@speak",0.3f);
				}
				else if(self_.js.equipitem[2]){
					self_.charapic_face.SetActive( true);
					self_.picturesprite_chara_face.spriteName = "chara_lcium01";
					self_.speak.SetActive( true);
					self_.speaktext.text = "暖かそうなコートですわね\n私もそこそこのいい毛皮をもってますのよ\nまだお姉さまほど着こなせないですけど";
					self_.sc.animation.CrossFade ("chara_lcium@speak",0.3f);
				}
				else{
					self_.speak.SetActive( true);
					self_.speaktext.text = "ぬいぐるみが飾られてますわね！\nえ？これもゲーム？景品？\n買う訳にはいかないんですの？";
					self_.sc.animation.CrossFade ("chara_lcium@speak",0.3f);
				}
			}
			if (self_.sc.name == "chara_bucyo") {
				self_.BGMplay(((int)0));
				self_.chara_val=2;
				self_.CHARASTOP();
				self_.charapic.SetActive( true);
				self_.picturesprite_chara.spriteName = "chara_bucyo00";
				if(self_.js.equipitem[1]){
					self_.speak.SetActive( true);
					self_.speaktext.text = "このフロアもなんやかんや\n[FFFD77]電気で起動しそうなものは多そうやな…\n[FFFFFF]とはいえ全部が全部思い通りに\n動く保証もないやろけどな";
					self_.sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				else if(self_.js.equipitem[2]){
					self_.charapic_face.SetActive( true);
					self_.picturesprite_chara_face.spriteName = "chara_bucyo01";
					self_.speak.SetActive( true);
					self_.speaktext.text = "暖かそうな服やな…\nまあ普通に考えて寒さには強いんやろな\n冷属性耐性ってやつやな！";
					self_.sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				else if(self_.js.gameflag[1]){
					self_.speak.SetActive( true);
					self_.speaktext.text = "おーゲーセンやん！\nショッピングモールとかに入ってるけど\nこういうレトロな雰囲気の店は\nもう珍しいわなー";
					self_.sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
				else{
					self_.speak.SetActive( true);
					self_.speaktext.text = "100円玉か？遊びたいんか？\n今こまいの持ってなくてなぁ…\nどっかに両替機でもないやろか";
					self_.sc.animation.CrossFade ("chara_bucyo@speak",0.3f);
				}
			}
			
			
			// item[2] is set on the first step of speaknext, so a second tap on the box only shows
			// the empty line.
			if (self_.sc.name == "obj_box") {
				if(self_.js.item[2]){
					self_.CHARASTOP();
					self_.BGMplay(((int)0));
					self_.speak.SetActive( true);
					self_.speaktext.text = "\n　からっぽ！";
				}
				else {
					self_.CHARASTOP();
					self_.speak.SetActive( true);
					self_.flame02.SetActive( true);
					self_.flame.SetActive( false);
					// val must be reset to 0 before speaknext runs, because speaknext adds one
					// first and branches on the result; 0 becomes 1, the item step.
					self_.val=0;
					self_.StartCoroutine (self_.speaknext ());
				}
			}

		}
		
	}
	
		//QUIZ
	public virtual void QUIZ_NG(){

		Scene_Stage05taro self_ = this;
		self_.BGMplay(((int)17));
		self_.BGM2play(((int)0));
		self_.speak.SetActive( true);
		self_.speaktext.text = "\n　　　　　[F24242]ざんねん！\n　　もう一度最初から挑戦しよう！";
		self_.flame.SetActive( true);
		self_.flame03.SetActive( false);
		self_.QUIZ.SetActive( false);
		self_.cicon.SetActive( true);
		//正解リセット
		self_.QUIZ_no[1].SetActive( true);
		self_.QUIZ_no[2].SetActive( false);
		self_.QUIZ_no[3].SetActive( false);
		self_.QUIZ_no[4].SetActive( false);
		self_.QUIZ_no[5].SetActive( false);
		self_.QUIZ_no[6].SetActive( false);
	}
	/// <summary>
	/// QUIZ_02 to QUIZ_06 each hide the current question and show the next one; QUIZ_07 runs after
	/// the last question.
	/// </summary>
	public virtual void QUIZ_02(){

		Scene_Stage05taro self_ = this;
		self_.BGMplay(((int)16));
		self_.QUIZ_no[1].SetActive( false);
		self_.QUIZ_no[2].SetActive( true);
	}
	public virtual void QUIZ_03(){

		Scene_Stage05taro self_ = this;
		self_.BGMplay(((int)16));
		self_.QUIZ_no[2].SetActive( false);
		self_.QUIZ_no[3].SetActive( true);
	}
	public virtual void QUIZ_04(){

		Scene_Stage05taro self_ = this;
		self_.BGMplay(((int)16));
		self_.QUIZ_no[3].SetActive( false);
		self_.QUIZ_no[4].SetActive( true);
	}
	public virtual void QUIZ_05(){

		Scene_Stage05taro self_ = this;
		self_.BGMplay(((int)16));
		self_.QUIZ_no[4].SetActive( false);
		self_.QUIZ_no[5].SetActive( true);
	}
	public virtual void QUIZ_06(){

		Scene_Stage05taro self_ = this;
		self_.BGMplay(((int)16));
		self_.QUIZ_no[5].SetActive( false);
		self_.QUIZ_no[6].SetActive( true);
	}
	public virtual void QUIZ_07(){

		Scene_Stage05taro self_ = this;
		self_.BGMplay(((int)16));
		self_.BGM2play(((int)0));
		self_.speak.SetActive( true);
		self_.speaktext.text = "\n　　　　[FFFD77]おめでとう！\n　　オールクリア！景品をどうぞ！";
		self_.flame.SetActive( true);
		self_.flame03.SetActive( false);
		self_.QUIZ.SetActive( false);
		self_.cicon.SetActive( true);
		self_.box.SetActive( true);
		
		// The prize box slides to this point over 2 seconds.
		iTween.MoveTo(self_.box, new Vector3(18.672f, 1.096f, 7.785f),2);
		
		// gameflag[3] marks the quiz as cleared; from then on the machine shows only its replay
		// line.
		self_.js.gameflag[3]=true;
	}
	
		//クリック処理
	public virtual GameObject CLICK(){
		
		Ray hit_ray=default(Ray);
		RaycastHit hit_rayhit=default(RaycastHit);
		hit_ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// Returns the hit object, or null when the ray from the main camera hits nothing within
		// 100 units.
		return !Physics.Raycast(hit_ray, out hit_rayhit, ((float)100)) ? null : (hit_rayhit.collider as Collider).gameObject;
	}
	/// <summary>
	/// Freezes input for dialogue: it turns off the PuniCon_belbevik on UIcamera2 and clears its flag,
	/// destroys its two spawned objects, raises clickstop and hides the item and icon bars.
	/// SpeakFalse undoes these steps.
	/// </summary>
	public virtual void CHARASTOP(){
		Scene_Stage05taro self_ = this;
		((PuniCon_belbevik) self_.UIcamera2.GetComponent(typeof(PuniCon_belbevik))).enabled = false;
		((PuniCon_belbevik) self_.UIcamera2.GetComponent(typeof(PuniCon_belbevik))).flg = false;
		// Destroy is also called when insObj or insObj2 has not been spawned.
		UnityEngine.Object.Destroy(((PuniCon_belbevik) self_.UIcamera2.GetComponent(typeof(PuniCon_belbevik))).insObj);
		UnityEngine.Object.Destroy(((PuniCon_belbevik) self_.UIcamera2.GetComponent(typeof(PuniCon_belbevik))).insObj2);

		self_.clickstop.SetActive( true);

		self_.itemselect.SetActive( false);

		self_.iconset.SetActive( false);
		
		
		self_.mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
	}
	/// <summary>
	/// Only the collider named chara_belbevik triggers the exit. The stage flag is written after the 2
	/// s wait in total, so the clear is saved only if the scene is still running then.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter (Collider other) {
		Scene_Stage05taro self_ = this;
		if (((other as Collider).gameObject as GameObject).name == "chara_belbevik") {
			self_.ef2 = (TweenAlpha) (self_.fadein.GetComponent(typeof(TweenAlpha)));
			self_.ef2.Play(true);
			self_.fadein.SetActive( true);
			self_.CHARASTOP();
			
			yield return new WaitForSeconds (0.6f);
			
			self_.stageclear.SetActive( true);
			self_.BGMplay(((int)6));
			yield return new WaitForSeconds (1.4f);
			StageSaveFlag.stage06taro=1;
			Application.LoadLevel("Stage_select");
		}
	}
	public virtual IEnumerator speaknext(){
		Scene_Stage05taro self_ = this;
		// Each call moves the box dialogue on by one step. 1 gives the costume, 2 and 3 are lines,
		// and 4 fades out and leaves the stage. Steps after 1 run only when this coroutine is
		// started again.
		self_.val=val + 1;
		print(val + 1);
		self_.BGMplay(((int)0));
		if(self_.val==1){
			self_.itempic.SetActive( true);
			self_.picturesprite_item.spriteName = "Get_icon13";
			self_.BGMplay(((int)2));
			self_.speaktext.text = "　\n[FFFF00]　マジシャン服を手に入れた！\n[FFFFFF]　手品師！タネも仕掛けもございます！";
			self_.js.item[2]=true;
			self_.sc.animation.CrossFade ("box@open",0.3f);
		}
		if(self_.val==2){
			self_.itempic.SetActive( false);
			self_.mainchara.animation.CrossFade ("chara_taromaru@smile",0.3f);
			self_.speaktext.text = "わぁ！マジシャンだー\nこういう服一度着てみたかったんだよね！";
		}
		if(self_.val==3){
			self_.mainchara.animation.CrossFade ("chara_bucyo@think",0.3f);
			self_.speaktext.text = "なんか順調に衣装が増えてるけど\n肝心のミコちゃんには\n全然行き当たらず…か…";
		}
		
		
		// Reaching step 4 ends the stage the same way as the exit trigger: fade, 0.6 s, clear
		// banner, 1.4 s, then the save flag and the scene load.
		if(self_.val==4){
			self_.speak.SetActive( false);
			self_.charapic.SetActive( false);
			self_.charapic_face.SetActive( false);

			self_.ef2 = (TweenAlpha) (self_.fadein.GetComponent(typeof(TweenAlpha)));
			self_.ef2.Play(true);
			self_.fadein.SetActive( true);
			
			yield return new WaitForSeconds (0.6f);
			
			self_.stageclear.SetActive( true);
			self_.BGMplay(((int)6));
			yield return new WaitForSeconds (1.4f);
			StageSaveFlag.stage06taro=1;
			Application.LoadLevel("Stage_select");
		}
	}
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
		// chara_val records which companion spoke last (1 or 2), so the idle animation goes back
		// to that companion only. A value of 0 touches neither.
		if(chara_val==1){
			this.chara_lcium.animation.CrossFade ("chara_lcium@idel",0.3f);
		}
		if(chara_val==2){
			this.chara_bucyo.animation.CrossFade ("chara_bucyo@idel",0.3f);
		}
	}	
	
	//act
	public virtual IEnumerator ACTION(){
		// The ifs are not exclusive: each equipped slot plays its action in turn, slot 0 first,
		// and each ends with SpeakFalse.
		Scene_Stage05taro self_ = this;
		if(self_.js.equipitem[0]){
			self_.CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			self_.mainchara.animation.CrossFade ("chara_miko@action01",0.3f);
			yield return new WaitForSeconds (0.5f);
			// The hit collider is live for only 0.1 s. WakeUp makes the rigidbody's contacts
			// register even if it was sleeping when it was activated.
			self_.action_col[0].SetActive( true);
			self_.action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			self_.action_col[0].SetActive( false);
			yield return new WaitForSeconds (0.3f);
			self_.mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			self_.SpeakFalse();
		}
		if(self_.js.equipitem[1]){
			self_.CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			self_.mainchara.animation.CrossFade ("chara_belbevik@robot",0.3f);
			yield return new WaitForSeconds (0.3f);
			self_.BGMplay(((int)12));
			yield return new WaitForSeconds (0.4f);
			self_.BGMplay(((int)19));
			// The spawned effect is stored in action_ins[1], replacing the reference to any effect
			// spawned earlier.
			self_.action_ins[1]=(GameObject) UnityEngine.Object.Instantiate(self_.action_efe[1], new Vector3( self_.maincharaX, 0.7f, self_.maincharaZ), Quaternion.Euler( (float) 0, (float) 145, (float) 0));
			self_.action_ins[1].SetActive( true);
			self_.action_col[1].SetActive( true);
			self_.action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			self_.action_col[1].SetActive( false);
			yield return new WaitForSeconds (0.1f);
			self_.mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			self_.SpeakFalse();
		}
		if(self_.js.equipitem[2]){
			self_.CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			self_.mainchara.animation.CrossFade ("chara_belbevik@byebye",0.3f);
			yield return new WaitForSeconds (0.1f);
			self_.BGMplay(((int)20));
			yield return new WaitForSeconds (0.3f);
			
			self_.action_col[2].SetActive( true);
			self_.action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			self_.action_col[2].SetActive( false);
			yield return new WaitForSeconds (0.6f);
			self_.mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			self_.SpeakFalse();
		}
		
		if(self_.js.equipitem[3]){
			self_.CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			self_.mainchara.animation.CrossFade ("chara_miko@gun",0.3f);
			yield return new WaitForSeconds (0.3f);
			self_.BGMplay(((int)10));
			yield return new WaitForSeconds (0.1f);
			
			self_.action_col[3].SetActive( true);
			self_.action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			self_.action_col[3].SetActive( false);
			yield return new WaitForSeconds (0.6f);
			self_.mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			self_.SpeakFalse();
		}
		if(self_.js.equipitem[4]){
			self_.CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			self_.mainchara.animation.CrossFade ("chara_miko@god",0.3f);
			yield return new WaitForSeconds (0.2f);
			self_.BGMplay(((int)11));
			yield return new WaitForSeconds (0.2f);
			
			self_.action_col[4].SetActive( true);
			self_.action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			self_.action_col[4].SetActive( false);
			yield return new WaitForSeconds (0.6f);
			self_.mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			self_.SpeakFalse();
		}
		if(self_.js.equipitem[5]){
			self_.CHARASTOP();
			yield return new WaitForSeconds (0.1f);
			self_.mainchara.animation.CrossFade ("chara_miko@kime",0.3f);
			yield return new WaitForSeconds (0.1f);
			yield return new WaitForSeconds (0.3f);
			
			self_.action_col[5].SetActive( true);
			self_.action_col[5].rigidbody.WakeUp();
			yield return new WaitForSeconds (0.1f);
			self_.action_col[5].SetActive( false);
			yield return new WaitForSeconds (0.6f);
			self_.mainchara.animation.CrossFade ("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds (0.3f);
			self_.SpeakFalse();
		}
	}	
	
	//オーディオ処理
	//ONOFF
	public virtual void SoundONOFF(){
		Scene_Stage05taro self_ = this;
		// The flag is global, so it carries across scenes. Start reads it again when the next
		// scene loads.
		if(StageSaveFlag.soundONOFF==0){
			StageSaveFlag.soundONOFF=1;
			self_.BGMONOFF.mute = true;
			self_.BGMONOFF.Stop();
			self_.BGMBASE.SetActive( false);
			self_.BGMicon_onoff.spriteName = "miniicon_sound-";
			print("off");
			
		}
		else{
			self_.BGMBASE.SetActive( true);
			StageSaveFlag.soundONOFF=0;
			self_.BGMONOFF.mute = false;
			self_.BGMONOFF.Play();
			self_.BGMicon_onoff.spriteName = "miniicon_sound";
			print("on");
		}
	}
	
	
	/// <summary>
	/// Asks the player to confirm. GiveupOK leaves without setting any save flag, and GiveupNG
	/// closes the dialog and restores input through SpeakFalse.
	/// </summary>
	public virtual void GiveupSel(){
		Scene_Stage05taro self_ = this;
		
		self_.BGMplay(((int)0));
		self_.giveup.SetActive( true);
		self_.CHARASTOP();
	}
	public virtual void GiveupOK(){
		Scene_Stage05taro self_ = this;
		
		self_.BGMplay(((int)0));
		Application.LoadLevel("Stage_select");
	}	
	public virtual void GiveupNG(){
		Scene_Stage05taro self_ = this;
		
		self_.BGMplay(((int)7));
		self_.giveup.SetActive( false);
		
		self_.SpeakFalse();
	}	
	
	public virtual void CamaraIn(){
		Scene_Stage05taro self_ = this;
		self_.BGMplay(((int)11));
		self_.ZOOMINicon.SetActive( false);
		self_.ZOOMINicon2.SetActive( true);
		self_.ZOOMOUTicon.SetActive( true);
		self_.ZOOMOUTicon2.SetActive( false);
		// Zoom in and zoom out write the global camera point, 0 or 1, and swap the icon pairs to
		// match. Start resets it to 0.
		CharaMainCamera.cameraPoint=0;
	}
	
	public virtual void CamaraOut(){
		Scene_Stage05taro self_ = this;
		self_.BGMplay(((int)10));
		self_.ZOOMINicon.SetActive( true);
		self_.ZOOMINicon2.SetActive( false);
		self_.ZOOMOUTicon.SetActive( false);
		self_.ZOOMOUTicon2.SetActive( true);
		CharaMainCamera.cameraPoint=1;
	}
	
	//HELP
	public virtual void HELP(){
		Scene_Stage05taro self_ = this;
		self_.memopic.SetActive( true);
		self_.picturesprite_memo.spriteName = "tutorial_04";
		self_.helptext.text = "[FFFF00]-ステージ05・タロウマル-\n[FFFFFF]「ゲームセンターＱＸ」\n[FFFF00]-クリア条件-\n[FFFFFF]「隠された衣装を手に入れよう」";
		self_.help.SetActive( true);
		self_.CHARASTOP();
		self_.BGMplay(((int)0));
	}
	
	public virtual void Back(){
		Scene_Stage05taro self_ = this;
		self_.help.SetActive( false);
		self_.SpeakFalse();
		self_.BGMplay(((int)7));
	}
	public virtual void TWT(){
		Application.OpenURL("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text="+WWW.EscapeURL("現在５面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}
	
	
	
	//BGM
	public virtual void BGMplay(int BGMno){
		// BGMno indexes the clip array directly, so an index outside the array throws an
		// exception.
		audioSource.clip = BGM [BGMno];
		audioSource.Play ();
	}
	public virtual void BGM2play(int BGMno){
		audioSource2.clip = BGM2 [BGMno];
		audioSource2.Play ();
	}
	
	
	
	/// <summary>
	/// Clears the dialogue step and the last companion so that box dialogue and idle restore start
	/// fresh.
	/// </summary>
	public virtual void Main(){
		Scene_Stage05taro self_ = this;
		self_.val=0;
		self_.chara_val=0;
	}
}
