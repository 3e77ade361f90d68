/*
 * Runs one stage scene: it reads saved flags and sound settings, freezes player control, then
 * reacts to mouse clicks on 3D objects in the scene. Start caches the shared item component in js
 * before Update runs, so every click branch and ACTION can read its item, equipitem and gameflag
 * arrays. Most click handlers follow one pattern. CHARASTOP disables the movement component on
 * UIcamera2 and shows clickstop, the handler plays a clip and sets the speech text, and SpeakFalse
 * (reached from the UI) undoes it. Touching the object named chara_belbevik fades out, sets a save
 * flag and loads the stage-select scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Scene_Stage03taro : MonoBehaviour {


	//音源
	public AudioClip[] BGM = new AudioClip[6];
	//064ゲーム内Bgmリスト//効果音も混じりますので注意
	
	public AudioSource audioSource;
	//ゲーム内Bgm再生用
	
	public AudioClip[] BGM2 = new AudioClip[3];
	//ゲーム内Bgmリスト//効果音も混じりますので注意
	
	public AudioSource audioSource2;
	//ゲーム内Bgm再生用


	public GameObject BGMBOX;
	/// <summary>
	/// Start and SoundONOFF swap this sprite between the sound-on and sound-off icon names.
	/// </summary>
	public UISprite BGMicon_onoff;
	
	/// <summary>
	/// SoundONOFF mutes and restarts this source, while Start applies the same setting to
	/// audioSource2.
	/// </summary>
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	/// <summary>
	/// Within this class, val is written only by Main.
	/// </summary>
	public int val;


	//表示用テキスト
	public UILabel helptext;
	public UILabel speaktext;

	//吹き出し用オブジェクト
	public GameObject speak;
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;

	//カーソルアイコン
	public GameObject cicon;

	public GameObject UIcamera;
	public GameObject UIcamera2;
	
	public GameObject help;
	public GameObject chara_lcium;
	/// <summary>
	/// Set to 1 after clicking chara_lcium so that SpeakFalse returns that character to its sitting
	/// animation. Only Main sets it back to 0.
	/// </summary>
	public int chara_val;

	
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;

	public GameObject memopic;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject charapic_face;
	
	//演出用オブジェクト
	public GameObject clickstop;
	public GameObject mainchara;
	
	public GameObject itemselect;

	//ギミック用オブジェクト
	public GameObject archives;
	public GameObject EV;
	public GameObject door;
	public GameObject papercol;
	public GameObject stageclear;
	public GameObject anotheropen;
	
	public GameObject simbol;

	//ギブアップ用オブジェクト
	public GameObject giveup;
	
	public GameObject iconset;
	public GameObject ZOOMINicon;		//QUEST用アイコン
	public GameObject ZOOMOUTicon;		//QUEST用アイコン
	public GameObject ZOOMINicon2;		//QUEST用アイコン
	public GameObject ZOOMOUTicon2;		//QUEST用アイコン

	//アクション用オブジェクト
	public GameObject[] action_col = new GameObject[6];
	//アクション用コライダー
	public GameObject[] action_efe = new GameObject[6];
	
	/// <summary>
	/// Only index 1 is filled here, by the effect instance spawned in ACTION.
	/// </summary>
	public GameObject[] action_ins = new GameObject[6];

	public GameObject efeectcol;
	//アクションエフェクト用オブジェクト

	//キャラ位置取得用オブジェクト
	public Vector3 maincharaPT;
	/// <summary>
	/// These are refreshed every frame in Update, so ACTION spawns its effect where the character
	/// stands at that moment.
	/// </summary>
	public float maincharaX;
	public float maincharaZ;
	
	//持ち物用オブジェクト
	public GameObject passbord01;
	
	public GameObject fadein;
	public TweenAlpha ef2;
	
	public GameObject aa;
	
	/// <summary>
	/// Shared inventory and progress state, found on aa in Start. It must be set before Update or
	/// ACTION read it.
	/// </summary>
	public Game_item_miko js;
	
	/// <summary>
	/// Holds the object hit by the most recent click, or null. The animation calls in the click
	/// cases play on it.
	/// </summary>
	public GameObject sc;




	public void  Start (){
		// Setting 0 matches what CamaraIn sets, so the stage opens in the zoomed-in camera
		// position.
		CharaMainCamera.cameraPoint = 0;

		//アーカイブ取得確認
		if(StageSaveFlag.archives04 == 1){
			archives.SetActive(false);		
		}	
		//持ち物取得確認
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
		
		//BGMのON/OFF確認
		if(StageSaveFlag.soundONOFF == 0){
			// soundONOFF 0 means sound on. This is the same static value that SoundONOFF toggles.
			this.BGMBOX.SetActive(true);	
			audioSource2.mute = false;
			audioSource2.Play();	
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
				
		// Only 0 and 1 are handled here. Any other value leaves the audio and icon as they are.
		if(StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		
		//カメラ操作
		CHARASTOP();

		BGMplay(0);
		// The intro text is shown while CHARASTOP has halted control, so the player moves only
		// after SpeakFalse closes it.
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]　ステージ03　クリア条件\n　「扉を開けて先へ進もう」";
		
		//持ち物をセットする
		js.item[0] = true;	
	}
	
	// Update is called once per frame
	public void Update (){
	
		// Cached every frame from efeectcol rather than from mainchara.
		maincharaPT = efeectcol.transform.position;						//キャラの現在位置
		maincharaX = maincharaPT.x;
		maincharaZ = maincharaPT.z;
	
		// Re-enabled at the start of every frame, so the Sel_col case hides UIcamera2 only until
		// the next Update.
		UIcamera2.SetActive(true);
		
		//カーソルが表示されたばかりで、３Dオブジェクトに反応してしまう誤爆を防止する
		
		if(Input.GetMouseButtonDown(0)){
			// Only the frame on which the left button goes down is handled, so holding the button
			// does not repeat an action.
			sc = CLICK();			//Cursorが指してるオブジェクトの名前を取得
			// CLICK returns null when the ray hits nothing within range, and the frame is skipped.
			if(!sc){									//オブジェクト名の取得がなされなかった場合
				return;
			}
			// Dispatches on the hit object's name. Most cases halt control, play clip 0 and fill
			// the speech bubble, and names that match no case do nothing.
			switch(sc.name){
				case "Sel_col":
					UIcamera2.SetActive(false);
					break;
				case "obj_archive":
					CHARASTOP();
					BGMplay(2);					

					speak.SetActive(true);
					speaktext.text = "\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
					
					// Stored in a static flag, which Start and obj_locker3 check so that a
					// collected slab stays hidden on later visits.
					StageSaveFlag.archives04 = 1;//アーカイブ確認
					archives.SetActive(false);	
					break;
				case "obj_paper01":
					CHARASTOP();
					BGMplay(0);

					speak.SetActive(true);
					
					speaktext.text = "\n　　　[FFFD77]「発注書・１件目」[FFFFFF]\n　　水色　在庫は２つ　床置き";
					break;
				case "obj_paper02":
					CHARASTOP();
					BGMplay(0);

					speak.SetActive(true);
					
					speaktext.text = "\n　　　[FFFD77]「発注書・２件目」[FFFFFF]\n　　黒色　在庫は１つ　受信";
					break;
				case "obj_paper03":
					CHARASTOP();
					BGMplay(0);

					speak.SetActive(true);
					
					speaktext.text = "\n　　　[FFFD77]「発注書・３件目」[FFFFFF]\n　　収納　在庫は４つ　燃えない";
					break;
				case "obj_locker":
					CHARASTOP();
					BGMplay(0);

					speak.SetActive(true);
					speaktext.text = "鉄製の[FFFD77]ロッカー[FFFFFF]が並んでいる\nお店の人のかな…？\nあるいはもしかして商品の在庫なのかも";

					// Plays the open animation on the clicked locker itself, so each locker opens
					// separately.
					sc.animation.CrossFade("locker@open",0.3f);
					break;
				case "obj_locker2":
					CHARASTOP();
					BGMplay(0);

					speak.SetActive(true);
					speaktext.text = "鉄製の[FFFD77]ロッカー[FFFFFF]が並んでいる\nお店の人のかな…？\nあるいはもしかして商品の在庫なのかも";

					sc.animation.CrossFade("locker@open",0.3f);
					// Of the three lockers, only this one activates papercol.
					papercol.SetActive(true);
					break;
				case "obj_locker3":
					CHARASTOP();
					BGMplay(0);

					speak.SetActive(true);
					speaktext.text = "鉄製の[FFFD77]ロッカー[FFFFFF]が並んでいる\nお店の人のかな…？\nあるいはもしかして商品の在庫なのかも";

					sc.animation.CrossFade("locker@open",0.3f);
					
					
					// Only this locker reveals the archive slab, and only while archives04 is not
					// 1.
					if(StageSaveFlag.archives04 == 1){
						archives.SetActive(false);		
					}	else {
						archives.SetActive(true);
					}
					break;
				case "obj_kyatatu":
					CHARASTOP();
					BGMplay(0);

					speak.SetActive(true);
					speaktext.text = "アルミ製の[FFFD77]脚立[FFFFFF]が置いてある\nこれも商品なのかなー？";
					break;	
				case "BG_InteriorShop_minisofa":
					CHARASTOP();
					BGMplay(0);

					speak.SetActive(true);
					speaktext.text = "水色の[FFFD77]ミニソファ[FFFFFF]だ\nこれくらいの大きさの方が僕は好きかな";
					break;
				case "BG_InteriorShop_box":
					CHARASTOP();
					BGMplay(0);

					speak.SetActive(true);
					speaktext.text = "木製の[FFFD77]カラーボックス[FFFFFF]がある\n用途は様々！便利でお手頃！\n僕の家にもあるよ";
					break;
				case "BG_InteriorShop_radio":
					CHARASTOP();
					BGMplay(0);

					speak.SetActive(true);
					speaktext.text = "赤カバーの[FFFD77]ラジオ[FFFFFF]だ…\nレトロな外見だけどデジタルな中身\nいわゆるオシャレアイテムかな";
					break;
				case "BG_InteriorShop_desk":
					CHARASTOP();
					BGMplay(0);
					
					speak.SetActive(true);
					speaktext.text = "四角の木製[FFFD77]テーブル[FFFFFF]だね\nどうってことないけど\n組み合わせ次第で映える家具だよね";
					break;
				case "BG_InteriorShop_tv":
					CHARASTOP();
					BGMplay(0);
					
					speak.SetActive(true);
					speaktext.text = "黒枠の壁掛け[FFFD77]テレビ[FFFFFF]だ！\nでかーい！説明不要！\nこんなのでゲームができたらさぞ…";
					break;
				case "BG_InteriorShop_table":
					CHARASTOP();
					BGMplay(0);
					
					speak.SetActive(true);
					speaktext.text = "お洒落な[FFFD77]カウンターテーブル[FFFFFF]だ\n置く部屋を選ぶ家具だよね…これ";
					break;
				case "BG_InteriorShop_watch":
					CHARASTOP();
					BGMplay(0);
					
					speak.SetActive(true);
					speaktext.text = "水色の[FFFD77]時計[FFFFFF]が壁にかかっている\n時間は止まっているみたい…\n電池抜いてあるのかな？";
					break;
				case "BG_InteriorShop_chair":
					CHARASTOP();
					BGMplay(0);
					
					speak.SetActive(true);
					speaktext.text = "黒色の[FFFD77]パイプ椅子[FFFFFF]だ…\n簡素だけどどこかオシャレな感じがする";
					break;
				case "BG_InteriorShop_sofa":
					CHARASTOP();
					BGMplay(0);
					
					speak.SetActive(true);
					speaktext.text = "緑色の[FFFD77]ソファ[FFFFFF]だ\n横に寝られるくらいの大きさはあるよ";
					break;

				//キャラを押した際の調査			
				case "chara_lcium":
					BGMplay(0);					
					// The flag is set before CHARASTOP so that SpeakFalse later knows to switch
					// this character back to sitting.
					chara_val = 1;//キャラの切り替えアニメ
					CHARASTOP();

					//charapicの説明
					charapic.SetActive(true);
						//charapic_faceの説明
					
					charapic_face.SetActive(true);		
					//吹き出し条件分岐
					if(js.equipitem[1]){
						// When equipitem[1] is set, the character gives a hint line with face
						// sprite 05. Otherwise it gives a neutral line with face 01. Both branches
						// play the same sit2 animation on the clicked object.
						picturesprite_chara.spriteName = "chara_lcium00";
						picturesprite_chara_face.spriteName = "chara_lcium05";
						
						speak.SetActive(true);
     					speaktext.text = "メカは詳しくないですの\nメカ…といえばここの\n[FFFD77]お店の入り口の横のメカ…\nその画面の明かりがついてましたわよ";
     					sc.animation.CrossFade("chara_lcium@sit2",0.3f);
					} else {
						picturesprite_chara.spriteName = "chara_lcium00";
						picturesprite_chara_face.spriteName = "chara_lcium01";				
						
						speak.SetActive(true);
     					speaktext.text = "ふふふ…家の方がいいけど\nふかふかのソファとカーペット\n悪くないですわね～";
     		sc.animation.CrossFade("chara_lcium@sit2",0.3f);
					}
					
					break;
				case "obj_box":
				// item[0] decides the branch. When it is set, the box only reports that it is
				// empty; otherwise it awards the item.
				if(js.item[0]){
					CHARASTOP();
					BGMplay(0);
				
					speak.SetActive(true);
					speaktext.text = "\n　からっぽ！";

				}else{
	
					CHARASTOP();
					// Hides flame so the item picture is shown in its place.
					flame.SetActive(false);
					
					itempic.SetActive(true);
					picturesprite_item.spriteName = "Get_icon11";
					
					speak.SetActive(true);
					BGMplay(2);					
					speaktext.text = "　\n[FFFF00]　ロボットスーツを手に入れた！\n[FFFFFF]ロボットの着ぐるみ…いわゆるガワコス";
					
					// Setting the flag here sends every later click on the box into the empty
					// branch.
					js.item[0] = true;
					sc.animation.CrossFade("box@open",0.3f);
				}
					break;
				case "BG_warehouse_shutter":
					CHARASTOP();
					BGMplay(0);
					
					speak.SetActive(true);
					speaktext.text = "動く気配がないなぁ…\nたぶんここで解かなきゃいけない\n謎があるってことだよね…";
					break;

				case "RegiCube":
					// gameflag[3] marks all orders as finished, after which the terminal only
					// reports that it no longer responds.
					if(js.gameflag[3]){
					CHARASTOP();
					BGMplay(0);
					
					speak.SetActive(true);
					speaktext.text = "発注を全て終えたみたいだ…\n反応がなくなった";

				} else {
						BGMplay(0);					
					CHARASTOP();
														
					speak.SetActive(true);
					
					// Hides the cursor icon and swaps flame for flame03 and the passbord01 input
					// panel, so the player can enter an order.
					cicon.SetActive(false);			
					flame03.SetActive(true);
					
					flame.SetActive(false);
					
					passbord01.SetActive(true);
													
					// The prompt follows the furthest flag that is set. For example, with
					// gameflag[1] true and gameflag[2] false, it asks for order item 2. With
					// neither set, it asks for item 1.
					if(js.gameflag[2]){
	     				speaktext.text = "\n[FFFF00]　発注品３の入力をお願いします";	
					}else if(js.gameflag[1]){
	     				speaktext.text = "\n[FFFF00]　発注品２の入力をお願いします";	
					} else {
	     				speaktext.text = "\n[FFFF00]　発注品１の入力をお願いします";	
					}
				}

				

					break;	
			}
		}
	}

	
	//タッチ時処理
	public GameObject CLICK(){
		// Casts from the main camera through the current mouse position.
		Ray ray = new Ray();			//マウスがあたっているコライダーを割り出す
		RaycastHit raycastHit = new RaycastHit();
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		// Only colliders within 100 units count, and the first one hit is returned.
		if(Physics.Raycast(ray, out raycastHit, 100)) {
		  	return raycastHit.collider.gameObject;
		}
		return null;
	}
	
	//以下オーバーライドアクション条件を定型化

	public void	CHARASTOP(){
		((PuniCon_belbevik)UIcamera2.GetComponent(typeof(PuniCon_belbevik))).enabled = false;
		((PuniCon_belbevik)UIcamera2.GetComponent(typeof(PuniCon_belbevik))).flg = false;
		// Destroys the two instances the movement component holds. Its flg is cleared just before.
		Destroy( ((PuniCon_belbevik)UIcamera2.GetComponent(typeof(PuniCon_belbevik))).insObj);		
		Destroy( ((PuniCon_belbevik)UIcamera2.GetComponent(typeof(PuniCon_belbevik))).insObj2);

			
		// clickstop is shown while a dialog is open, and SpeakFalse hides it again.
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		iconset.SetActive(false);
	
		// Every halt forces the main character back into its idle animation, so no walk animation
		// keeps playing.
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
	}
			
	/// <summary>
	/// Runs as a coroutine because Unity allows OnTriggerEnter to return IEnumerator; only the
	/// object named chara_belbevik starts the clear sequence.
	/// </summary>
	public IEnumerator	 OnTriggerEnter(Collider other) {
		if(other.gameObject.name == "chara_belbevik"){
			// The TweenAlpha is fetched again on every qualifying contact and is stored in ef2.
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;		
			ef2.Play(true);	
			fadein.SetActive(true);	
			


			CHARASTOP();
			// CHARASTOP runs before the first wait, so the player cannot move during the fade. The
			// two waits add up to 2.0 seconds from contact to loading the next scene.
			yield return new WaitForSeconds(0.6f);
			
			
			stageclear.SetActive(true);
			
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
							
			// The progress flag is written before the scene load, so it is already set when
			// Stage_select starts.
			StageSaveFlag.stage04taro = 1;			
			Application.LoadLevel("Stage_select");			
		}
	}
	
	public void	 SpeakFalse(){//発言消す
		speaktext.text = string.Empty;//noneじゃ動作しない
		// Paired with CHARASTOP: this hides clickstop and turns the movement component back on.
		clickstop.SetActive(false);
	
		((PuniCon_belbevik)UIcamera2.GetComponent(typeof(PuniCon_belbevik))).enabled = true;//camera動かさなくてもいい時期に
	  	
		// All four picture panels are hidden whichever one was opened, so this one method closes
		// every kind of dialog.
		charapic.SetActive(false);
		charapic_face.SetActive(false);	
		itempic.SetActive(false);
		memopic.SetActive(false);

		speak.SetActive(false);
		
		itemselect.SetActive(true);	
		iconset.SetActive(true);
		
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);		
		
		// chara_val is not reset here, so once it is 1, each later close also replays the sit
		// animation.
		if(chara_val == 1){
		chara_lcium.animation.CrossFade("chara_lcium@sit",0.3f);
		}		
	}

	//アクション条件用
		//Yieldは必ずセットにするか
		//Invokeを使うこと
	
		public IEnumerator	 ACTION(){
		// Each equipitem flag is checked independently rather than with else, so if several are
		// set their sequences run one after another. Each sequence halts control, plays an
		// animation, switches its collider on for 0.1 seconds, returns to idle and calls
		// SpeakFalse.
		if(js.equipitem[0]){
		CHARASTOP();//UIcameraスクリプトの管理と移動用スクリプトストップ
		yield return new WaitForSeconds(0.1f);

		mainchara.animation.CrossFade("chara_miko@action01",0.3f);
		yield return new WaitForSeconds(0.5f);//アイテムごとのウエイトを入れる
		
		// The collider is active for only 0.1 seconds, which is long enough for contacts to
		// register during that brief pulse.
		action_col[0].SetActive(true);
		action_col[0].rigidbody.WakeUp();//一応入れておく
		
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる
		action_col[0].SetActive(false);
		yield return new WaitForSeconds(0.3f);//アイテムごとのウエイトを入れる
		
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		yield return new WaitForSeconds(0.3f);
		
		SpeakFalse();
		}
		if(js.equipitem[1]){
		CHARASTOP();//UIcameraスクリプトの管理と移動用スクリプトストップ
		yield return new WaitForSeconds(0.1f);

		mainchara.animation.CrossFade("chara_belbevik@robot",0.3f);
		yield return new WaitForSeconds(0.3f);//アイテムごとのウエイトを入れる
		
		BGMplay(12);
		yield return new WaitForSeconds(0.4f);
		BGMplay(19);		
		
		// The effect is created at the cached character X and Z, at height 0.7 and rotated 145
		// degrees about Y. The waits in this branch add up to 0.1+0.3+0.4+0.1+0.1+0.3 = 1.3
		// seconds.
		action_ins[1] = (GameObject)Instantiate(action_efe[1],new Vector3( maincharaX , 0.7f , maincharaZ),Quaternion.Euler( 0, 145, 0 ));
		action_ins[1].SetActive(true);
		
		action_col[1].SetActive(true);
		action_col[1].rigidbody.WakeUp();
		
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる
		action_col[1].SetActive(false);
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる
		
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		yield return new WaitForSeconds(0.3f);
		
		SpeakFalse();
		}
		if(js.equipitem[2]){
		CHARASTOP();//UIcameraスクリプトの管理と移動用スクリプトストップ
		yield return new WaitForSeconds(0.1f);
		
		mainchara.animation.CrossFade("chara_miko@cat",0.3f);	
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる	
		
		BGMplay(8);
		yield return new WaitForSeconds(0.3f);//アイテムごとのウエイトを入れる
		
		action_col[2].SetActive(true);
		action_col[2].rigidbody.WakeUp();//一応入れておく
		
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる
		action_col[2].SetActive(false);
		yield return new WaitForSeconds(0.6f);//アイテムごとのウエイトを入れる
		
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		yield return new WaitForSeconds(0.3f);
		
		SpeakFalse();		
		}
		if(js.equipitem[3]){
		CHARASTOP();//UIcameraスクリプトの管理と移動用スクリプトストップ
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる
	
		mainchara.animation.CrossFade("chara_miko@gun",0.3f);
		yield return new WaitForSeconds(0.3f);//アイテムごとのウエイトを入れる

		BGMplay(10);
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる
		
		action_col[3].SetActive(true);
		action_col[3].rigidbody.WakeUp();//一応入れておく
		
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる
		action_col[3].SetActive(false);
		yield return new WaitForSeconds(0.6f);//アイテムごとのウエイトを入れる
		
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		yield return new WaitForSeconds(0.3f);
		
		SpeakFalse();	
		}
		if(js.equipitem[4]){
		CHARASTOP();//UIcameraスクリプトの管理と移動用スクリプトストップ
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる

		mainchara.animation.CrossFade("chara_miko@god",0.3f);		
		yield return new WaitForSeconds(0.2f);//アイテムごとのウエイトを入れる
		
		BGMplay(11);
		yield return new WaitForSeconds(0.2f);//アイテムごとのウエイトを入れる
		
		action_col[4].SetActive(true);
		action_col[4].rigidbody.WakeUp();//一応入れておく
		
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる
		action_col[4].SetActive(false);
		yield return new WaitForSeconds(0.6f);//アイテムごとのウエイトを入れる
		
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		yield return new WaitForSeconds(0.3f);
		
		SpeakFalse();	
		}
		if(js.equipitem[5]){
		CHARASTOP();//UIcameraスクリプトの管理と移動用スクリプトストップ
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる

		mainchara.animation.CrossFade("chara_miko@kime",0.3f);
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる

		yield return new WaitForSeconds(0.3f);//アイテムごとのウエイトを入れる
		action_col[5].SetActive(true);
		action_col[5].rigidbody.WakeUp();//一応入れておく
		
		yield return new WaitForSeconds(0.1f);//アイテムごとのウエイトを入れる
		action_col[5].SetActive(false);
		yield return new WaitForSeconds(0.6f);//アイテムごとのウエイトを入れる
		
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		yield return new WaitForSeconds(0.3f);
		
		SpeakFalse();	//発言消す	
		}
	}

	public void	 SoundONOFF(){		
		// Toggles between 0 and 1. Any value other than 0 is treated as off and switches sound
		// back on.
		if(StageSaveFlag.soundONOFF == 0){
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			
			BGMicon_onoff.spriteName = "miniicon_sound-";
			
			print("off");
				
		}else {
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;	
			BGMONOFF.Play();	
			
			BGMicon_onoff.spriteName = "miniicon_sound";
			
		print("on");

		}
	}
	
	public void	 GiveupSel(){
		BGMplay(0);
		// Shows the give-up panel and halts control until GiveupOK or GiveupNG is chosen.
		giveup.SetActive(true);
		CHARASTOP();
	}
	public void	 GiveupOK(){
		BGMplay(0);
		// Leaves for stage select without setting any clear flag.
		Application.LoadLevel("Stage_select");		
	}
	public void	 GiveupNG(){
		BGMplay(7);
		// Hides the panel, and SpeakFalse restores movement and the HUD icons.
		giveup.SetActive(false);
		
		SpeakFalse();
	}

	public void	 CamaraIn(){
		BGMplay(11);
		//離れたいときには離れられるように
		ZOOMINicon.SetActive(false);
		// Swaps the icon pairs so only the zoom-out control is active while zoomed in. CamaraOut
		// does the reverse and sets cameraPoint to 1.
		ZOOMINicon2.SetActive(true);
		
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		
		CharaMainCamera.cameraPoint = 0;
	}
	public void	 CamaraOut(){
		BGMplay(10);

		ZOOMINicon.SetActive(true);
		ZOOMINicon2.SetActive(false);

		ZOOMOUTicon.SetActive(false);
		ZOOMOUTicon2.SetActive(true);
		
		CharaMainCamera.cameraPoint = 1;
	}
	public void	 HELP(){		
		//HELPの内容を表示,カメラを封じ込める
		memopic.SetActive(true);

		 // Fills the memo sprite and help text, then halts control until Back is called.
		 picturesprite_memo.spriteName = "tutorial_04";	
		 helptext.text = "[FFFF00]-ステージ03・タロウマル-\n[FFFFFF]「インテリ・インテリア」\n[FFFF00]-クリア条件-\n[FFFFFF]「扉を開けて先へ進もう」";	

		 help.SetActive(true);	
		
		CHARASTOP();
		BGMplay(0);
	}	
	public void	 Back(){	
		//HELP画面消す、カメラ動作
		help.SetActive(false);
		// SpeakFalse also hides memopic and re-enables movement.
		SpeakFalse();
		BGMplay(7);
	}

//ツイッター

	public void	 TWT()
	{
	 	Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text=" + WWW.EscapeURL("現在３面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));		
	}
	
	//音楽FUNCTION
	public void	 BGMplay(int BGMno){
		// Replaces the clip on audioSource and restarts it, so a new sound cuts off whatever was
		// playing on that source.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	//音楽FUNCTION
	public void	 BGM2play(int BGMno){
		// Same as BGMplay, but uses the BGM2 list on audioSource2.
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	//変数を初期化させたいものだけここに持つ
	public void	 Main(){
		// Resets the two state counters to 0.
		val = 0;		//吹き出し制御用
		chara_val = 0; //会話までのあわいカメラ操作と通常会話の差を埋める
	}
	
} //end Scene_Stage03taro class definition
