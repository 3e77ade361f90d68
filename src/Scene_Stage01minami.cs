/*
 * Runs one stage scene of a point-and-click game: Start sets up sound and the opening message, and
 * Update raycasts each left click and dispatches on the name of the object hit. Purchases, the
 * coin and the progress flags live in the gameflag array of the Game_item_miko component found on
 * aa, so other scripts can see what was bought. Each interaction calls CHARASTOP first to freeze
 * movement and input, and SpeakFalse later undoes it. Clicking chara_miwa starts one of two
 * dialogue coroutines that share the val step counter and end by loading Stage_select.
 */
using System;
using UnityEngine;


[Serializable]
public class Scene_Stage01minami : MonoBehaviour
{
		/// <summary>
		/// Effect clips played through audioSource by BGMplay; the index passed to BGMplay is used
		/// directly.
		/// </summary>
		public AudioClip[] BGM = new AudioClip[6];
		public AudioSource audioSource;

		public AudioClip[] BGM2 = new AudioClip[3];
		public AudioSource audioSource2;

		public GameObject BGMBOX;
		public UISprite BGMicon_onoff;
		public AudioSource BGMONOFF;
		public GameObject BGMBASE;

		/// <summary>
		/// Step counter shared by speaknext and speaknext2; it is reset to 0 before either is
		/// started.
		/// </summary>
		public int val = 0;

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
		/// <summary>
		/// Set to 1 once chara_miwa has been clicked, so SpeakFalse keeps her in the collapsed pose
		/// afterwards.
		/// </summary>
		public int chara_val = 0;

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

		public GameObject archives;
		public GameObject next01off;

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
		/// Copied from efeectcol every frame in Update.
		/// </summary>
		public Vector3 maincharaPT;
		public float maincharaX;
		public float maincharaZ;

		public GameObject fadein;
		public TweenAlpha ef2;

		public GameObject aa;
		public Game_item_miko js;

		public GameObject sc;

		public virtual void Start()
		{
				CharaMainCamera.cameraPoint = 0;

				if (StageSaveFlag.archives07 == 1) {
						archives.SetActive(false);
				}

				// Everything that reads js (the click branches and ACTION) depends on this lookup
				// having run first.
				js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;

				// Only the values 0 and 1 are handled; any other value leaves audioSource2 and the
				// icon as the scene loaded them.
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

				CHARASTOP();
				BGMplay(0);

				speak.SetActive(true);
				speaktext.text = "\n[FFFF00]　ステージ01　クリア条件\n「状況を進展させよう」";
		}


		public virtual void Update()
		{
				// Refreshed every frame, so these fields always hold the position from the latest
				// Update.
				maincharaPT = efeectcol.transform.position;
				maincharaX = maincharaPT.x;
				maincharaZ = maincharaPT.z;

				// Reactivated every frame, so turning it off after a click on Sel_col lasts only
				// until the next Update.
				UIcamera2.SetActive(true);

				if (Input.GetMouseButtonDown(0)) {
						sc = CLICK();
						// CLICK returns null when the ray hits nothing, and the implicit bool
						// conversion of Unity objects turns that into an early return.
						if (!sc) {
								return;
						}

						if (sc.name == "Sel_col") {
								UIcamera2.SetActive(false);
						}

						if (sc.name == "obj_archive") {
								CHARASTOP();
								BGMplay(2);
								speak.SetActive(true);
								speaktext.text = "\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
								StageSaveFlag.archives07 = 1;
								archives.SetActive(false);
						} else if (sc.name == "BG_passage_shutterA02") {
								CHARASTOP();
								BGMplay(0);
								speak.SetActive(true);
								speaktext.text = "防火シャッターみたいっす\n開く気配がないっすねぇ\nミコっちと合流したいっすけど…";
						} else if (sc.name == "BG_CrossPassage_Beverages01") {
							// gameflag[0] means a coin is held. Buying spends it, sets one drink
							// flag (indices 1 to 6, one per machine) and clears gameflag[7].
							if (js.gameflag [0]) {
								CHARASTOP();
								BGMplay(12);
								get_miniitem1.spriteName = "MiniGet_can04";
								speak.SetActive(true);
								speaktext.text = "あっ…！\nついつい買っちゃったっす\n「ホットコーラ」っすけど…";
								js.gameflag [0] = false;
								js.gameflag [1] = true;
								js.gameflag [7] = false;
							} else {
								CHARASTOP();
								BGMplay(0);
								speak.SetActive(true);
								speaktext.text = "自動販売機っすね\nなぜか売り切ればっかで\n買えそうなのは[FFFF00]「ホットコーラ」[FFFFFF]っす\nまあ小銭持ってないんすけど…";
							}

						} else if (sc.name == "BG_CrossPassage_Beverages02") {
							if (js.gameflag [0]) {
								CHARASTOP();
								BGMplay(12);
								get_miniitem1.spriteName = "MiniGet_can02";
								speak.SetActive(true);
								speaktext.text = "あっ…！\nついつい買っちゃったっす\n「おしるこ」っすけど…";
								js.gameflag [0] = false;
								js.gameflag [2] = true;
								js.gameflag [7] = false;
							} else {
								CHARASTOP();
								BGMplay(0);
								speak.SetActive(true);
								speaktext.text = "自動販売機っすね\nなぜか売り切ればっかで\n買えそうなのは[FFFF00]「おしるこ」[FFFFFF]くらいっす\nまあ小銭持ってないんすけど…";
							}
						} else if (sc.name == "BG_CrossPassage_Beverages03") {
							if (js.gameflag [0]) {
								CHARASTOP();
								BGMplay(12);
								get_miniitem1.spriteName = "MiniGet_can05";
								speak.SetActive(true);
								speaktext.text = "あっ…！\nついつい買っちゃったっす\n「どろり濃厚ピーチ」っすけど…";
								js.gameflag [0] = false;
								js.gameflag [3] = true;
								js.gameflag [7] = false;
							} else {
								CHARASTOP();
								BGMplay(0);
								speak.SetActive(true);
								speaktext.text = "自動販売機っすね\nなぜか売り切ればっかで\n買えそうなのは[FFFF00]「どろり濃厚ピーチ」[FFFFFF]っす\nまあ小銭持ってないんすけど…";
							}
						} else if (sc.name == "BG_CrossPassage_Beverages04") {
							if (js.gameflag [0]) {
								CHARASTOP();
								BGMplay(12);
								get_miniitem1.spriteName = "MiniGet_can03";
								speak.SetActive(true);
								speaktext.text = "あっ…！\nついつい買っちゃったっす\n「お味噌汁」っすけど…";
								js.gameflag [0] = false;
								js.gameflag [4] = true;
								js.gameflag [7] = false;
							} else {
								CHARASTOP();
								BGMplay(0);
								speak.SetActive(true);
								speaktext.text = "自動販売機っすね\nなぜか売り切ればっかで\n買えそうなのは[FFFF00]「お味噌汁」[FFFFFF]くらいっす\nまあ小銭持ってないんすけど…";
							}
						} else if (sc.name == "BG_CrossPassage_Beverages05") {
							if (js.gameflag [0]) {
								CHARASTOP();
								BGMplay(12);
								get_miniitem1.spriteName = "MiniGet_can01";
								speak.SetActive(true);
								speaktext.text = "あっ…！\nついつい買っちゃったっす\n「スポーツドリンク」っすけど…";
								js.gameflag [0] = false;
								js.gameflag [5] = true;
								js.gameflag [7] = false;
							} else {
								CHARASTOP();
								BGMplay(0);
								speak.SetActive(true);
								speaktext.text = "自動販売機っすね\nなぜか売り切ればっかで\n買えそうなのは[FFFF00]「スポーツドリンク」[FFFFFF]っす\nまあ小銭持ってないんすけど…";
							}
						} else if (sc.name == "BG_CrossPassage_Beverages06") {
							if (js.gameflag [0]) {
								CHARASTOP();
								BGMplay(12);
								get_miniitem1.spriteName = "MiniGet_can06";
								speak.SetActive(true);
								speaktext.text = "あっ…！\nついつい買っちゃったっす\n「カレー」っすけど…";
								js.gameflag [0] = false;
								js.gameflag [6] = true;
								js.gameflag [7] = false;
							} else {
								CHARASTOP();
								BGMplay(0);
								speak.SetActive(true);
								speaktext.text = "自動販売機っすね\nなぜか売り切ればっかで\n買えそうなのは[FFFF00]「カレー」[FFFFFF]くらいっす\nまあ小銭持ってないんすけど…";
							}
						} else if (sc.name == "shine_coin") {
								CHARASTOP();
								speak.SetActive(true);
								BGMplay(13);
								speaktext.text = "\n[FFFF00]　　　小銭[FFFFFF]　を手にいれた！\n　　少ししかない…大事に使おう";
								coin.SetActive(false);
								miniitem1.SetActive(true);
								js.gameflag [0] = true;
						} else if (sc.name == "chara_miwa") {
								BGMplay(0);
								chara_val = 1;
								// The flags are checked in order: gameflag[7] gives only a hint,
								// gameflag[5] (the drink from machine 05) leads to the clear
								// dialogue, and any other state leads to the failure dialogue.
								if (js.gameflag [7]) {
									CHARASTOP();
									speak.SetActive(true);
									speaktext.text = "お金を落としてしまって…\nの…喉が…[FFFF00]何か冷たくて…\nスッと飲みやすいものをぉ……\nあ…事前にチェック…大切ですよぉ…";
								} else if (js.gameflag [5]) {
									CHARASTOP();
									speak.SetActive(true);
									flame02.SetActive(true);
									flame.SetActive(false);
									// val must be 0 here because the coroutine increments it
									// before checking which step to show.
									val = 0;
									StartCoroutine(speaknext());
								} else {
									CHARASTOP();
									speak.SetActive(true);
									flame03.SetActive(true);
									flame.SetActive(false);
									val = 0;
									StartCoroutine(speaknext2());
								}
						}
				}
		}


		//正しい飲み物
		public virtual System.Collections.IEnumerator speaknext()
		{
				// Each run moves exactly one step forward. For example, the first run from Update
				// turns val from 0 into 1 and shows step 1, and val reaches 4 only on the fourth
				// run.
				++val;
				// Prints one more than the current step, so step 1 prints 2.
				MonoBehaviour.print(val + 1);
				BGMplay(0);

				if (val == 1) {
						mainchara.animation.CrossFade("chara_miko@think", 0.3f);
						speaktext.text = "はい…飲み物っす\nこれなら飲めると思うんすけど…";
				}

				if (val == 2) {
						miniitem1.SetActive(false);
						BGMplay(15);
						mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
						chara_miwa.animation.CrossFade("chara_miko@down03", 0.3f);
						speaktext.text = "ごくごくごくり…\nふう…助かりました…ふひひ…";
				}

				if (val == 3) {
						charapic.SetActive(true);
						charapic_face.SetActive(true);
						picturesprite_chara.spriteName = "chara_miwa00";
						picturesprite_chara_face.spriteName = "chara_miwa04";
						speaktext.text = "あれ…ミナミさん？\nミナミさんじゃないですか！？";
				}
				if (val == 4) {
						speak.SetActive(false);
						charapic.SetActive(false);
						charapic_face.SetActive(false);
						// Fades in, waits 0.6 s, shows the clear banner, waits 1.4 s more, then
						// records stage02minami as 1 and leaves for the stage select scene.
						ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
						ef2.Play(true);
						fadein.SetActive(true);
						yield return new WaitForSeconds(0.6f);
						stageclear.SetActive(true);
						BGMplay(6);
						yield return new WaitForSeconds(1.4f);
						StageSaveFlag.stage02minami = 1;
						Application.LoadLevel("Stage_select");
				}
		}

		//間違った飲み物
		public virtual System.Collections.IEnumerator speaknext2()
		{
				++val;
				MonoBehaviour.print(val + 1);
				BGMplay(0);

				if (val == 1) {
						mainchara.animation.CrossFade("chara_miko@think", 0.3f);
						speaktext.text = "はい…飲み物っす\n是非お試しくださいっすー";
				}
				if (val == 2) {
						miniitem1.SetActive(false);
						mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
						chara_miwa.animation.CrossFade("chara_miko@down03", 0.1f);
						// Picks the message by the first set flag among 1, 2, 3, 4 and 6. If none
						// of them is set, the text from the previous step stays.
						if (js.gameflag [1])
								speaktext.text = "ごくごくり…\nぬるい炭酸とか…私死んぢゃいます…\nほひひひひ…"; else if (js.gameflag [2])
								speaktext.text = "ごくご…\nふ…ふひ…間違い買いの定番とはいえ…\n実際やられるとキツイ…ですねェ…"; else if (js.gameflag [3])
								speaktext.text = "ごごご……\nどろどろしすぎてて飲めないィィィ…\n飲みやすいものを…所望します…"; else if (js.gameflag [4])
								speaktext.text = "ごくり…\nお味噌汁…熱くて具だくさんで…\nいやキツイ…キツイですから…"; else if (js.gameflag [6])
								speaktext.text = "………\nくはっ…カレーは飲み物…？\nも…いいです飲むのを拒否しますゥー";
				}

				if (val == 3) {
						BGMplay(9);
						chara_miwa.animation.CrossFade("chara_miko@down02", 0.3f);
						mainchara.animation.CrossFade("chara_minami@panic", 0.3f);
						speaktext.text = "ああっ！！\n気絶しちゃったっす！！\n事前にちゃんと確認しておけば\nなんとかなったのに…っす";
				}
				// Same fade sequence as a clear, but with gameend shown, a 0.8 s and 2.2 s timing,
				// and no save flag written.
				if (val == 4) {
						speak.SetActive(false);
						ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
						ef2.Play(true);
						fadein.SetActive(true);
						yield return new WaitForSeconds(0.8f);
							gameend.SetActive(true);
						BGMplay(14);
						yield return new WaitForSeconds(2.2f);
						Application.LoadLevel("Stage_select");
				}
		}

		//クリック判定
		public virtual GameObject CLICK()
		{
				// Casts a ray from the main camera through the mouse position, at most 100 units
				// long, and returns the object whose collider it hits first, or null.
				Ray ray = default(Ray);
				RaycastHit hit = default(RaycastHit);

				ray = Camera.main.ScreenPointToRay(Input.mousePosition);

				if (Physics.Raycast(ray, out hit, 100f)) {
						return hit.collider.gameObject;
				} else {
						return null;
				}
		}

		//キャラクター停止
		public virtual void CHARASTOP()
		{
				((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).enabled = false;
				((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).flg = false;
				// Destroys the objects the movement controller created, through its insObj and
				// insObj2 fields, so none of them stays on screen while input is frozen.
				UnityEngine.Object.Destroy(((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).insObj);
				UnityEngine.Object.Destroy(((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).insObj2);

				// clickstop is shown and the item and icon bars hidden; SpeakFalse reverses each
				// of these steps.
				clickstop.SetActive(true);
				itemselect.SetActive(false);
				iconset.SetActive(false);
				mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
		}

		//接触時、ステージクリア
		public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
		{
				// Only a collider on an object named chara_minami triggers the clear. Unity runs
				// this message as a coroutine, so the timed waits work.
				if (other.gameObject.name == "chara_minami") {
						ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
						ef2.Play(true);
						fadein.SetActive(true);
						CHARASTOP();
						yield return new WaitForSeconds(0.6f);
						stageclear.SetActive(true);
						BGMplay(6);
						yield return new WaitForSeconds(1.4f);
						// The same save flag and scene change as the end of speaknext, so both
						// routes count as clearing the stage.
						StageSaveFlag.stage02minami = 1;
						Application.LoadLevel("Stage_select");
				}
		}

		//スピーチ終了
		public virtual void SpeakFalse()
		{
				// Reverses CHARASTOP and closes every dialogue and picture panel, so it is the
				// common way back to free movement.
				speaktext.text = string.Empty;
				clickstop.SetActive(false);
				((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).enabled = true;
				charapic.SetActive(false);
				charapic_face.SetActive(false);
				itempic.SetActive(false);
				memopic.SetActive(false);
				speak.SetActive(false);
				itemselect.SetActive(true);
				iconset.SetActive(true);
				mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
			// Without this, the idle cross-fade logic would leave chara_miwa in whatever pose the
			// last dialogue step set.
			if (chara_val == 1) {
				chara_miwa.animation.CrossFade ("chara_miko@down02", 0.3f);
			}
		}

		//アクション
		public virtual System.Collections.IEnumerator ACTION()
		{
				// Only runs when equipitem[0] is set. The collider in action_col[0] is active for
				// just 0.1 s, long enough to register contacts, and SpeakFalse then returns
				// control.
				if (js.equipitem [0]) {
						CHARASTOP();
						yield return new WaitForSeconds(0.1f);
						mainchara.animation.CrossFade("chara_miwa@action01", 0.3f);
						yield return new WaitForSeconds(0.5f);
						action_col [0].SetActive(true);
						action_col [0].rigidbody.WakeUp();
						yield return new WaitForSeconds(0.1f);
						action_col [0].SetActive(false);
						yield return new WaitForSeconds(0.3f);
						mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
						yield return new WaitForSeconds(0.3f);
						SpeakFalse();
				}
		}

		//サウンドON/OFF
		public virtual void SoundONOFF()
		{
				// Toggles the saved setting between 0 and 1, using BGMONOFF and BGMBASE rather
				// than the audioSource2 and BGMBOX that Start sets up.
				if (StageSaveFlag.soundONOFF == 0) {
						StageSaveFlag.soundONOFF = 1;
						BGMONOFF.mute = true;
						BGMONOFF.Stop();
						BGMBASE.SetActive(false);
						BGMicon_onoff.spriteName = "miniicon_sound-";
						MonoBehaviour.print("off");
				} else {
						BGMBASE.SetActive(true);
						StageSaveFlag.soundONOFF = 0;
						BGMONOFF.mute = false;
						BGMONOFF.Play();
						BGMicon_onoff.spriteName = "miniicon_sound";
						MonoBehaviour.print("on");
				}
		}

		//あきらめ
		public virtual void GiveupSel()
		{
				BGMplay(0);
				// Shows the confirmation panel and freezes input; GiveupOK leaves the stage and
				// GiveupNG closes the panel through SpeakFalse.
				giveup.SetActive(true);
				CHARASTOP();
		}


		public virtual void GiveupOK()
		{
				BGMplay(0);
				Application.LoadLevel("Stage_select");
		}

		public virtual void GiveupNG()
		{
				BGMplay(7);
				giveup.SetActive(false);
				SpeakFalse();
		}

		//カメラ
		public virtual void CamaraIn()
		{
				BGMplay(11);
				ZOOMINicon.SetActive(false);
				ZOOMINicon2.SetActive(true);
				ZOOMOUTicon.SetActive(true);
				ZOOMOUTicon2.SetActive(false);
				// CharaMainCamera.cameraPoint is static; 0 is the value Start resets to, and
				// CamaraOut sets 1. The icon pairs swap visibility so that only the opposite zoom
				// action is offered.
				CharaMainCamera.cameraPoint = 0;
		}

		public virtual void CamaraOut()
		{
				BGMplay(10);
				ZOOMINicon.SetActive(true);
				ZOOMINicon2.SetActive(false);
				ZOOMOUTicon.SetActive(false);
				ZOOMOUTicon2.SetActive(true);
				CharaMainCamera.cameraPoint = 1;
		}

		//ヘルプ
		public virtual void HELP()
		{
				// Freezes input like any dialogue, so Back has to call SpeakFalse to restore it.
				memopic.SetActive(true);
				picturesprite_memo.spriteName = "tutorial_04";
				helptext.text = "[FFFF00]-ステージ01・ミナミ-\n[FFFFFF]「事前チェックは大事っす」\n[FFFF00]-クリア条件-\n[FFFFFF]「状況を進展させよう」";
				help.SetActive(true);
				CHARASTOP();
				BGMplay(0);
		}


		public virtual void Back()
		{
				help.SetActive(false);
				SpeakFalse();
				BGMplay(7);
		}

		//ツイート
		public virtual void TWT()
		{
				// Opens a share page in the system browser, with the message escaped so that it
				// fits in the query string.
				Application.OpenURL("http://twitter.com/share?url=http://syvenex.net/regebu_app.htm&text=" + WWW.EscapeURL("現在Ｍ１面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
		}

		//BGM
		public virtual void BGMplay(int BGMno)
		{
				// No range check: BGMno must be below the length of the BGM array set on the
				// component.
				audioSource.clip = BGM[BGMno];
				audioSource.Play();
		}

		public virtual void BGM2play(int BGMno)
		{
				// Same as BGMplay, but it uses the BGM2 array and audioSource2, the source that
				// Start starts or mutes.
				audioSource2.clip = BGM2[BGMno];
				audioSource2.Play();
		}
		//初期化
		public virtual void Main()
		{
				// Clears the dialogue step and the chara_miwa flag back to their initial values.
				val = 0;
				chara_val = 0;
		}
}
