using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage04miko : MonoBehaviour{

	/// <summary>
	/// Clips played by BGMplay through audioSource; the index passed to BGMplay selects the entry,
	/// so every caller's index must lie inside this array as it is filled in the Inspector.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;	
	/// <summary>
	/// Second clip set, played by BGM2play through audioSource2; Start also mutes or plays
	/// audioSource2 to match the saved sound setting.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];  		
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;	
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;

	public UILabel helptext;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject flame;
	public GameObject flame2;
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject help;

	public GameObject chara_dornemex;
	public GameObject chara_runaru;	
	/// <summary>
	/// Set to 1 or 2 by the two character click branches so that SpeakFalse returns that same
	/// character to its idle animation; Main resets it to 0.
	/// </summary>
	public int chara_val;

	//画像用
	public int val=0;
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;
	public GameObject memopic;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject charapic_face;	

	//キャラ条件制御
	public GameObject clickstop;
	public GameObject mainchara;
	public GameObject itemselect;

	//アーカイブ解放GameObject
	public GameObject archives;

	//イベント絵用参照画像
	public int tex_val1=0;
	/// <summary>
	/// Position of the second clothing display in its cycle; it moves 0 → 1 → 2 → 0 in step with
	/// tex_val1 and the three textures below.
	/// </summary>
	public int tex_val2=0;
	/// <summary>
	/// The three textures are assigned in order 1 → 2 → 3 → 1 as a display is clicked, so index 0
	/// of tex_val1 or tex_val2 matches playerTexture1.
	/// </summary>
	public Texture playerTexture1;
	public Texture playerTexture2;
	public Texture playerTexture3;

	public GameObject door;
	public GameObject doorcol;
	public GameObject stageclear;
	public GameObject anotheropen; 

	public GameObject EV;

	public GameObject giveup;

	//ズームイン・アウトイコン用
	public GameObject iconset;	
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;

	//アクション制御
	public GameObject[] action_col = new GameObject[6];
	public GameObject[] action_efe = new GameObject[6];
	public GameObject[] action_ins = new GameObject[6];
	public GameObject efeectcol;	

	/// <summary>
	/// Refreshed from efeectcol every frame in Update; ACTION spawns its effects at this X and Z
	/// with its own fixed height.
	/// </summary>
	public Vector3 maincharaPT;//マップ用の主人公座標
	public float maincharaX;//マップ用の主人公X
	public float maincharaZ;//マップ用の主人公Z

	//フェードイン
	public GameObject fadein;
	public TweenAlpha ef2;

	//ギミック用
	public GameObject aa;
	/// <summary>
	/// Game_item_miko component looked up on aa in Start; its item, gameflag and equipitem arrays
	/// hold the puzzle and equipment state that this class reads and writes.
	/// </summary>
	public Game_item_miko js;

	/// <summary>
	/// Holds the object hit by the most recent left click, or null when the ray hit nothing.
	/// </summary>
	public GameObject sc;

	void Start (){

		// Starts on camera point 0, the same value CamaraIn sets, so the scene opens in the
		// zoomed-in view.
		CharaMainCamera.cameraPoint=0;

		// A saved value of 1 means the archive tablet was already collected, so its object is
		// hidden again on reload.
		if(StageSaveFlag.archives03==1)archives.SetActive(false);
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;	

		// Only the saved values 0 and 1 are handled; any other value leaves BGMBOX, audioSource2
		// and the icon as the scene set them.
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


		// Freezes player control and opens the speech panel below, so the stage intro stays on
		// screen until SpeakFalse restores control.
		CHARASTOP();

		BGMplay(0);

		// Both flags are forced true on every entry to this stage, whatever Game_item_miko held
		// before.
		js.item[0]=true;
		js.item[1]=true;

		speak.SetActive(true);
		speaktext.text = "\n" + "[FFFF00]" + "　ステージ04　クリア条件" + 
			"\n" + "　「謎を解いて先に進もう」";		

	}

	void Update () {
		
		maincharaPT=efeectcol.transform.position;
		maincharaX=maincharaPT.x;//マップ用の主人公X
		maincharaZ=maincharaPT.z;//マップ用の主人公Z
		UIcamera2.SetActive(true);

		// Opens the goal door once flag 7 and flags 0 to 5 are all true; clearing flag 7
		// afterwards stops this block from replaying the sound and animation on every later frame,
		// and flag 8 records that the goal is open.
		if(js.gameflag[7]
		   && js.gameflag[0] && js.gameflag[1]&& js.gameflag[2]
		   && js.gameflag[3]&& js.gameflag[4]&& js.gameflag[5]){

			BGMplay(5);
			door.animation.CrossFade ("door@open", 0.3f);
			doorcol.SetActive(false);
			js.gameflag[8]=true;		
			js.gameflag[7]=false;		
		}
		
		//クリック処理
		if (Input.GetMouseButtonDown (0)) {
			
			// Each click is resolved by object name, so renaming a collider in the scene silently
			// disconnects its branch below.
			sc = CLICK ();
			
			if (sc != null) {

				if (sc.name == "Sel_col") {//洋館にいく
					UIcamera2.SetActive(false);
				} else if (sc.name == "obj_archive") {//アーカイブ解放
					CHARASTOP ();
					BGMplay(2);
					speak.SetActive(true);
					speaktext.text = "\n" + "　　[F8E0E6]アーカイブ石版を見つけた！" + 
						"\n" + "　　アーカイブルームで確認できます";		
					// Written to the shared save flags, so the tablet stays collected when Start
					// checks it on a later visit.
					StageSaveFlag.archives03=1;
					archives.SetActive(false);

				} else if (sc.name == "BG_warehouse_shutter") {
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "さ…ドア開けてエレベーターに" + "\n" +
						"乗って次の階へいきましょ" + "\n" +
						"そういうことでしょ？";					
					
				} else if (sc.name == "EV_buttun") {				
					BGMplay(13);
					// Moves the elevator object to a fixed world position over two seconds;
					// clicking again restarts the same move.
					iTween.MoveTo (EV, iTween.Hash ("position", new Vector3 (-8.251f,0.677f,22.825f), "time", 2.0f));//エレベーターを降ろす

				} else if (sc.name == "doorcol1") {//コスチューム部屋へのドア
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "あれ？完全に閉まっちゃってる" + "\n" +
						"びくともしないわ…" + "\n" +
						"もう！先に進むしかないわね！";					

				} else if (sc.name == "doorcol2") {//コスチューム部屋その2へのドア
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "うーん…開かないわね" + "\n" +
						"でも中で何か音がするわよ" + "\n" +
						"謎を解いたらここが開くのかしら？";					

				} else if (sc.name == "BG_passage2_window02") {//窓に反射するコスプレ
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "…？ガラスに映ってる部屋の中の" + "\n" +
						"メイド服が変な気がするわね…？" + "\n" +
						"なにかあるのかしら…";					
				
				} else if (sc.name == "BG_ClothStore_maid") {
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "壁のメイド服…色が元に戻ってるし" + "\n" +
						"変化しなくなっちゃったわ…" + "\n" +
						"ここはもう関係ないのかしら";					
						
				} else if (sc.name == "BG_ClothStore_maidB") {
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "このメイド服が飾られてるの" + "\n" +
						"トルソーっていうのよね" + "\n" +
						"まあマネキン人形みたいなものよ";						

				} else if (sc.name == "BG_ClothStore_poster") {
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "オーダーメイド…？" + "\n" +
						"メイド服とかけてるのかしら？" + "\n" +
						"…だとしたらひどいわね";						
				} else if (sc.name == "BG_ClothStore_mirror") {
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "大きな鏡があるわね" + "\n" +
						"なぜか濁ってて" + "\n" +
						"鏡の役割を果たしてないんだけど…";						

				} else if (sc.name == "BG_ClothStore_mirror_B1") {
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "あら…？" + "\n" +
						"この鏡壊れちゃってるわね…" + "\n" +
						"でもこれ自体何かあるわけじゃなさそうね";						

				} else if (sc.name == "BG_ClothStore_mirror_B2") {
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);

					// Flag 3 decides which line is shown: once it is true the broken-mirror text
					// replaces the original description.
					if (js.gameflag[3] == true) {
						speaktext.text = "うう…壊しちゃったわ…" + "\n" +
						"良かったのかしら…？";

					} else { 
						speaktext.text = "大きな鏡があるわね" + "\n" +
						"なぜか濁ってて" + "\n" +
						"鏡の役割を果たしてないんだけど…";
					}

				} else if (sc.name == "BG_ClothStore_show01") {
					CHARASTOP ();
					BGMplay(12);
					speak.SetActive(true);
					speaktext.text = "\n" + "　　服を少し並び替えてみた…";

					// Each click advances the texture one step and only state 1 sets flag 4 true;
					// for example, one click from the start shows playerTexture2 and sets the
					// flag, a second click shows playerTexture3 and clears it again.
					if (tex_val1 == 0) {//洋服並び替え
						sc.renderer.material.mainTexture = playerTexture2;
						tex_val1 = 1;
						js.gameflag[4]=true;
						
					} else if (tex_val1 == 1) {
						sc.renderer.material.mainTexture = playerTexture3;
						tex_val1 = 2;
						js.gameflag[4]=false;
						
					} else if (tex_val1 == 2) {
						sc.renderer.material.mainTexture = playerTexture1;
						tex_val1 = 0;
						js.gameflag[4]=false;
						
					}
					
				} else if (sc.name == "BG_ClothStore_show02") {
					CHARASTOP ();
					BGMplay(12);
					speak.SetActive(true);
					speaktext.text = "\n" + "　　服を少し並び替えてみた…";

					// Same three-step cycle as the first display, but here only state 2 sets flag
					// 5, so from the start it takes two clicks (texture 2, then texture 3) before
					// flag 5 is true.
					if (tex_val2 == 0) {//洋服並び替え
						sc.renderer.material.mainTexture = playerTexture2;
						tex_val2 = 1;
						js.gameflag[5]=false;
						
					} else if (tex_val2 == 1) {
						sc.renderer.material.mainTexture = playerTexture3;
						tex_val2 = 2;
						js.gameflag[5]=true;
					} else if (tex_val2 == 2) {
						sc.renderer.material.mainTexture = playerTexture1;
						tex_val2 = 0;
						js.gameflag[5]=false;
						
					}
					
				}else if (sc.name == "BG_passage2_poster01") {
					CHARASTOP ();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "ポスターに張り紙がしてあるわ" + "\n" +
						"[FFFD77]「銀は金を見習うべきである」" + 
						"\n" + "[FFFFFF]どういうこと？金が偉そうねー" + "\n" +
						"私は銀色好きなんですけど！"
						;

					//キャラクリック
				}else if (sc.name == "chara_dornemex") {//シオン
					BGMplay(0);
					chara_val=1;
					CHARASTOP ();
					speak.SetActive(true);
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_dornemex00";

					// Lines are chosen in priority order: the goal being open wins, then equipment
					// slot 1, then slot 2, otherwise the default hint.
					if (js.gameflag[8]==true) {//ゴール開け
						speaktext.text = "なんかこの部屋の奥で" + "\n" +
						"妙な音がしたぜ？" + "\n" +
						
						"先に進めるようになったのか？";
						sc.animation.CrossFade("chara_neo@speak",0.3f);

					}else if (js.equipitem[1]==true) {//パンチ獲得
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName = "chara_dornemex01";

						speaktext.text = "意外とその服役に立ってるよな" + "\n" +
						"まあシンプルイズベスト！"+ "\n" +
						"アクションもシンプルな方が" + "\n" +
						"使い勝手がいいよな";

						sc.animation.CrossFade("chara_neo@speak",0.3f);

					}else if (js.equipitem[2]==true) {//ラッパ獲得
						speaktext.text = "ラッパが手に入ってらしくなったよな" + "\n" +
						"何の役に立つかまったくわかんねぇけど";

						sc.animation.CrossFade("chara_neo@speak",0.3f);
						
					}else {
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName = "chara_dornemex05";

						speaktext.text = "ミコ！見たか？この中…" + "\n" +
						"隣のブティックにソックリなんだよ" + "\n" +
						"でも何か違和感というか…？" + 
						"\n"+ "[FFFD77]所々違ってる気がするんだよ";

						sc.animation.CrossFade("chara_neo@speak",0.3f);
					}

				}else if (sc.name == "chara_runaru") {//ルナル
					BGMplay(0);
					chara_val=2;
					CHARASTOP ();
					speak.SetActive(true);
					picturesprite_chara.spriteName = "chara_runaru00";
					charapic.SetActive(true);

					// Same priority as the other character: goal flag 8 first, then equipment slot
					// 1, then slot 2, then the default line.
					if (js.gameflag[8]==true) {//ゴール開け
						speaktext.text = "隣の部屋かな？音がしたよね" + "\n" +
							"とりあえず行ってみようか" + "\n" +
							"大した手伝いしてなくてごめんね";

						sc.animation.CrossFade("chara_runaru@speak",0.3f);
						
					}else if (js.equipitem[1]==true) {//パンチ獲得
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName = "chara_runaru03";
						speaktext.text = "格闘ゲームには一人は絶対いるよね" + "\n" +
							"大抵飛び道具と対空技を持っていて" + "\n" +
							"主人公あたりに" + "\n" +
							"…ってそれはもう昭和デザインか";

						sc.animation.CrossFade("chara_runaru@speak",0.3f);
						
					}else if (js.equipitem[2]==true) {//ラッパ獲得
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName = "chara_runaru01";

						speaktext.text = "ああっ可愛いよ！ミコちゃん！"+ "\n" +
							"ラッパ吹いてる姿がキュートッ…！" + 
							"\n" + "[FFFD77]その音色で踊りたくなっちゃう！" + 
							"\n" + 
							"それはもうくるくる～っと…";
						sc.animation.CrossFade("chara_runaru@speak",0.3f);
						
					}else {
						speaktext.text = "私ブティック経営してみたいんだよね" + "\n" +
						"もちろんコスプレ衣装を多数取り揃えて！" + "\n" +
						"…え？それはもう別のお店だって？";
						sc.animation.CrossFade("chara_runaru@speak",0.3f);
					}
				}

			}				
		}
	}

	//クリック動作用
	public GameObject CLICK() {
		//カメラ一の正面、マウスの位置が写されている
		Ray ray = new Ray ();
		// Casts from the main camera through the cursor; only colliders within 100 units can be
		// hit, and the first one hit is returned.
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit = new RaycastHit ();//レイに当たったオブジェクトを取得
		
		if (Physics.Raycast (ray, out hit, 100)){//レイを飛ばし接触したオブジェクト情報を取得
			return hit.collider.gameObject;
		} else {
			return null;
		}
	}
	
	//UIcamera2の操作を一時的にストップ。ヘルプ、右押下時に実行
	public void CHARASTOP(){
		// The PuniCon_miko component is disabled, its flag cleared and both of its spawned objects
		// destroyed; SpeakFalse re-enables the component, so every call here needs a matching
		// SpeakFalse to give control back.
		UIcamera2.GetComponent<PuniCon_miko>().enabled=false;
		(UIcamera2.GetComponent(typeof(PuniCon_miko)) as PuniCon_miko).flg = false;	
		Destroy((UIcamera2.GetComponent(typeof(PuniCon_miko)) as PuniCon_miko).insObj);
		Destroy((UIcamera2.GetComponent(typeof(PuniCon_miko)) as PuniCon_miko).insObj2);
		// Shows the click-blocking object and hides the item selector and zoom icons while a
		// message or menu is open.
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		iconset.SetActive(false);
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
	}
	
	//ステージクリア判定 - インスペクタでトリガーをはりつけて
	public virtual IEnumerator OnTriggerEnter(Collider other) {
		if (other.gameObject.name == "chara_miko") {				
			// The TweenAlpha on fadein is fetched and started before fadein is made visible, so
			// the fade is already running when it appears.
			ef2 = fadein.GetComponent (typeof(TweenAlpha)) as TweenAlpha;			
			ef2.Play (true);
			fadein.SetActive(true);
			
			CHARASTOP();						
			// The clear banner appears 0.6 seconds after contact and the scene changes 1.4 seconds
			// later, two seconds in all.
			yield return new WaitForSeconds(0.6f);			

			stageclear.SetActive(true);
			BGMplay(6);			
			
			yield return new WaitForSeconds(1.4f);
			// Unlocks the next stage in the save flags before leaving for stage select.
			StageSaveFlag.stage05=1;
			Application.LoadLevel("Stage_select");
		}
	}

	//ヘルプ画面を閉じる
	public virtual void SpeakFalse() {
		// Undoes CHARASTOP: clears the message, hides every picture panel and brings back the
		// selector, icons and player control.
		speaktext.text = string.Empty;
		clickstop.SetActive(false);
		UIcamera2.GetComponent<PuniCon_miko> ().enabled = true;
		charapic.SetActive(false);
		charapic_face.SetActive (false);
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		itemselect.SetActive(true);
		iconset.SetActive(true);
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
		
		// chara_val is not reset here, so a later close also re-idles the last character spoken
		// to.
		if  (chara_val==1) {
			chara_dornemex.animation.CrossFade("chara_neo@idel",0.3f);
		}
		if  (chara_val==2) {
			chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		}
	}

	//アクション
	public virtual IEnumerator ACTION() {
		
		// Each equipment slot is checked with its own if, so if several are true their actions run
		// one after another within this coroutine, each ending with SpeakFalse.
		if(js.equipitem[0]==true){	
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.5f);
			// The hit collider is switched on for 0.1 seconds and its rigidbody woken so the
			// physics engine sees it during that window; it is then switched off again.
			action_col[0].SetActive(true);
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
		if(js.equipitem[1]==true){
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@panch",0.3f);
			yield return new WaitForSeconds(0.7f);
			BGMplay(9);
			// The effect is cloned at the player's last recorded X and Z with a fixed height and a
			// fixed 145 degree turn; the clone is stored in action_ins and is not destroyed here.
			action_ins[1]=(GameObject)Instantiate( 
			               action_efe[1],
			               new Vector3 (maincharaX,0.6f,maincharaZ),
				Quaternion.Euler (0, 145, 0));
			action_ins[1].SetActive(true);

			action_col[1].SetActive(true);
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive(false);
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
		if(js.equipitem[2]==true){
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@rappa",0.3f);
			yield return new WaitForSeconds(0.2f);
			action_ins[2]=(GameObject)Instantiate( 
			               action_efe[2],
			               new Vector3 (maincharaX,1.0f,maincharaZ),
				Quaternion.Euler (0, 145, 0));
			action_ins[2].SetActive(true);
			BGMplay(16);
			yield return new WaitForSeconds(0.2f);
			action_col[2].SetActive(true);
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
		if(js.equipitem[3]==true){
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@gun",0.3f);
			yield return new WaitForSeconds(0.3f);
			BGMplay(10);
			yield return new WaitForSeconds(0.1f);
			
			action_col[3].SetActive(true);
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}

		if(js.equipitem[4]==true){
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@god",0.3f);
			yield return new WaitForSeconds(0.2f);
			BGMplay(11);
			yield return new WaitForSeconds(0.2f);
			
			action_col[4].SetActive(true);
			action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[4].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}

		if(js.equipitem[5]==true){
			
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@kime",0.3f);
			// The two waits add up to a 0.4 second pause between the animation and the collider.
			yield return new WaitForSeconds(0.1f);
			yield return new WaitForSeconds(0.3f);
			action_col[5].SetActive(true);
			action_col[5].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[5].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		
	}

	//サウンドONOFF
	public virtual void SoundONOFF() {
		// Toggles the shared saved setting: 0 becomes 1 and mutes and stops BGMONOFF, any other
		// value becomes 0 and resumes it.
		if (StageSaveFlag.soundONOFF==0) {
			StageSaveFlag.soundONOFF=1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			
			print ("off");		
		} else {
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF=0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";

			print ("on");		
		}
	} 
	
	//やり直し機能。手動で押下したときのみ実行される
	public virtual void GiveupSel() {//選択ウィンドウを表示するだけ
		// Only shows the confirmation window and freezes control; GiveupOK leaves the stage and
		// GiveupNG closes the window and restores control through SpeakFalse.
		BGMplay(0);
		giveup.SetActive(true);		
		CHARASTOP();
	}
	
	public virtual void GiveupOK() {//YESを押したらステージ選択へ戻る		
		BGMplay(0);
		Application.LoadLevel("Stage_select");
	}
	
	public virtual void GiveupNG() {		
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}

	/// <summary>
	/// The icon pairs are swapped so the active state is shown, and CharaMainCamera reads the
	/// shared cameraPoint value; 0 selects the narrow view.
	/// </summary>
	public virtual void CamaraIn() {		
		BGMplay(11);
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		CharaMainCamera.cameraPoint=0;//狭いカメラに変更			
	}
	
	/// <summary>
	/// Mirror of CamaraIn, selecting camera point 1, the wide view.
	/// </summary>
	public virtual void CamaraOut() {		
		BGMplay(10);
		ZOOMINicon.SetActive(true);
		ZOOMINicon2.SetActive(false);
		ZOOMOUTicon.SetActive(false);
		ZOOMOUTicon2.SetActive(true);
		CharaMainCamera.cameraPoint=1;//広いカメラに変更	
	}
	
	//ヘルプ
	public virtual void HELP() {
		// Fills the memo picture and help text before showing the panel, then freezes control
		// until Back calls SpeakFalse.
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text = "[FFFF00]" + "-ステージ04・ミコ-" + 
			"\n" + "[FFFFFF]" + "「スポット・ザ・ディフェンス」"
			+ "\n" + "[FFFF00]" + "-クリア条件-" + 
				"\n" + "[FFFFFF]" + "「謎を解いて先へ進もう」";

		help.SetActive(true);
		CHARASTOP();//ストップ
		BGMplay(0);
	}
	
	//ヘルプ押下後画面メニュー
	public virtual void Back() {		
		help.SetActive(false);
		SpeakFalse();
		BGMplay(7);
	}
	//TWT
	public virtual void TWT() {//TWTに飛ぶ
		// Opens a share page in the browser with escaped progress text appended as a query
		// parameter.
		Application.OpenURL("http://twitter.com/share?url=http://gamesite.example/regebu_app.htm&text="
		                    + WWW.EscapeURL("現在４面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));								
	}	
	
	//----------------------------------------------------------
	
	//BGMplayは各種BGMplay(n)でサウンドが再生されます。
	public virtual void BGMplay(int BGMno){
		// Replaces whatever clip audioSource was playing, so a new sound cuts off the previous
		// one.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();		
	}
	
	//BGM2は効果音用にてデフォルトでは設定されていません
	public virtual void BGM2play(int BGMno){
		// Uses its own AudioSource and clip array, so it can play alongside BGMplay without
		// interrupting it.
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();	
	}

	public virtual void Main() {
		// Resets the remembered speaking character and the picture counter to 0.
		chara_val = 0;
		val = 0;
	}

}
