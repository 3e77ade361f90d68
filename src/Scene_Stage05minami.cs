/*
 * Runs stage 05: a click-driven puzzle in which three wall switches and three characters' pose
 * counters must be brought into set combinations, in order, before a scripted cutscene opens the
 * way to the stage-select screen. Update raycasts each mouse press through CLICK and dispatches on
 * the name of the object hit. Switches toggle js.gameflag[1..3], and character clicks step
 * miwa_val, homare_val and kaicyo_val. Update then checks those values against the current act,
 * passing a single active flag along gameflag[0], [4], [5], [6] and finally [8], where COMEON and
 * speaknext play the ending. CHARASTOP locks player control whenever a dialog or sequence opens,
 * and SpeakFalse hands control back.
 */
using UnityEngine;
using System.Collections;


	[System.Serializable]
	public class Scene_Stage05minami: MonoBehaviour
	{
		/// <summary>
		/// Clip table indexed by BGMplay; every index passed to BGMplay must exist in the array the
		/// scene actually assigns.
		/// </summary>
		public AudioClip[] BGM;
		public AudioSource audioSource;
		public AudioClip[] BGM2;
		public AudioSource audioSource2;

		public GameObject BGMBOX;
		public UISprite BGMicon_onoff;
		public AudioSource BGMONOFF;
		public GameObject BGMBASE;

		/// <summary>
		/// Dialog step counter for speaknext: COMEON resets it to 0 and each speaknext call first
		/// increments it, so the first step shown is 1.
		/// </summary>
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
		public GameObject chara_homare;
		public GameObject chara_kaicyo;

		/// <summary>
		/// Which character spoke last (1 miwa, 2 homare, 3 kaicyo); SpeakFalse reads it to return
		/// only that character to idle once the puzzle is solved.
		/// </summary>
		public int chara_val;
		/// <summary>
		/// Pose counters cycle 0, 1, 2, 0 on each click of their character; the act checks in
		/// Update compare them against fixed targets.
		/// </summary>
		public int miwa_val;
		public int homare_val;
		public int kaicyo_val;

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

		public GameObject Light01;
		public GameObject Light02;
		public GameObject Light03;
		public GameObject Light04;
		public GameObject LightP;
		public GameObject upcol;
		public GameObject stageclear;
		public GameObject gameend;
		public GameObject anotheropen;
		public GameObject ROOT;
		public GameObject simbol;

		public GameObject giveup;
		public GameObject iconset;

		public GameObject ZOOMINicon;
		public GameObject ZOOMOUTicon;
		public GameObject ZOOMINicon2;
		public GameObject ZOOMOUTicon2;

		/// <summary>
		/// Six-slot object sets; only slot 0 of action_col is used here, by ACTION.
		/// </summary>
		public GameObject[] action_col=new GameObject[6];
		public GameObject[] action_efe=new GameObject[6];
		public GameObject[] action_ins=new GameObject[6];

		public GameObject efeectcol;

		/// <summary>
		/// World position of efeectcol copied each frame, with X and Z split out into the two
		/// fields below.
		/// </summary>
		public Vector3 maincharaPT;

		public float maincharaX;
		public float maincharaZ;

		public GameObject fadein;
		public TweenAlpha ef2;

		public GameObject aa;
		/// <summary>
		/// Component taken from aa in Start; it holds the gameflag and equipitem arrays that all of
		/// the puzzle logic reads and writes.
		/// </summary>
		public Game_item_miko js;
		public GameObject sc;
		
		public Scene_Stage05minami() 
		{
			// Default array sizes; in Unity, serialized inspector values for these public fields
			// replace these arrays when the scene loads.
			BGM = (new AudioClip[(6)]);
			BGM2 = (new AudioClip[(3)]);
			action_col = (new GameObject[(6)]);
			action_efe = (new GameObject[(6)]);
			action_ins = (new GameObject[(6)]);
		}
		
		public void  Start() 
		{
			// Starts in the zoomed-in camera state, matching the icon pair that CamaraIn sets.
			CharaMainCamera.cameraPoint = 0;


			// A value of 1 means the archive tablet was already collected on an earlier visit, so
			// it is hidden.
			if (StageSaveFlag.archives08 == 1) 
			{
				archives.SetActive(false);
			}

			// js must be cached here before the first Update, because Update dereferences
			// js.gameflag every frame.
			js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));

			// soundONOFF uses 0 for on and 1 for off; any other value leaves the audio and icon as
			// the scene set them.
			if (StageSaveFlag.soundONOFF == 0)
			{
				BGMBOX.SetActive(true);
				audioSource2.mute = false;
				audioSource2.Play();
				BGMicon_onoff.spriteName = "miniicon_sound";
			}

			if (StageSaveFlag.soundONOFF == 1)
			{
				audioSource2.mute = true;
				audioSource2.Stop();
				BGMBOX.SetActive(false);
				BGMicon_onoff.spriteName = "miniicon_sound-";
			}

			// Locks control so the opening text appears with movement disabled; it stays that way
			// until SpeakFalse runs.
			CHARASTOP();

			BGMplay(0);

			speak.SetActive(true);

			speaktext.text = "\n[FFFF00]　ステージ05　クリア条件\n「条件を満たし事態を進展させよう」";

		}
		
		public void  Update() 
		{
			// Refreshed every frame so the X and Z copies follow efeectcol.
			maincharaPT = efeectcol.transform.position;
			
			maincharaX = maincharaPT.x;
			maincharaZ = maincharaPT.z;

			// Re-enabled at the top of every frame, so the Sel_col click below hides UIcamera2
			// only until the next Update.
			UIcamera2.SetActive(true);

			// Act 1: while gameflag[0] is set and switch 2 is off, it needs switches 1 and 3 on,
			// with miwa and kaicyo clicked once each (counters at 1). Clearing gameflag[0] makes
			// the act fire only once.
			if (js.gameflag[0] && !js.gameflag[2]) 
			{
				if (js.gameflag[1] && js.gameflag[3] && miwa_val == 1 && kaicyo_val == 1)
				{
					BGMplay(17);
					js.gameflag[4]=true;
					js.gameflag[0]=false;
				}
			}

			// Act 2: all three switches on and every counter at 2. From act 1's state (miwa 1,
			// homare 0, kaicyo 1), that means one more click on miwa and kaicyo and two clicks on
			// homare.
			if (js.gameflag[4] && js.gameflag[1] && js.gameflag[2] && js.gameflag[3] && miwa_val == 2 && homare_val == 2 && kaicyo_val == 2)
			{
				BGMplay(17);
				js.gameflag[5]=true;
				js.gameflag[4]=false;

			}

			// Act 3: switch 1 off, switches 2 and 3 on, with homare and kaicyo wrapped back to 0,
			// each needing one more click from 2.
			if (js.gameflag[5] && !js.gameflag[1])
			{
				if (js.gameflag[2] && js.gameflag[3] && homare_val == 0 && kaicyo_val == 0)
				{
					BGMplay(17);
					js.gameflag[6]=true;
					js.gameflag[5]=false;
				}
			}

			// Act 4: only switch 1 on and miwa back at 0. This sets gameflag[8], which also
			// changes how character clicks respond.
			if (js.gameflag[6] && !js.gameflag[2] && !js.gameflag[3])
			{
				if (js.gameflag[1] && miwa_val == 0)
				{
					BGMplay(17);
				
					// Starts the ending sequence; gameflag[6] is cleared in the same frame, so
					// this block cannot start the coroutine twice.
					StartCoroutine_Auto(COMEON());

					js.gameflag[8]=true;
					js.gameflag[6]=false;

				}
			}

			// Clicks are handled even while a dialog is open; there is no guard on clickstop here.
			if (Input.GetMouseButtonDown(0)) 
			{
				sc = CLICK();
				// A press that hits no collider within 100 units ends this frame's Update.
				if (!(sc)) return;

				// Sel_col is not part of the else-if chain below, so its name also runs through
				// the chain, where it matches none of the branches.
				if (sc.name == "Sel_col") 
				{
					UIcamera2.SetActive(false);
				}

				// Picking up the tablet sets archives08, so Start hides the tablet on later loads
				// of the stage.
				if (sc.name == "obj_archive") 
				{
					CHARASTOP();
					BGMplay(2);

					speak.SetActive(true);

					speaktext.text = "\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
					StageSaveFlag.archives08 = 1;
					StageSaveFlag.stageOPnagara = 1;

					archives.SetActive(false);
									
				}
				else  if (sc.name == "BG_IventArea_poster01") 
				{
					// The poster shows its finished text only while gameflag[4] itself is set;
					// once act 2 clears that flag, the poster returns to the act text.
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					// The same pattern applies to posters 2 and 3, using gameflag[5] and
					// gameflag[6]; poster 4 has no finished state.
					if (js.gameflag[4]) speaktext.text = "\n　～第一幕～\n　　　　　　　上映は終了しました";
					else speaktext.text = "[FFFF00]～第一幕～ 二人の女性が立っていた\n地味目な方が小馬鹿にするかのように\nオカルト話を振ってきた…それに対し\nもう一人は意外にも真面目に考えだした";
				}
				else  if (sc.name == "BG_IventArea_poster02") 
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (js.gameflag[5]) speaktext.text = "\n　～第二幕～\n　　　　　　　上映は終了しました";
					else speaktext.text = "[FFFF00]～第二幕～ そこへ男がやってきた\n急な登場に小心者なのかびっくりする女性\n彼は話の内容を聞くなり頭を抱えた\nその様子を見て眼鏡の女性はムッとする";
				}
				else  if (sc.name == "BG_IventArea_poster03") 
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					if (js.gameflag[6]) speaktext.text = "\n　～第三幕～\n　　　　　　　上映は終了しました";
					else speaktext.text = "[FFFF00]～第三幕～ あなたは頭が固いんですよ\nやれやれ…と飽きれてみせる女性\nふむ…ならばと自身も考え出す男\n話を振った張本人はもう姿を消していた";
				}
				else  if (sc.name == "BG_IventArea_poster04") 
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "[FFFF00]～第四幕～ 場所は変わって一人\nそれは先ほど姿を消した女性だった…\nふっふっふ…布教活動完了です\n彼女は満足げにうなづいていた";
				}
				else  if (sc.name == "obj_switch01") 
				{
					// Each switch toggles its own flag and light together, so the flag always
					// matches whether its light is shown.
					if (js.gameflag[1]) 
					{
						CHARASTOP();
						BGMplay(16);
						speak.SetActive(true);
						sc.animation.CrossFade("switch@OFF", 0.3f);
						speaktext.text = "スイッチＯＦＦにするっす！";
						js.gameflag[1] = false;
						Light01.SetActive(false);
					}
					else
					{
						CHARASTOP();
						BGMplay(16);
						speak.SetActive(true);
						sc.animation.CrossFade("switch@ON", 0.3f);
						speaktext.text = "えーっとスイッチＯＮっす！";
						js.gameflag[1] = true;
						Light01.SetActive(true);
					}
				}
				else  if (sc.name == "obj_switch02") 
				{
					if (js.gameflag[2]) 
					{
						CHARASTOP();
						BGMplay(16);
						speak.SetActive(true);
						sc.animation.CrossFade("switch@OFF", 0.3f);
						speaktext.text = "スイッチＯＦＦにするっす！";
						js.gameflag[2] = false;
						Light02.SetActive(false);
					}
					else
					{
						CHARASTOP();
						BGMplay(16);
						speak.SetActive(true);
						sc.animation.CrossFade("switch@ON", 0.3f);
						speaktext.text = "えーっとスイッチＯＮっす！";
						js.gameflag[2] = true;
						Light02.SetActive(true);
					}
				}
				else  if (sc.name == "obj_switch03") 
				{
					if (js.gameflag[3]) 
					{
						CHARASTOP();
						BGMplay(16);
						speak.SetActive(true);
						sc.animation.CrossFade("switch@OFF", 0.3f);
						speaktext.text = "スイッチＯＦＦにするっす！";
						js.gameflag[3] = false;
						Light03.SetActive(false);
					}
					else
					{
						CHARASTOP();
						BGMplay(16);
						speak.SetActive(true);
						sc.animation.CrossFade("switch@ON", 0.3f);
						speaktext.text = "えーっとスイッチＯＮっす！";
						js.gameflag[3] = true;
						Light03.SetActive(true);
					}
				}
				else
				{
					
					// Character branches are plain ifs rather than part of the else-if chain; at
					// most one matches because object names differ.
					if (sc.name == "chara_miwa") 
					{
						BGMplay(0);
						chara_val = 1;
						// After the puzzle is solved, clicking a character opens a portrait dialog
						// instead of changing its pose counter.
						if (js.gameflag[8])
						{
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_miwa00";
							picturesprite_chara_face.spriteName = "chara_miwa04";

							speak.SetActive(true);
							speaktext.text = "ふひっ！？\nミナミさん謎を解いたんですか！\n流石です流石ですよぉ～\nそれに引き替え私は役立たずで…ひぃ";
							sc.animation.CrossFade("chara_taromaru@sit3", 0.3f);
						}
						else
						{

							// Three clicks go 0→1→2→0, with a different pose for each value; a
							// value outside 0 to 2 would match no branch and the counter would
							// stay stuck.
							if (miwa_val == 0) 
							{
								BGMplay(12);

								chara_miwa.animation.CrossFade("chara_miwa@action01", 0.3f);
								miwa_val = 1;
							}
							else  if (miwa_val == 1) 
							{
								BGMplay(12);
								chara_miwa.animation.CrossFade("chara_taromaru@action01", 0.3f);
								miwa_val = 2;
							}
							else  if (miwa_val == 2) 
							{
								BGMplay(12);
								chara_miwa.animation.CrossFade("chara_miko@kime", 0.3f);
								miwa_val = 0;
							}
						}
						
					}
					
					if (sc.name == "chara_homare") 
					{
						
						BGMplay(0);
						chara_val = 2;

						if (js.gameflag[8])
						{
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_homare00";
							picturesprite_chara_face.spriteName = "chara_homare01";

							speak.SetActive(true);
							speaktext.text = "エレベーターが今一度開いたぞ？\nまたこれに入れということか…\nそれにしてもオカルト少女も\nなかなかやるではないか！";
							sc.animation.CrossFade("chara_homare@speak", 0.3f);
						}
						else 
						{
							if (homare_val == 0) 
							{
								BGMplay(12);
								chara_homare.animation.CrossFade("chara_homare@action01", 0.3f);
								homare_val = 1;
							}
							else  if (homare_val == 1) 
							{
								BGMplay(12);
								chara_homare.animation.CrossFade("chara_miko@down01", 0.3f);
								homare_val = 2;
							}
							else  if (homare_val == 2) 
							{
								BGMplay(12);
								chara_homare.animation.CrossFade("chara_bucyo@think", 0.3f);
								homare_val = 0;
							}

						}

						
					}
					
					if (sc.name == "chara_kaicyo") 
					{
												
						BGMplay(0);
						chara_val = 3;
						
						if (js.gameflag[8])
						{
							CHARASTOP();
							charapic.SetActive(true);
							charapic_face.SetActive(true);
							picturesprite_chara.spriteName = "chara_kaicyo00";
							picturesprite_chara_face.spriteName = "chara_kaicyo05";
							
							speak.SetActive(true);
							speaktext.text = "ふむ…この隣にあるスイッチ\nこれを引くと石が初期位置に戻るのです\n原理はわかりません\nはぁ～…こういうの嫌なんですが";
							sc.animation.CrossFade("chara_kaicyo@speak", 0.3f);
						}
						else 
						{
							if (kaicyo_val == 0)
							{
							BGMplay(12);
								chara_kaicyo.animation.CrossFade("chara_kaicyo@think", 0.3f);
								kaicyo_val = 1;
							}
							else  if (kaicyo_val == 1) 
							{
							BGMplay(12);
								chara_kaicyo.animation.CrossFade("chara_miko@action01", 0.3f);
								kaicyo_val = 2;
							}
							else  if (kaicyo_val == 2) 
							{
								BGMplay(12);
								chara_kaicyo.animation.CrossFade("chara_miko@yareyare", 0.3f);
								kaicyo_val = 0;
							}

						}
						
					}
				}
			}
		}
		
		/// <summary>
		/// Returns the object under the mouse as seen by Camera.main, or null when nothing is hit.
		/// </summary>
		public GameObject CLICK()
		{
			Ray ray;
			ray = new Ray();
			RaycastHit hit;
			hit = new RaycastHit();
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The 100-unit distance limit means colliders farther than that count as no hit.
			return (Physics.Raycast(ray, out hit, 100f) ? hit.collider.gameObject : null);
		}


		/// <summary>
		/// Ending sequence: fade out, move the four characters into fixed positions while the
		/// screen is hidden, fade back in, then start the first dialog step.
		/// </summary>
		public IEnumerator COMEON()
		{
			CHARASTOP();


			// Turning upcol off here comes before any of the later staging.
			upcol.SetActive(false);

			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			
			fadein.SetActive(true);
			
			// The one-second wait lets the fade finish before characters are moved, so the jump in
			// position is not seen.
			yield return new WaitForSeconds(1f);
				
			mainchara.transform.position = new Vector3(-27.652f, 0f, 24.886f);
			mainchara.transform.rotation = Quaternion.Euler(0, 38, 0);

			chara_homare.transform.position = new Vector3(-27.59f,0.9f, 26.4f);
			chara_miwa.transform.position = new Vector3(-27.9f, 0.58f, 25.8f);
			chara_kaicyo.transform.position = new Vector3(-27.03f,0.9f, 26.44f);

			// Plays the same tween backwards to fade the screen in again.
			ef2.Play(false);

			yield return new WaitForSeconds(0.5f);

			fadein.SetActive(false);
			speak.SetActive(true);

			flame.SetActive(false);
			flame02.SetActive(true);

			// Resetting val to 0 makes the speaknext call below show step 1.
			val = 0;

			// Only step 1 is started here; each later step needs another call to speaknext.
			StartCoroutine_Auto(speaknext());
		}
		
		/// <summary>
		/// Advances the ending dialog by one step per call. Steps 1 to 5 change text, portraits and
		/// poses; step 6 fades out and leaves the stage.
		/// </summary>
		public IEnumerator speaknext()
		{
			// Incremented before the checks, so a call with val at 3 shows step 4.
			val++;
			
			print((val + 1));

			BGMplay(0);

			if (val == 1) 
			{
				mainchara.animation.CrossFade("chara_minami@panic", 0.3f);

				chara_homare.animation.CrossFade("chara_homare@sit1", 0.3f);
				chara_miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
				chara_kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
				speaktext.text = "謎を解いたと思うんすけど…\n何もおきないっすー！！";

			}

			if (val == 2) 
			{
				charapic.SetActive(true);
				charapic_face.SetActive(true);
				picturesprite_chara.spriteName = "chara_homare00";
				picturesprite_chara_face.spriteName = "chara_homare05";
				
				chara_homare.animation.CrossFade("chara_homare@sit2", 0.3f);
				mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
				
				speaktext.text = "まあまあ落ち着きたまえ…\nたぶん何かしら変化は起きているはずだ\n我々がそれに気づけていないだけだろう";

			}

			if (val == 3) 
			{
				charapic.SetActive(true);
				charapic_face.SetActive(false);
				picturesprite_chara.spriteName = "chara_miwa00";

				chara_miwa.animation.CrossFade("chara_taromaru@sit2", 0.3f);
				chara_homare.animation.CrossFade("chara_homare@sit1", 0.3f);
				
				speaktext.text = "ん～？？？？\n…私のポケットに何か入ってます\nこ…これはボタンでしょうか？\nふひひっぽちっとな！";
			}

			if (val == 4) 
			{
				BGMplay(18);
				
				charapic.SetActive(true);
				charapic_face.SetActive(true);
				picturesprite_chara.spriteName = "chara_kaicyo00";
				picturesprite_chara_face.spriteName = "chara_kaicyo04";

				chara_miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
				chara_kaicyo.animation.CrossFade("chara_kaicyo@speak", 0.3f);
			
				speaktext.text = "な…！？\n床がスライドして階段が…？\nつまりは…そこへ進めというのですか？";
		
				// Step 4 slides ROOT to a fixed position over two seconds.
				iTween.MoveTo(ROOT, new Vector3(-26.22f,-0.03f, 25.46f), 2.0f);

			}

			if (val == 5) 
			{
				charapic.SetActive(false);
				charapic_face.SetActive(false);

				mainchara.animation.CrossFade("chara_minami@smile", 0.3f);
				
				chara_kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);
				
				speaktext.text = "おおお…！！\nワクワクするっすね～\nさささ！皆さんいくっすよー！";
			}

			// The last step takes 2 seconds in total (0.6 s of fade, then 1.4 s on the clear
			// banner) before recording the clear and loading Stage_select.
			if (val == 6) 
			{
				
				speak.SetActive(false);
				charapic.SetActive(false);
				charapic_face.SetActive(false);

				ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
				ef2.Play(true);
				
				fadein.SetActive(true);

				yield return new WaitForSeconds(0.6f);

				stageclear.SetActive(true);
				
				BGMplay(6);

				yield return new WaitForSeconds(1.4f);
				
				
				// stage12minami is set just before the scene change, so the flag is already
				// written when Stage_select loads.
				StageSaveFlag.stage12minami = 1;
				Application.LoadLevel("Stage_select");

			}

		}
		
		/// <summary>
		/// Locks player control: disables the puniCon_minami component on UIcamera2, clears its
		/// flg, and destroys insObj and insObj2. It then shows clickstop, hides the item and icon
		/// bars, and idles the main character.
		/// </summary>
		public void  CHARASTOP()
		{
			((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).enabled=false;
		    ((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).flg=false;
			// The component is looked up again on each line rather than held in a local.
			Object.Destroy(((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).insObj);
			Object.Destroy(((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).insObj2);
			
			clickstop.SetActive(true);
			itemselect.SetActive(false);

			iconset.SetActive(false);
			mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
		}
		
		/// <summary>
		/// Because it returns IEnumerator, Unity runs this trigger handler as a coroutine. It ends
		/// the stage the same way as dialog step 6 when the object named chara_minami enters.
		/// </summary>
		public IEnumerator OnTriggerEnter(Collider other)
		{
			
			if (other.gameObject.name == "chara_minami") 
			{
				ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
				ef2.Play(true);
				
				fadein.SetActive(true);

				CHARASTOP();
				yield return new WaitForSeconds(0.6f);
				
				stageclear.SetActive(true);

				BGMplay(6);

				yield return new WaitForSeconds(1.4f);
			

				StageSaveFlag.stage12minami = 1;
				Application.LoadLevel("Stage_select");
			}
		}
		
		/// <summary>
		/// Undoes most of CHARASTOP and closes every panel. It re-enables the controller component
		/// but does not reset its flg.
		/// </summary>
		public void  SpeakFalse()
		{
			speaktext.text = string.Empty;
			
			clickstop.SetActive(false);
			((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).enabled=true;
			
			charapic.SetActive(false);
			charapic_face.SetActive(false);

			itempic.SetActive(false);
			memopic.SetActive(false);

			speak.SetActive(false);
			itemselect.SetActive(true);

			iconset.SetActive(true);

			mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
			
			
			// Before the puzzle is solved, character poses are left as they are, so the counters'
			// poses stay visible.
			if (js.gameflag[8])
			{
				if (chara_val == 1)chara_miwa.animation.CrossFade("chara_miwa@idel", 0.3f);
				if (chara_val == 2)chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);
				if (chara_val == 3)chara_kaicyo.animation.CrossFade("chara_kaicyo@idel", 0.3f);

			}


		}
		
		/// <summary>
		/// Runs only while equipitem[0] is set. It switches action_col[0] on for 0.1 s and wakes
		/// its rigidbody so the physics step processes it in that window, then returns control
		/// about 1.3 s after the start.
		/// </summary>
		public IEnumerator ACTION()
		{
			if (js.equipitem[0])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				mainchara.animation.CrossFade("chara_miwa@action01", 0.3f);
				yield return new WaitForSeconds(0.5f);
				
				// This activation starts after the 0.1 s and 0.5 s waits, giving the attack
				// animation time to play first.
				action_col[0].SetActive(true);
				action_col[0].rigidbody.WakeUp();
				
				yield return new WaitForSeconds(0.1f);
				action_col[0].SetActive(false);
				
				yield return new WaitForSeconds(0.3f);
				
				mainchara.animation.CrossFade("chara_minami@idel", 0.3f);

				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
		}
		
		/// <summary>
		/// Flips soundONOFF between 0 and 1 and applies it to BGMONOFF and BGMBASE. Start applies
		/// the same setting to audioSource2 and BGMBOX.
		/// </summary>
		public void  SoundONOFF()
		{
			if (StageSaveFlag.soundONOFF == 0) 
			{
				StageSaveFlag.soundONOFF = 1;

				BGMONOFF.mute = true;
				BGMONOFF.Stop();

				BGMBASE.SetActive(false);
				
				BGMicon_onoff.spriteName = "miniicon_sound-";
				print("off");
			}
			else 
			{

				BGMBASE.SetActive(true);

				StageSaveFlag.soundONOFF = 0;

				BGMONOFF.mute = false;
				BGMONOFF.Play();

				BGMicon_onoff.spriteName = "miniicon_sound";
				print("on");
			}

		}
		
		/// <summary>
		/// Opens the give-up prompt with input locked; GiveupOK leaves for Stage_select without
		/// setting any save flag, and GiveupNG closes the prompt.
		/// </summary>
		public void  GiveupSel()
		{
			BGMplay(0);
			giveup.SetActive(true);
			CHARASTOP();
		}
		
		public void  GiveupOK()
		{
			BGMplay(0);
			Application.LoadLevel("Stage_select");
		}
		
		/// <summary>
		/// SpeakFalse restores control after the prompt closes.
		/// </summary>
		public void  GiveupNG()
		{
			BGMplay(7);
			giveup.SetActive(false);
			SpeakFalse();
		}
		
		/// <summary>
		/// CamaraIn and CamaraOut set cameraPoint to 0 and 1 and swap which icon of each pair is
		/// visible.
		/// </summary>
		public void  CamaraIn()
		{
			BGMplay(11);

			ZOOMINicon.SetActive(false);
			ZOOMINicon2.SetActive(true);

			ZOOMOUTicon.SetActive(true);
			ZOOMOUTicon2.SetActive(false);

			CharaMainCamera.cameraPoint = 0;
		}
		
		public void  CamaraOut()
		{
			BGMplay(10);
			
			ZOOMINicon.SetActive(true);
			ZOOMINicon2.SetActive(false);
			
			ZOOMOUTicon.SetActive(false);
			ZOOMOUTicon2.SetActive(true);
			
			CharaMainCamera.cameraPoint = 1;
		}
		
		/// <summary>
		/// Shows the help panel with a memo picture and text, locking input until Back calls
		/// SpeakFalse.
		/// </summary>
		public void  HELP()
		{
			memopic.SetActive(true);
			picturesprite_memo.spriteName = "tutorial_04";
			
			helptext.text = "[FFFF00]-ステージ05・ミナミ-\n[FFFFFF]「ショウタイムっす」\n[FFFF00]-クリア条件-\n[FFFFFF]「条件を満たし事態を進展させよう」";
			
			help.SetActive(true);
			CHARASTOP();
			BGMplay(0);
		}
		
		public void  Back()
		{
			help.SetActive(false);
			SpeakFalse();
			BGMplay(7);
		}
		
		/// <summary>
		/// Opens a share page in the browser with a URL-escaped message appended as the text
		/// parameter.
		/// </summary>
		public void TWT() { Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=" + WWW.EscapeURL(("現在Ｍ５面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"))); }

		/// <summary>
		/// Assigning a clip and calling Play restarts this source, so a new call cuts off any clip
		/// it was playing.
		/// </summary>
		public void  BGMplay(int BGMno)
		{
			audioSource.clip = BGM[BGMno];
			audioSource.Play();
		}
		
		public void  BGM2play(int BGMno)
		{
			audioSource2.clip = BGM2[BGMno];
			audioSource2.Play();
		}

		/// <summary>
		/// Resets the dialog step and all pose counters to 0, back to the starting state that the
		/// act checks measure from.
		/// </summary>
		public void Main() 
		{
			val = 0;
			chara_val = 0;
			
			miwa_val = 0;
			homare_val = 0;
			kaicyo_val = 0;

		}
		
		}
