/*
 * Runs one stage scene. Start sets the sound state from StageSaveFlag.soundONOFF, freezes the
 * player with CHARASTOP and shows the goal text. Each frame, Update copies the effect collider's
 * position, starts END once js.gameflag[7] is set, and on a mouse press raycasts from the main
 * camera and branches on the hit object's name. Each branch shows dialogue chosen by which
 * js.equipitem slot is set. Most dialogue and menu paths begin with CHARASTOP and are closed by
 * SpeakFalse, which gives control back through PuniCon_miko; ACTION plays timed item effects by
 * briefly enabling collider objects.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage07miko : MonoBehaviour {
	//require Unity4.6.6 version or older(Seems to work Unity5.0 up to soon)
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource; 
	/// <summary>
	/// Only BGM2play reads this array; Start plays audioSource2 with whatever clip it already
	/// holds.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	/// <summary>
	/// SoundONOFF toggles BGMONOFF and BGMBASE, while Start toggles audioSource2 and BGMBOX, so the
	/// two paths act on different objects.
	/// </summary>
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;

	//文字表示、エフェクト
	public UILabel helptext;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject cicon;
	
	public GameObject passbord01;

	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject help;

	public GameObject circle;

	public GameObject chara_dornemex;
	public GameObject chara_runaru;
	public GameObject chara_takuto;
	
	/// <summary>
	/// Records which companion spoke last (1, 2 or 3) so that SpeakFalse returns only that one to
	/// idle; 0 returns none.
	/// </summary>
	public int chara_val;
	public int val;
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
	
	public int book_val;
	
	public GameObject warp1_nomal;
	public GameObject warp1_roop;
	public GameObject warp2_roop;
	public GameObject warp2_true;
	
	public GameObject box;
	public GameObject rappacube;
	
	public GameObject shutter;
	public GameObject locker;
	
	public GameObject stageclear;
	
	public GameObject anotheropen;
	public GameObject EV;
	
	public GameObject giveup;
	public GameObject iconset;
	
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;
	

	/// <summary>
	/// Slot i belongs to equipitem[i] in ACTION: the collider is on for 0.1 s, and for slots 1 to 3
	/// the action_efe template is cloned into action_ins.
	/// </summary>
	public GameObject[] action_col = new GameObject[6];
	

	public GameObject[] action_efe = new GameObject[6];
	public GameObject[] action_ins = new GameObject[6];
	public GameObject efeectcol;
	
	/// <summary>
	/// Refreshed every Update from efeectcol; ACTION uses X and Z with a fixed height as the spawn
	/// point for effects.
	/// </summary>
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;
	
	//BGMが終わった後にフェードアウトを行うための記述
	public GameObject fadein;
	public TweenAlpha ef2;
	//アイテム取得によるボタンの表示制御
	public GameObject aa;
	/// <summary>
	/// Fetched from aa in Start; Update polls gameflag[7], and the dialogue branches and ACTION
	/// read equipitem.
	/// </summary>
	public Game_item_miko js;
	public GameObject sc;
	
	public void Start() {
		// Uses the same value that CamaraIn sets, so the scene opens in that camera mode.
		CharaMainCamera.cameraPoint = 0;
		js = aa.GetComponent ("Game_item_miko") as Game_item_miko;
		// 0 means sound on and 1 means off; any other value leaves audioSource2 and the icon
		// untouched.
		if(StageSaveFlag.soundONOFF == 0) {
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		if(StageSaveFlag.soundONOFF == 1) {
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		//開始時はチャラが行動できないようにする
		CHARASTOP();
		//世界観に合う音楽を流す
		BGMplay(0);
		//攻略時にアイテムを持っているかテスト
		//先で作成するボタンを動かすスクリプトを作るため、先に変数作ってしまおう
		//開始時カメラを通常にするのは変数にスクリプトが追いつかないからできないんだぜ
		js.item[0] = true;
		js.item[1] = true;
		js.item[2] = true;
		//スタートしたら、チュートリアル用の文字が出る
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]　ステージ07　クリア条件\n　「エレベーターを起動させよう」";
	}
	
	public void Update() {
		// Read every frame so that effects spawned in ACTION appear at the current position.
		maincharaPT = efeectcol.transform.position;
		maincharaX = maincharaPT.x;
		maincharaZ = maincharaPT.z;
		// Set again every frame, so hiding it on a Sel_col press lasts only until the next Update.
		UIcamera2.SetActive(true);
		if(js.gameflag[7]) {
			StartCoroutine(END());
			// The flag is cleared at once so END starts a single time, even though this check runs
			// every frame.
			js.gameflag[7] = false;
		}		
		//タッチした時の処理。
		if( Input.GetMouseButtonDown(0) ) {
			sc = CLICK (); //CLICKの返り値を変数scに格納。
			// A press that hits nothing gives null and skips all name checks.
			if( !sc ) return;
			//Stage_01内で使用したスクリプト「PuniCon」のオンオフ。
			if( sc.name == "Sel_col") {
				UIcamera2.SetActive(false);
			}
			// This is a separate if, not part of the else-if chain below, so it is tested on its
			// own.
			if (sc.name == "EV_buttun") {
				BGMplay(0);
				CHARASTOP();
				speak.SetActive(true);
				cicon.SetActive(false);
				flame03.SetActive(true);
				flame.SetActive(false);
				passbord01.SetActive(true);
				speaktext.text = "\n[FFFF00]　昇降パスワードを入力してください";
			}
			//アイテム取得前はほぼ同じメッセージを表示

			if (sc.name == "BG_EV_door") {
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "３Ｆで止まっているようだ…\nギブアップすることで\n普通に出ることができそうよ…";
			}
			else if (sc.name == "obj_paper") {
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "[FFFD77]パスワードはそれぞれの氏名の\nとある一文字がヒントになります\n立ち位置順にひらがな４文字の言葉です\nただし「し」→「ん」に変換してください";
			}
			else if (sc.name == "chara_dornemex") {
				BGMplay(0);
				chara_val = 1;
				CHARASTOP();
				speak.SetActive(true);
				charapic.SetActive(true);
				picturesprite_chara.spriteName = "chara_dornemex00";
				// The slots are tested in order 1, 2, 3, so the lowest set index wins. For
				// example, with equipitem[2] and [3] both true, the [2] text shows; with none set,
				// the fallback text shows.
				if(	js.equipitem[1]) {
					speaktext.text = "貼り紙調べてみたか？\nなんかヒントが書いてあるみたいだけど…\nまるでこの状況が見えてるみてぇだなー";
					// sc is the clicked companion, so that object plays its own speaking
					// animation.
					sc.animation.CrossFade("chara_neo@speak", 0.3f);
				}
				else if(js.equipitem[2]) {
					speaktext.text = "立っている順番ってのは\n今この状態のことかぁ？\nってことは文字は[FFFD77]ミコから始まって\n私で終わる[FFFFFF]言葉ってことでいいのか？";
					sc.animation.CrossFade("chara_neo@speak", 0.3f);
				}
				else if(js.equipitem[3]) {
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_dornemex05";
					speaktext.text = "ちょうど４人いるから\n４文字の言葉ってことか…\n[FFFD77]入力は変換しないでひらがなで\n入れなきゃダメ[FFFFFF]みたいだな";
					sc.animation.CrossFade("chara_neo@speak", 0.3f);
					}
				else {
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_dornemex05";
					speaktext.text = "なんだー？\nエレベーターが動かないのか？\nうーん…何かしなきゃダメなのか？";
					sc.animation.CrossFade("chara_neo@speak", 0.3f);
					}
				}
			else if (sc.name == "chara_runaru") {
				BGMplay(0);
				chara_val = 2;
				CHARASTOP();
				speak.SetActive(true);
				picturesprite_chara.spriteName = "chara_runaru00";
				charapic.SetActive(true);
				if(js.equipitem[1]) {
					speaktext.text = "そこの張り紙見た？\nうーん…氏名…\n氏名ってことは名前だけじゃなくて\n苗字の方って可能性もあるよね";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
				else if(js.equipitem[2]) {
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_runaru05";
					speaktext.text = "私たちの名前から一文字って…\nどの文字を選んだか分からないよね\n[FFFD77]何か目印でもついているのかな…？";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
					}
				else if(js.equipitem[3]) {
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_runaru05";
					speaktext.text = "そういえばミコちゃん\n私とシオさんはともかくタクト君のこと\nよく知らないんじゃない？\nえっと…[FFFD77]どこかでそういうの見れる気が…";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
					}
				else {
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_runaru03";
					speaktext.text = "ミコちゃん…\nもし謎が解けないようだったら\n[FFFD77]一度このステージを出るのも手[FFFFFF]だよ\n戦略的撤退ってやつだね";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
					}
				}
			else if (sc.name == "chara_takuto") {
				BGMplay(0);
				chara_val = 3;
				CHARASTOP();
				speak.SetActive(true);
				picturesprite_chara.spriteName = "chara_takuto00";
				charapic.SetActive(true);
				if (js.equipitem[1]) {
					speaktext.text = "流れから察するにここをクリアすれば\n次こそは立体駐車場に出れそうなんだがな";
					sc.animation.CrossFade("chara_takuto@speak", 0.3f);
				}
				else if (js.equipitem[2]) {
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_takuto05";
					speaktext.text = "[FFFD77]「し」が「ん」[FFFFFF]ってのはどういうことだ？\nパスワード入力の時になにか\n気をつけなきゃいけなさそうだな";
					sc.animation.CrossFade("chara_takuto@speak", 0.3f);
				}
				else if (js.equipitem[3]) {
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_takuto05";
					speaktext.text = "どんな言葉がパスワードになってんだか\n難しい言葉だったりするのか？\nまぁ…まるで意味の無い\n言葉ってことはないだろ"; 
					sc.animation.CrossFade("chara_takuto@speak", 0.3f);
				}
				else {
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_takuto03";
					speaktext.text = "とりあえず色々調べてみるか…\n調べる範囲は限られてる気もするが\nまさか[FFFD77]ここじゃないどこかを\n調べてくる[FFFFFF]ワケじゃねぇだろ？";
					sc.animation.CrossFade("chara_takuto@speak", 0.3f);
				}
			}
		}
	}
	
	/// <summary>
	/// Casts a ray from the main camera through the cursor and returns the first collider's object
	/// within 100 units, or null.
	/// </summary>
	public GameObject CLICK (){
		Ray ray = new Ray();
		RaycastHit hit = new RaycastHit(); // Rayが衝突した場所の情報を格納するRaycastHit型の変数。
		ray = Camera.main.ScreenPointToRay( Input.mousePosition );
		
		return Physics.Raycast( ray, out hit, 100 ) ? hit.collider.gameObject : null;
		//Physics:Rayの作成、RayがObjectに衝突するかを調べる。
		//Physics.Raycast:レイが指定したレイヤーを持つオブジェクトに衝突したかどうかを調べます。 trueなら衝突している。
		//ray:マウスの位置
		//hit:衝突判定後のオブジェクト情報
		//100:距離
		//ここではhitが当たってれば、衝突したviewPointを返す、当たってなきゃNull(何も無い空間)を返してる
	}
	
	/// <summary>
	/// Freezes the player: turns off the PuniCon_miko component and clears its flg, destroys its
	/// two spawned objects, shows the clickstop blocker, hides the item and icon bars, and idles
	/// the main character.
	/// </summary>
	public void CHARASTOP() {
		
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).enabled = false;
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).flg = false;
		Destroy(((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).insObj);
		Destroy(((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).insObj2);
		
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		iconset.SetActive(false);
		mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
	}
	
	//エレベータ動いてからの処理
	public IEnumerator END() {
		BGMplay(19);
		yield return new WaitForSeconds(7.0f);
		speak.SetActive(false);
		// Looks up the TweenAlpha on fadein each run and plays it before activating the object.
		ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP();
		yield return new WaitForSeconds(0.6f);
		stageclear.SetActive(true);
		BGMplay(6);
		yield return new WaitForSeconds(1.4f);
		StageSaveFlag.stage08 = 1;
		Application.LoadLevel("Stage_select");	
	}
	
	//行動可能
	public void SpeakFalse() {
		speaktext.text = string.Empty;
		clickstop.SetActive(false);
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).enabled = true;
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		itemselect.SetActive(true);
		iconset.SetActive(true);
		mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
		// Only the companion recorded in chara_val is returned to idle.
		if(chara_val == 1) chara_dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
		if(chara_val == 2) chara_runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
		if(chara_val == 3) chara_takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
	}
	
	//仕掛けを作動させるエフェクト
	//エフェクトは１度だけ作動するようにすること。
	public IEnumerator ACTION() {
		//電球
		if(js.equipitem[0]) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
			yield return new WaitForSeconds(0.5f);
			// The collider is live for 0.1 s, and WakeUp forces a sleeping rigidbody to be
			// simulated during that window.
			action_col[0].SetActive(true);
			//Rigidbodyたちを動かすための記述
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		//バールのようなもの
		if(js.equipitem[1]) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@panch", 0.3f);
			yield return new WaitForSeconds(0.7f);
			BGMplay(9);//キックを受ける音
			// Spawns at the character's X and Z at height 0.6, turned 145 degrees about Y;
			// action_ins keeps only the latest clone.
			action_ins[1] = (GameObject)Instantiate(action_efe[1],new Vector3(maincharaX,0.6f,maincharaZ),Quaternion.Euler(0,145,0));
			action_ins[1].SetActive(true);
			action_col[1].SetActive(true);
			//Rigidbodyたちを動かすための記述
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive(false);
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
			}
		//棒
		if(js.equipitem[2]) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@rappa", 0.3f);
			yield return new WaitForSeconds(0.2f);
			action_ins[2] = (GameObject)Instantiate(action_efe[2],new Vector3(maincharaX,1,maincharaZ),Quaternion.Euler(0,145,0));
			action_ins[2].SetActive(true);
			BGMplay(16);
			yield return new WaitForSeconds(0.2f);
			action_col[2].SetActive(true);
			//Rigidbodyたちを動かすための記述
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		  }
		//注射器
		if(js.equipitem[3]) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			//仰け反りから倒れるモーション
			mainchara.animation.CrossFade("chara_miko@nurse", 0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(17);
			yield return new WaitForSeconds(0.3f);
			BGMplay(17);
			// Sound 17 plays twice 0.3 s apart, since each BGMplay call restarts the one source.
			action_ins[3] = (GameObject)Instantiate(action_efe[3],new Vector3(maincharaX,0.4f,maincharaZ),Quaternion.Euler(0,145,0));
			action_ins[3].SetActive(true);
			yield return new WaitForSeconds(0.4f);
			BGMplay(18);
			action_col[3].SetActive(true);
			//Rigidbodyたちを動かすための記述
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.1f);
			SpeakFalse();
        }
		//はんだごて
		if(js.equipitem[4]) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			//取り出すモーション
			mainchara.animation.CrossFade("chara_miko@god", 0.3f);
			yield return new WaitForSeconds(0.2f);
			BGMplay(11);
			yield return new WaitForSeconds(0.2f);
			action_col[4].SetActive(true);
			//Rigidbodyたちを動かすための記述
			action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[4].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		//はさみ
		if(js.equipitem[5]) {
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			//首元に持っていくモーション
			mainchara.animation.CrossFade("chara_miko@kime", 0.3f);
			yield return new WaitForSeconds(0.1f);
			yield return new WaitForSeconds(0.3f);
			action_col[5].SetActive(true);
			//Rigidbodyたちを動かすための記述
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
	/// Flips the stored flag between 0 and 1 and mutes and stops, or unmutes and plays, BGMONOFF to
	/// match, swapping the icon sprite.
	/// </summary>
	public void SoundONOFF() {
		if(StageSaveFlag.soundONOFF == 0) {
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			print ("off");
		}
		else {
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print ("on");
		}
	}
	
	//ギブアップした時の挙動
	//再チャレンジ→ステージ選択画面に移動
	public void GiveupSel() {
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}
	//はい
	public void GiveupOK() {
		BGMplay(0);
		Application.LoadLevel("Stage_select");
	}
	//いいえ
	public void GiveupNG() {
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}
	
	/// <summary>
	/// CamaraIn and CamaraOut swap which icon pair is visible and set cameraPoint to 0 or 1
	/// respectively.
	/// </summary>
	public void CamaraIn() {
		BGMplay(11);
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		CharaMainCamera.cameraPoint = 0;
	}
	
	public void CamaraOut() {
		BGMplay(10);
		ZOOMINicon.SetActive(true);
		ZOOMINicon2.SetActive(false);
		ZOOMOUTicon.SetActive(false);
		ZOOMOUTicon2.SetActive(true);
		CharaMainCamera.cameraPoint = 1;
	}
	
	//ステージのクリア条件などを表示
	public void HELP () {
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		//テキスト表示
		helptext.text = "[FFFF00]-ステージ07・ミコ-\n[FFFFFF]「プリーズ・ゴー・アップ」\n[FFFF00]-クリア条件-\n[FFFFFF]「エレベーターを起動させよう」";
		help.SetActive(true);
		CHARASTOP();
		BGMplay(0);
	}
	
	public void Back () {
		help.SetActive(false);
		SpeakFalse();
		BGMplay(7);
	}
	
public void TWT(){
		Application.OpenURL("http://twitter.com/share?url=http://www.game-site.example/regebu_app.htm&text=" + WWW.EscapeURL("現在７面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」")); 
	}
	
	/// <summary>
	/// Swaps the clip on the single audioSource and restarts it, so each call cuts off the previous
	/// sound; END, for example, plays 19 and later replaces it with 6.
	/// </summary>
	public void BGMplay (int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public void BGM2play (int BGMno) {
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	// Use this for initialization
	public void Main () {
		chara_val = 0;
		val = 0;
		book_val = 0;
	}
}
