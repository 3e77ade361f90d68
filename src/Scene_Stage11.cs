/*
 * Runs stage 11, a two-hero puzzle scene in which the player switches between the miko hero and
 * the belbevik hero, talks to characters, uses costume actions and poses four robots. Start
 * restores the sound setting, makes items 0 to 11 available and shows the goal text. Each frame,
 * Update caches the active hero's position and watches groups of gameflag entries for the puzzle
 * reward, the normal clear and the alternate ending. It also routes each click to a reaction
 * chosen by the clicked object's name. CHARASTOP and SpeakFalse work as a pair: the first locks
 * the active hero's controls while a dialogue, action or ending plays, and the second unlocks them
 * and returns the last speaker to idle. change_val, toggled by CHANGE, decides which hero Update,
 * CHARASTOP, SpeakFalse and ACTION work on, and chara_val remembers the last character spoken to.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Scene_ stage11.
/// </summary>
[Serializable]
public class Scene_Stage11 : MonoBehaviour
{
	// BGM
	public AudioClip[] BGM = new AudioClip[6];

	/// <summary>
	/// The audio source.
	/// </summary>
	public AudioSource audioSource;

	/// <summary>
	/// Second sound bank, played through audioSource2 by BGM2play; Start mutes or plays
	/// audioSource2 according to the saved sound setting.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];

	public AudioSource audioSource2;

	// music on/off
	public GameObject BGMBOX;

	public UISprite BGMicon_onoff;

	/// <summary>
	/// SoundONOFF mutes and restarts this source when the player toggles sound, while Start works
	/// on audioSource2 and BGMBOX instead.
	/// </summary>
	public AudioSource BGMONOFF;

	public GameObject BGMBASE;

	// UIlabel
	public UILabel helptext;

	public UILabel speaktext;

	public GameObject speak;

	// flame
	public GameObject flame;

	public GameObject flame02;

	public GameObject flame03;

	public GameObject flame04;

	public GameObject UIcamera;

	// help
	public GameObject help;

	public GameObject circle;

	public GameObject cicon;

	// add item
	public GameObject passbord01;

	public GameObject white;

	// chara_action
	public GameObject robot01;

	/// <summary>
	/// Pose state of robot01, cycling 0, 1, 2 and back to 0 on each click, with pose02, pose03 and
	/// pose01 shown for those states; robot02_val, robot03_val and robot04_val follow the same
	/// cycle, and Update ties some of their states to gameflag entries 9 to 12.
	/// </summary>
	public int robot01_val;

	public GameObject robot02;

	public int robot02_val;

	public GameObject robot03;

	public int robot03_val;

	public GameObject robot04;

	public int robot04_val;

	public GameObject robot05;

	public GameObject chara_miko;

	public GameObject chara_dornemex;

	public GameObject chara_runaru;

	public GameObject chara_takuto;

	public GameObject chara_taromaru;

	public GameObject chara_lcium;

	public GameObject chara_bucyo;

	public GameObject chara_kasumi;

	public GameObject chara_robot;

	public GameObject chara_cat;

	/// <summary>
	/// Code of the character last talked to, from 1 to 10, set by the click branches in Update;
	/// SpeakFalse reads it to return that character to its idle animation, and 0, which Main sets,
	/// matches no character.
	/// </summary>
	public int chara_val;

	/// <summary>
	/// Step counter for speaknext; the Item_witch click resets it to 0 just before the first call,
	/// so the steps run 1, 2, 3.
	/// </summary>
	public int val;

	/// <summary>
	/// Step counter for speaknext2, reset to 0 by the Item_angel click before its first call.
	/// </summary>
	public int val2;

	// char change icon
	public GameObject[] red_icon = new GameObject[8];

	public GameObject[] bule_icon = new GameObject[8];

	// GameObject speak
	public UISprite picturesprite_memo;

	public UISprite picturesprite_item;

	public UISprite picturesprite_chara;

	public UISprite picturesprite_chara_face;

	public GameObject memopic;

	public GameObject itempic;

	public GameObject charapic;

	public GameObject charapic_face;

	public GameObject mainchara;

	// char control
	public GameObject UIcamera_miko;

	public GameObject UIcamera_belbevik;

	public GameObject UIcamera2_miko;

	public GameObject UIcamera2_belbevik;

	public GameObject clickstop_miko;

	public GameObject clickstop_belbevik;

	public GameObject itemselect_miko;

	public GameObject itemselect_belbevik;

	public GameObject miko_set;

	public GameObject belbevik_set;

	/// <summary>
	/// Only CHANGE and Main write this value, and Main sets it back to 0, the miko side.
	/// </summary>
	public int change_val;

	// archives
	public GameObject archives;

	// chenge ch pic
	public GameObject item_miko01;

	public GameObject item_miko02;

	public GameObject item_belbevik01;

	public GameObject item_belbevik02;

	// action object
	public GameObject shutter;

	public GameObject effect01;

	public GameObject effect02;

	public GameObject dark_belbevik;

	public GameObject dark_miko;

	// done move
	public GameObject maru_belbevik;

	public GameObject maru_miko;

	public GameObject OKbox01;

	public GameObject OKbox02;

	// stage clear
	public GameObject goal01;

	public GameObject goal02;

	public GameObject stageclear;

	public GameObject stageclear2;

	// stage give up
	public GameObject giveup;

	// dont act obj
	public GameObject iconset;

	public GameObject ZOOMINicon;

	public GameObject ZOOMOUTicon;

	public GameObject ZOOMINicon2;

	public GameObject ZOOMOUTicon2;

	// act obj
	public GameObject[] action_col = new GameObject[6];

	/// <summary>
	/// Indexed like equipitem: for costume i, ACTION clones action_efe[i] into action_ins[i] at the
	/// hero's cached position and briefly enables action_col[i].
	/// </summary>
	public GameObject[] action_efe = new GameObject[6];

	public GameObject[] action_ins = new GameObject[6];

	/// <summary>
	/// Update reads this object's position, and efeectcol2's, each frame as the spawn anchor for
	/// the two heroes' action effects.
	/// </summary>
	public GameObject efeectcol;

	public GameObject efeectcol2;

	public Vector3 maincharaPT;

	public float maincharaX;

	public float maincharaZ;

	public Vector3 mainchara2PT;

	public float mainchara2X;

	public float mainchara2Z;

	public GameObject fadein;

	/// <summary>
	/// Holds the TweenAlpha of fadein; CLEAR, CLEAR_BAD and COMEON each fetch it again before
	/// playing it.
	/// </summary>
	public TweenAlpha ef2;

	public GameObject aa;

	/// <summary>
	/// Filled in Start from aa's Game_item_twin component; its item, equipitem and gameflag arrays
	/// hold the stage state that Update, ACTION, SpeakFalse, speaknext and speaknext2 read and
	/// write.
	/// </summary>
	public Game_item_twin js;
	public GameObject sc; //クリックしたオブジェクトをtmpに入れる

	// Use this for initialization
	public void Start()
	{
		// 0 is the same value CamaraIn writes, so the camera opens in that state.
		CharaMainCamera.cameraPoint = 0;
			// The obj_archive click sets archives11 to 1, so once the tablet has been collected it
			// stays hidden and cannot be picked up again.
			if (StageSaveFlag.archives11 == 1) {
				archives.SetActive(false);
			}
			// This must happen before anything touches js; Update depends on it from its first
			// frame, and Unity always runs Start before the first Update.
			js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin));
		
		// musicONOFFflag
		if (StageSaveFlag.soundONOFF == 0) {
				this.BGMBOX.SetActive(true);
				audioSource2.mute = false;
			audioSource2.Play();
				BGMicon_onoff.spriteName = "miniicon_sound";
			} else if (StageSaveFlag.soundONOFF == 1) {
				audioSource2.mute = true;
				audioSource2.Stop ();
				this.BGMBOX.SetActive(false);
				BGMicon_onoff.spriteName = "miniicon_sound-";
			}		
		
			// Controls are locked before the goal text appears, so the hero cannot move until
			// SpeakFalse runs.
			CHARASTOP();
		
			BGMplay(0);
		
		
			// Items 0 to 11 are made available on entry; entries from 12 up are not set here.
			js.item[0] = true;
			js.item[1] = true;
			js.item[2] = true;
			js.item[3] = true;
			js.item[4] = true;
			js.item[5] = true;
			js.item[6] = true;
			js.item[7] = true;
			js.item[8] = true;
			js.item[9] = true;
			js.item[10] = true;
			js.item[11] = true;

			speak.SetActive(true);
		
			// In NGUI label markup, [FFFF00] turns the following text yellow and [FFFFFF] turns it
			// back to white; the dialogue lines below use the same tags.
			speaktext.text = "\n[FFFF00]　ステージ11　クリア条件\n「２人で謎を解き先へ進もう！」";
	}

	// Update is called once per frame
	public void Update()
	{
		// change_val 0 means the miko hero is active and 1 means the belbevik hero is. Each frame the
		// active hero's collider position is cached here, because ACTION spawns its effects at
		// maincharaX/Z or mainchara2X/Z.
		if (change_val == 0) {
				maincharaPT = efeectcol.transform.position;
				maincharaX = maincharaPT.x;
				maincharaZ = maincharaPT.z;
				UIcamera2_miko.SetActive(true);
			} else{
				mainchara2PT = efeectcol2.transform.position;
				mainchara2X = mainchara2PT.x;
				mainchara2Z = mainchara2PT.z;
				UIcamera2_belbevik.SetActive(true);
			}

			// Fires the robot puzzle reward when flags 1 to 4 and the four robot flags 9 to 12 are
			// all true. gameflag[0] works as a one-shot latch and is cleared here, so the sound,
			// maru_miko and robot05 are triggered only once. With the robot rules below, this
			// requires robot01 in pose02, robot03 in pose03, and robot02 and robot04 brought back
			// to pose01 through a full cycle.
			if (js.gameflag[1] && js.gameflag[2] && js.gameflag[3] && js.gameflag[4] && js.gameflag[9] && js.gameflag[10] && js.gameflag[11] && js.gameflag[12] && js.gameflag[0]) {
				BGMplay(25);
				maru_miko.SetActive(true);
				robot05.SetActive(true);
				js.gameflag[0] = false;
			}

			// Normal clear when flags 7, 14 and 15 are all set; clearing flag 7 keeps later frames
			// from starting CLEAR again while the coroutine is still waiting.
			if (js.gameflag[7] && js.gameflag[14] && js.gameflag[15]) {
				CHARASTOP();
					StartCoroutine_Auto(CLEAR());
					js.gameflag[7] = false;
			}

			// Alternate ending when flags 20, 21 and 22 are all set; clearing flag 20 likewise
			// keeps CLEAR_BAD from being started again on the next frame.
			if (js.gameflag[20] && js.gameflag[21] && js.gameflag[22]) {
				CHARASTOP();
				StartCoroutine_Auto(CLEAR_BAD());
				js.gameflag[20] = false;
			}

			if (Input.GetMouseButtonDown(0)) {  // isTouch
				// CLICK returns null when the ray hits no collider within 100 units, and the early
				// return then skips all click handling for this frame.
				sc = CLICK();
					if (sc == null) return; //そもそもobject上を押していないので帰る
					
					// This check stands apart from the else-if chain below and switches off the
					// active hero's UIcamera2 object.
					if (sc.name == "Sel_col") {
					if (change_val == 0) {
							UIcamera2_miko.SetActive(false);
					} else {
							UIcamera2_belbevik.SetActive(false);
					}
				}

				// From here a single else-if chain picks one reaction by object name. Branches
				// that also test change_val react for only one hero, so a click on such an object
				// with the other hero active matches nothing and does nothing.
				if (sc.name == "obj_archive") {
						// miko
						CHARASTOP();
						BGMplay(2);
						speak.SetActive(true);
						speaktext.text = "\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
						StageSaveFlag.archives11 = 1;
						archives.SetActive(false);
						
				} else if (sc.name == "obj_paper" && change_val == 1) {
						CHARASTOP();
						BGMplay(0);
						
						itempic.SetActive(true);
						picturesprite_item.spriteName = "Ivent_icon05";
						speak.SetActive(true);
						speaktext.text = "あ！これ見覚えがあるよ！\n僕が最初にみたロボットだよ\nでも[FFFF00]ポーズとは別に矢印がついてるね…";
				} else if (sc.name == "obj_ofuda" && change_val == 1) {
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "あ…こんな所にもお札が…\n[FFFF00]てことはまたアレの出番かな？";
				} else if (sc.name == "obj_crystal" && change_val == 0) {
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "んー…なにかしらこれは？\nよくわからないわ…\nどうしたらいいのかしら？";
				} else if (sc.name == "obj_paper2" && change_val == 0) {
						CHARASTOP();
						BGMplay(0);
						
						itempic.SetActive(true);
						picturesprite_item.spriteName = "Ivent_icon04";
						speak.SetActive(true);
						speaktext.text = "これって…食品エリアの図よね？\nそれで…これは何の順路？\n[FFFF00]しかも変なマークがついてるし…";
				} else if (sc.name == "obj_minami") {
					if (change_val == 0) {
							CHARASTOP();
							BGMplay(0);
							speak.SetActive(true);
							speaktext.text = "…これ！…たしかミナミの\n持ってるバッジの一つよ！\n[FFFF00]…ということはこの先にミナミが？";
					} else if (change_val == 1) {
							CHARASTOP();
							BGMplay(0);
							speak.SetActive(true);
							speaktext.text = "これって…\nうーん…なんだったっけ？\n見覚えがある気がするんだけど…";
					}
				} else if (sc.name == "Item_witch" && change_val == 0) {
						if (js.equipitem[6]) {
							CHARASTOP();
							speak.SetActive(true);
					
							flame02.SetActive(true);
							flame.SetActive(false);
							val = 0;
							speaknext();
						} else {
							CHARASTOP();
							BGMplay(0);
							speak.SetActive(true);
							speaktext.text = "…？こんなのあったかしら？\n[FFFF00]ひょっとしてこのオモチャが恩返し？\nうーん私に必要かしらこれ…？";
						}
				} else if (sc.name == "Item_angel" && change_val == 1) {
						// Mirrors the Item_angel case for the belbevik hero: costume 13 starts
						// speaknext2 with flame03 shown.
						if (js.equipitem[13]) {
							CHARASTOP();
							speak.SetActive(true);
							flame03.SetActive(true);
							flame.SetActive(false);
							val2 = 0;
							speaknext2();
						} else {
							CHARASTOP();
							BGMplay(0);
							speak.SetActive(true);
							speaktext.text = "こんなのあったかな…？\n[FFFF00]これがプレゼント…？\nでもこれなんだろ…丸形蛍光灯かな？";						
						}		
				} else if (sc.name == "robot_01") {
						// gameflag[9] is true only while robot01 sits in state 1 (pose02). The
						// next click to state 2 clears it, and returning to state 0 leaves it
						// false.
						if (robot01_val == 0) {
							BGMplay(19);
							robot01.animation.CrossFade("robot@pose02", 0.3f);
							robot01_val = 1;
							js.gameflag[9] = true;
						} else if (robot01_val == 1) {
							BGMplay(19);
							robot01.animation.CrossFade("robot@pose03", 0.3f);
							robot01_val = 2;
							js.gameflag[9] = false;
						} else if (robot01_val == 2) {
							BGMplay(19);
							robot01.animation.CrossFade("robot@pose01", 0.3f);
							robot01_val = 0;
						}
				} else if (sc.name == "robot_02") {
						// robot02's flag is cleared when it leaves pose01 and set only when a
						// click brings it back from state 2 to state 0. For example, three clicks
						// starting from state 0 end at pose01 with gameflag[10] true, and state 2
						// keeps it false.
						if (robot02_val == 0) {
							BGMplay(19);
							robot02.animation.CrossFade("robot@pose02", 0.3f);
							robot02_val = 1;
							js.gameflag[10] = false;
						} else if (robot02_val == 1) {
							BGMplay(19);
							robot02.animation.CrossFade("robot@pose03", 0.3f);
							robot02_val = 2;
						} else if (robot02_val == 2) {
							BGMplay(19);
							robot02.animation.CrossFade("robot@pose01", 0.3f);
							robot02_val = 0;
							js.gameflag[10] = true;
						}
				} else if (sc.name == "robot_03") {
						// gameflag[11] is true only while robot03 is in state 2 (pose03) and is
						// cleared on the click that returns it to pose01.
						if (robot03_val == 0) {
							BGMplay(19);
							robot03.animation.CrossFade("robot@pose02", 0.3f);
							robot03_val = 1;
						} else if (robot03_val == 1) {
							BGMplay(19);
							robot03.animation.CrossFade("robot@pose03", 0.3f);
							robot03_val = 2;
							js.gameflag[11] = true;
						} else if (robot03_val == 2) {
							BGMplay(19);
							robot03.animation.CrossFade("robot@pose01", 0.3f);
							robot03_val = 0;
							js.gameflag[11] = false;
						}
				} else if (sc.name == "robot_04") {
						// robot04 uses the same pattern as robot02: gameflag[12] is cleared on
						// leaving pose01 and set on returning to it from state 2.
						if (robot04_val == 0) {
							BGMplay(19);
							robot04.animation.CrossFade("robot@pose02", 0.3f);
							robot04_val = 1;
							js.gameflag[12] = false;
						} else if (robot04_val == 1) {
							BGMplay(19);
							robot04.animation.CrossFade("robot@pose03", 0.3f);
							robot04_val = 2;
						} else if (robot04_val == 2) {
							BGMplay(19);
							robot04.animation.CrossFade("robot@pose01", 0.3f);
							robot04_val = 0;
							js.gameflag[12] = true;
						}
				} else if (sc.name == "chara_dornemex") {
						BGMplay(0);
						// Setting chara_val to 1 lets SpeakFalse later cross-fade this character
						// to "chara_neo@idel".
						chara_val = 1;
						CHARASTOP();
						speak.SetActive(true);
					charapic.SetActive(true);
							picturesprite_chara.spriteName = "chara_dornemex00";
					// The line depends on which hero is active and, for that hero, on the first
					// equipped costume found in index order. Miko's costumes are indexes 1 to 6
					// and belbevik's are 8 to 13, so only the matching range is tested for each hero.
					if (change_val == 1) {
							if (js.equipitem[8]) {
								speaktext.text = "へーそのロボット服は\n向こう側の１階で手に入れたのか\n[FFFF00]指定のポーズをとらせて謎をといた？\n[FFFFFF]なるほどなー";
								sc.animation.CrossFade("chara_neo@speak", 0.3f);
							} else if (js.equipitem[9]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_dornemex01";
								speaktext.text = "アイスなクライマー！\nあ…なんでもねぇ\n言ってみたかっただけだぜ！";
								sc.animation.CrossFade("chara_neo@speak", 0.3f);
							} else if (js.equipitem[10]) {
								speaktext.text = "コスプレの力ってすげぇよなー…\nいやまあ異変のおかげってのも\nあるんだけどよ…\nまるでゲームのキャラみたいだもんな";
								sc.animation.CrossFade("chara_neo@speak", 0.3f);
							} else if (js.equipitem[11]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_dornemex01";
								speaktext.text = "実はその服がクセになってんじゃねぇか？\nははは！冗談だよ冗談";
								sc.animation.CrossFade("chara_neo@speak", 0.3f);
							} else if (js.equipitem[12]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_dornemex01";
								speaktext.text = "今回のお前の衣装の中では\nそれが一番男らしい恰好なのかもなー\nいやまぁ…私の好みとは違うぜ？\n勘違いすんなよ";
								sc.animation.CrossFade("chara_neo@speak", 0.3f);
							} else if (js.equipitem[13]) {
								// gameflag[17] is set by step 3 of speaknext2, when the angel
								// costume is completed, so the line changes after that sequence.
								if (js.gameflag[17]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_dornemex03";
									speaktext.text = "おお！完成したじゃねぇか\n輪っかでより天使っぽくなってるぜ？\n[FFFF00]蛍光灯みたいに明るくなりそうだなー";
									sc.animation.CrossFade("chara_neo@speak", 0.3f);
								} else {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_dornemex03";
									speaktext.text = "天使ねぇ…意外とよくできてるな\nちゃんと天使の羽もついてるじゃないか\nでも[FFFF00]天使といえばの頭のアレは…？";
									sc.animation.CrossFade("chara_neo@speak", 0.3f);
								}
							} else {
								speaktext.text = "ここ１階でいいんだよな？\nってことはもうすぐ出口ってことなのか\nんー出ればゴール…でいいのか？";
								sc.animation.CrossFade("chara_neo@speak", 0.3f);
							}
					} else if (change_val == 0) {
							charapic_face.SetActive(true);
							picturesprite_chara_face.spriteName = "chara_dornemex03";
							speaktext.text = "うおっ！ミコじゃねーか！\n…ってことは合流したんだなー\nで…でもよ…\n[FFFF00]まだアイツが見つかってないんじゃ？";
							sc.animation.CrossFade("chara_neo@speak", 0.3f);
					}
				} else if (sc.name == "chara_runaru") {
					// For the miko hero, costumes 1 to 6 are tested in index order, and the first
					// equipped one picks the line.
					BGMplay(0);
					chara_val = 2;
						CHARASTOP();
						speak.SetActive(true);
						picturesprite_chara.spriteName = "chara_runaru00";
					charapic.SetActive(true);
					if (change_val == 0) {
							if (js.equipitem[1]) {
								speaktext.text = "ここまで来ると最初の衣装も感慨深いね\n初心忘れるべからず…だね";
								sc.animation.CrossFade("chara_runaru@speak", 0.3f);
							} else if (js.equipitem[2]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_runaru03";
								speaktext.text = "うーん…そのラッパは\nメイド服のトルソー…[FFFF00]人型模型を\nくるくる回転させてたよね\n[FFFFFF]それ…使えないかな…？";
								sc.animation.CrossFade("chara_runaru@speak", 0.3f);
							} else if (js.equipitem[3]) {
								speaktext.text = "ナースは怪我とかを直せる\n癒し手…ヒーラーだろうね…\nＲＰＧとかの役割だったら\nミコちゃんは殴りヒーラーが合うかもね";
								sc.animation.CrossFade("chara_runaru@speak", 0.3f);
							} else if (js.equipitem[4]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_runaru01";
								speaktext.text = "ミコちゃん…\nもふもふしても…いいかな？";
								sc.animation.CrossFade("chara_runaru@speak", 0.3f);
							} else if (js.equipitem[5]) {
								speaktext.text = "スク水一つとっても\n旧型とか新型とか…紺色とか白色とか…\n色々奥が深いものだからね";
								sc.animation.CrossFade("chara_runaru@speak", 0.3f);
							} else if (js.equipitem[6]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_runaru01";
								speaktext.text = "魔法少女！！いいなぁいいなぁ\nもぅ…なんでミコちゃんばっかり…\nまあ私みたいなタイプがそれ着ると\nＢＢＡ呼ばわりされちゃいそうだけど";
								sc.animation.CrossFade("chara_runaru@speak", 0.3f);
							} else {
								speaktext.text = "ここは玩具屋さんかな？\n大型スケールのプラモデルが目を引くね\n最近のロボットものは女性層も\n狙ってるから勿論私も見てるよ";
								sc.animation.CrossFade("chara_runaru@speak", 0.3f);
							}
					} else if (change_val == 1) {
							charapic_face.SetActive(true);
							picturesprite_chara_face.spriteName = "chara_runaru01";
							speaktext.text = "タロウマルくん！\nそうか…道が繋がったんだね…\nそれじゃあ今回はこれで終わり…かな？";
							sc.animation.CrossFade("chara_runaru@speak", 0.3f);
					}
				} else if (sc.name == "chara_takuto") {
					BGMplay(0);
					chara_val = 3;
						CHARASTOP();
						speak.SetActive(true);
						picturesprite_chara.spriteName = "chara_takuto00";
					charapic.SetActive(true);
					if (change_val == 1) {
							if (js.equipitem[8]) {
								speaktext.text = "…にしても無骨なデザインだな\n最近のロボットはスマートで\n曲線的なデザインじゃないのか？";
								sc.animation.CrossFade("chara_takuto@speak", 0.3f);
							} else if (js.equipitem[9]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_takuto03";
								speaktext.text = "その服に関しては\n言うことが無さすぎるんだよな…";
								sc.animation.CrossFade("chara_takuto@speak", 0.3f);
							} else if (js.equipitem[10]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_takuto01";
								speaktext.text = "昔よく親父が手品を見せてくれたな…\nお前は実家暮らしだったな\n親は大事にしろよ";
								sc.animation.CrossFade("chara_takuto@speak", 0.3f);
							} else if (js.equipitem[11]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_takuto05";
								speaktext.text = "お前が女だったら…\nいや…なんでもない…\nでもその姿なら[FFFF00]異変が相手でも\n女だと騙せそうだな";
								sc.animation.CrossFade("chara_takuto@speak", 0.3f);
							} else if (js.equipitem[12]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_takuto01";
								speaktext.text = "強そうなんだけどな…その恰好\nまぁそういうアレじゃないんだが";
								sc.animation.CrossFade("chara_takuto@speak", 0.3f);
							} else if (js.equipitem[13]) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_takuto04";
								speaktext.text = "服を着ろ服を…\nいや…一応着てんのか？";
								sc.animation.CrossFade("chara_takuto@speak", 0.3f);
							} else {
								speaktext.text = "食料品売り場か…\n俺も料理はたまにするけど\n今はコンビニ飯の方が多いな…楽だし";
								sc.animation.CrossFade("chara_takuto@speak", 0.3f);
							}
					} else if (change_val == 0) {
							charapic_face.SetActive(true);
							picturesprite_chara_face.spriteName = "chara_takuto01";
							speaktext.text = "お…ミコ…だっけ\nお前がいるってことは謎が解けたのか？\nふ…やるじゃないか";
							sc.animation.CrossFade("chara_takuto@speak", 0.3f);
					}
				} else if (sc.name == "chara_lcium") {
					BGMplay(0);
					chara_val = 4;
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_lcium00";
						speak.SetActive(true);
						if (change_val == 1) {
							if (js.equipitem[8]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_lcium01";
									speaktext.text = "思い返せばそれが初めての衣装でしたわね\n最初はバカバカしく見えましたけど\n今はどこか愛着すら感じますわね";
									sc.animation.CrossFade("chara_lcium@speak", 0.3f);
							} else if (js.equipitem[9]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_lcium05";
									speaktext.text = "私もその…コスプレ…っていうの少し\nしてみたいかもですわ…\n家ではあまりおかしなことは\nさせてもらえなかったんですの";
									sc.animation.CrossFade("chara_lcium@speak", 0.3f);
							} else if (js.equipitem[10]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_lcium01";
									speaktext.text = "手品師ってマジシャンだけじゃなくて\nイリュージョニストともいうんですっけ？\n素敵な響きですわね…";
									sc.animation.CrossFade("chara_lcium@speak", 0.3f);
							} else if (js.equipitem[11]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_lcium02";
									speaktext.text = "おねにいさん…とでも\nお呼びすればいいかしら？\nもう！…冗談ですわ！";
									sc.animation.CrossFade("chara_lcium@speak", 0.3f);
							} else if (js.equipitem[12]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_lcium01";
									speaktext.text = "和服っていいですわよね\n私巫女服っていうの着てみたいですわ！";
									sc.animation.CrossFade("chara_lcium@speak", 0.3f);
							} else if (js.equipitem[13]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_lcium04";
									speaktext.text = "お兄さん…実は露出狂ですの？\n天使ってのは金髪イケメンの殿方と\n相場が決まってましてよ？";
									sc.animation.CrossFade("chara_lcium@speak", 0.3f);
							} else {
									speaktext.text = "こっちの１階側は食料品売り場でしたのね\nえ？私は料理できないですわよ";
									sc.animation.CrossFade("chara_lcium@speak", 0.3f);
							}
					} else if (change_val == 0) {
							speaktext.text = "あ…パワータイプのお姉さん\n…ということはお姉さまもすぐそこに？\nこれで帰れますのねー";
							sc.animation.CrossFade("chara_lcium@speak", 0.3f);
					}
				} else if (sc.name == "chara_bucyo") {
					BGMplay(0);
					chara_val = 5;
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_bucyo00";
						speak.SetActive(true);
						if (change_val == 0) {
							if (js.equipitem[1]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_bucyo01";
									speaktext.text = "今日も元気に殴っとるかー？\n[FFFF00]初心忘れるべからず\n叩けって書いてあるものは叩くんやで？\n[FFFFFF]って…んなもんはないか";
									sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
							} else if (js.equipitem[2]) {
									speaktext.text = "ここまで来ると今までのおさらいやろな\nこれより前の謎をどう解いたかが\n役立つこともありそうやなー";
									sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
							} else if (js.equipitem[3]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_bucyo03";
									speaktext.text = "どうでもいいやろけど\n俺はナースさんは苦手やな…\nあのな注射が嫌いやねん";
									sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
							} else if (js.equipitem[4]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_bucyo01";
									speaktext.text = "昔はネズミが主人公のゲームあったよな\n…というより人外モノや！\nキャラクターキャラクターしてるんが\n主人公ばっかやったなぁ";
									sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
							} else if (js.equipitem[5]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_bucyo05";
									speaktext.text = "スクール水着なー\nうーん…俺はやっぱ\nもっと色っぽい水着の方がええかな";
									sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
							} else if (js.equipitem[6]) {
									// gameflag[6] is set by step 3 of speaknext, so this line
									// changes once the magic-girl costume has been completed.
									if (js.gameflag[6]) {
										speaktext.text = "おお！ステッキが手に入ったんか！\nこれで魔法が使えそうやなー\n…いやようわからんけど……まあ\n[FFFF00]ようわからんものに効くんやない？";
										sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
								} else {
										speaktext.text = "魔法少女ならやっぱり魔法を使えるんか？\nまあ[FFFF00]ステッキかマスコットか\nその辺が欲しいところやけどなー";
										sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
								}
							} else {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_bucyo03";
									speaktext.text = "ホビーショップやんか\n最近個人経営は少なくなったなー…\nゲームショップもそうやけど寂しいなぁ";
									sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
							}
						} else if(change_val == 1) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_bucyo01";
								speaktext.text = "おお！タロウマル君！\nということは合流できたんたな！\nよっしゃ！今回もこれで終いやー！";
								sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
						}
				} else if (sc.name == "chara_kasumi") {
					BGMplay(0);
					chara_val = 6;
						CHARASTOP();
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_kasumi00";
						speak.SetActive(true);
						if (change_val == 0) {
							if (js.equipitem[1]) {
									speaktext.text = "…うーん…その服…\nさすがにあなたも乗り気じゃないでしょ？\n自分で選べないのは同情するわぁ…";
									sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
							} else if (js.equipitem[2]) {
									speaktext.text = "なんだかんだで清潔感がある恰好よね\nいいことだと思うわ\n純粋な男の子はそういうの好きだから";
									sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
							} else if (js.equipitem[3]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_kasumi03";
									speaktext.text = "あなたみたいにコスプレには\n縁が無さそうな子がどうしてかしら？\nあなたを指名したのは\n異変の好みなのかしらね";
									sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
							} else if (js.equipitem[4]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_kasumi01";
									speaktext.text = "小さくなったり大きくなったり\nうふふ…不思議よね…異変って";
									sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
							} else if (js.equipitem[5]) {
									speaktext.text = "ふぅ…それにしても\nこう閉じ込められた空間にいると\n季節感が分からなくなるわよね";
									sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
							} else if (js.equipitem[6]) {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_kasumi01";
									speaktext.text = "あらあら…魔法少女ね…\n私も小さい頃なりきったものよ…\n魔法のステッキがお約束よね\nピリカピリララ～みたいな？";
									sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
							} else {
									charapic_face.SetActive(true);
									picturesprite_chara_face.spriteName = "chara_kasumi05";
									speaktext.text = "おもちゃ屋さん？\n流石にこういうの私はもういいかしら";
									sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
							}
						} else if (change_val == 1) {
								charapic_face.SetActive(true);
								picturesprite_chara_face.spriteName = "chara_kasumi01";
								speaktext.text = "あらあらまあまあ！\nタロウマルくんじゃない！\n私に会いに来てくれたの？\nうふふ…嬉しいわ～";
								sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
						}
				} else if (sc.name == "robot_B") {
					BGMplay(0);
						chara_val = 9;
						// gameflag[5] chooses between the robot's thanks and the hero's worried
						// look. SpeakFalse idles chara_robot only when the same flag is set, which
						// matches the case where its speak animation was started.
						if (js.gameflag[5]) {
							CHARASTOP();
							speak.SetActive(true);
							speaktext.text = "アリガトウゴザイマス…\n[FFFF00]貴方にプレゼントを用意してオキマシタ\n是非見つけて御利用クダサイ";
							chara_robot.animation.CrossFade("chara_bucyo@speak", 0.3f);
						} else {
							CHARASTOP();
							speak.SetActive(true);
							speaktext.text = "弱弱しくだけど動いてる…？\n[FFFF00]電池切れ？エネルギー不足？\n[FFFFFF]なんだかかわいそう…";
							chara_taromaru.animation.CrossFade("chara_miko@think", 0.3f);
						}
				} else if (sc.name == "chara_cat") {
					BGMplay(0);
						chara_val = 10;
						// gameflag[16] plays the same role for the cat, and SpeakFalse idles
						// chara_cat only when it is set.
						if (js.gameflag[16]) {
							CHARASTOP();
							speak.SetActive(true);
							speaktext.text = "ありがとうにゃ…\n[FFFF00]ねこの恩返しを受け取ってもらいたいにゃ\nどこにあるかは探してみてにゃー";
							chara_cat.animation.CrossFade("chara_cat@speak", 0.3f);
						} else {
							CHARASTOP();
							speak.SetActive(true);
							speaktext.text = "なんだか…元気がないみたいね\n[FFFF00]怪我…してるのかしら…？";
							chara_miko.animation.CrossFade("chara_miko@think", 0.3f);
						}
				} else if (change_val == 1 && sc.name == "chara_miko") {
					BGMplay(0);
						chara_val = 7;
						CHARASTOP();
						speak.SetActive(true);
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_miko00";
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName = "chara_miko01";
						speaktext.text = "おっ！無事だったみたいね\n…ま！アンタなら大丈夫だって信じ…\n思ってたわよ？打たれ強そうだもん";
						sc.animation.CrossFade("chara_miko@speak", 0.3f);
				} else if (change_val == 0 && sc.name == "chara_belbevik") {
					BGMplay(0);
					chara_val = 8;
						CHARASTOP();
						speak.SetActive(true);
						charapic.SetActive(true);
						picturesprite_chara.spriteName = "chara_taromaru00";	
						speaktext.text = "良かったー合流できたね\nそれじゃあ外に出ようか？\n[FFFF00]たしか南側が出口なんだけど\n…え？何か忘れ物がある？";
						sc.animation.CrossFade("chara_taromaru@speak", 0.3f);
				}
			}
	}

	/// <summary>
	/// Casts a ray from Camera.main through the mouse position and returns the GameObject of the
	/// first collider hit within 100 units, or null on a miss. Camera.main needs a camera tagged
	/// MainCamera.
	/// </summary>
	public GameObject CLICK()
	{ //どのオブジェクトがクリックされたかを返す
		Ray ray;
		ray = new Ray();
			RaycastHit hit;
			hit = new RaycastHit();
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			return !Physics.Raycast(ray, out hit, 100f) ? null : hit.collider.gameObject;
	}

	/// <summary>
	/// Locks the active hero. It hides iconset, disables that hero's PuniCon component on the
	/// UIcamera2 object, clears its flg, destroys its insObj and insObj2, shows the clickstop
	/// overlay, hides item selection and cross-fades the hero to idle. Dialogue, help, give-up,
	/// actions and both endings call it first, and SpeakFalse reverses the visible and enabled
	/// parts.
	/// </summary>
	public void CHARASTOP()
	{
		iconset.SetActive(false);
		if (change_val == 0) {
			((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).enabled = false;
			((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).flg = false;	
			UnityEngine.Object.Destroy(((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).insObj);
			UnityEngine.Object.Destroy(((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).insObj2);
			clickstop_miko.SetActive(true);
			itemselect_miko.SetActive(false);
			chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
		} else {
			((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).enabled = false;
			((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).flg = false;	
			UnityEngine.Object.Destroy(((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj);
			UnityEngine.Object.Destroy(((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj2);
			clickstop_belbevik.SetActive(true);
			itemselect_belbevik.SetActive(false);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}
	
	}

	/// <summary>
	/// Starts the fade, shows the stageclear banner with sound 6 after 0.6 s, then after 1.4 s more
	/// sets StageSaveFlag.stage12 to 1 and loads Stage_select, about 2 s after the trigger. The
	/// CHARASTOP call keeps controls locked for the whole wait.
	/// </summary>
	public IEnumerator CLEAR()
	{
ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stage12 = 1;
			Application.LoadLevel("Stage_select");		
	}

	/// <summary>
	/// Same timing as CLEAR, but it shows stageclear2 and sets StageSaveFlag.stageED04 instead of
	/// stage12 before returning to Stage_select.
	/// </summary>
	public IEnumerator CLEAR_BAD()
	{
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear2.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stageED04 = 1;
			Application.LoadLevel("Stage_select");	
	}

	/// <summary>
	/// Each call increments val and runs the matching step. Step 1 shows the hero thinking, step 2
	/// swaps item_miko01 for item_miko02 with sound 12, and step 3 sets gameflag[6], which unlocks
	/// the magic action in ACTION and changes a character line in Update, then restores flame in
	/// place of flame02. Calls after step 3 only increment and print.
	/// </summary>
	public void speaknext()
	{
		val++;
		print(val + 1);
		if (val == 1) {
				BGMplay(0);
				mainchara.animation.CrossFade("chara_miko@think", 0.3f);
				speaktext.text = "ああ！これってそういうこと？";
		} else if (val == 2) {
				BGMplay(12);
				item_miko01.SetActive(false);
				item_miko02.SetActive(true);
				mainchara.animation.CrossFade("chara_miko@tere", 0.3f);
				speaktext.text = "なるほどね魔法のステッキ！\n恥ずかしいけど必要よね…うん";
		} else if (val == 3) {
				BGMplay(5);
				js.gameflag[6] = true;
				mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
				speaktext.text = "\n　　[FFFF00]魔法少女服が完成した！";
				flame.SetActive(true);
				flame02.SetActive(false);
		}
	}

	/// <summary>
	/// Same three-step pattern for the belbevik hero: step 2 swaps item_belbevik01 for
	/// item_belbevik02, and step 3 sets gameflag[17], which unlocks the angel action, then restores
	/// flame in place of flame03.
	/// </summary>
	public void speaknext2()
	{
		val2++;
		print(val2 + 1);
		if (val2 == 1) {
				BGMplay(0);
				chara_taromaru.animation.CrossFade("chara_miko@think", 0.3f);
				speaktext.text = "あー…これってもしかして…？";
		} else if (val2 == 2) {
				BGMplay(12);
				item_belbevik01.SetActive(false);
				item_belbevik02.SetActive(true);
				chara_taromaru.animation.CrossFade("chara_taromaru@smile", 0.3f);
				speaktext.text = "あはは…天使の輪っかだー\nどうやって浮いてるか謎だけど…いっか";
		} else if (val2 == 3) {
				BGMplay(5);
				js.gameflag[17] = true;
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				speaktext.text = "\n　　[FFFF00]天使衣装が完成した！";
				flame.SetActive(true);
				flame03.SetActive(false);
		}
	}

	/// <summary>
	/// Hides the speech panel, plays the fade forward and waits 1 s, moves mainchara to a fixed
	/// point, plays the fade backward and waits 0.5 s, then hides fadein and shows flame03 with the
	/// speech panel. The move happens between the two fades.
	/// </summary>
	public IEnumerator COMEON()
	{
speak.SetActive(false);
			flame02.SetActive(false);
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(1f);
			mainchara.transform.position = new Vector3(-25.9f, 0.45f, -20.4f);
			ef2.Play(false);
			yield return new WaitForSeconds(0.5f);
			fadein.SetActive(false);
			flame03.SetActive(true);
			speak.SetActive(true);
	}

	/// <summary>
	/// Undoes CHARASTOP and closes any dialogue. It clears the text and hides portraits, item and
	/// memo pictures, then re-enables the active hero's PuniCon component, clickstop overlay and
	/// item selection. Finally it uses chara_val to return the last character spoken to back to
	/// idle. The PuniCon flg and the destroyed insObj objects are not restored here.
	/// </summary>
	public void SpeakFalse()
	{
		speaktext.text = string.Empty;
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		iconset.SetActive(true);
		if (change_val == 0) {
			clickstop_miko.SetActive(false);
			((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).enabled = true;
			itemselect_miko.SetActive(true);
			chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
		} else {
			clickstop_belbevik.SetActive(false);
			((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).enabled = true;
			itemselect_belbevik.SetActive(true);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}
	
		if (chara_val == 1) {
			chara_dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
		}
		if (chara_val == 2) {
			chara_runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
		}
		if (chara_val == 3) {
			chara_takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
		}
		if (chara_val == 4) {
			chara_lcium.animation.CrossFade("chara_lcium@idel", 0.3f);
		}
		if (chara_val == 5) {
			chara_bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
		}
		if (chara_val == 6) {
			chara_kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
		}
		if (chara_val == 7) {
			chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
		}
		if (chara_val == 8) {
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}
		if (chara_val == 9 && js.gameflag[5]) {
			chara_robot.animation.CrossFade("chara_bucyo@idel", 0.3f);
		}
		if (chara_val == 10 && js.gameflag[16]) {
			chara_cat.animation.CrossFade("chara_cat@idel", 0.3f);
		}
	}

	/// <summary>
	/// Plays the action of each equipped costume of the active hero. Each block locks controls and
	/// plays an animation. It may spawn an effect and switches a collider on for 0.1 s, then
	/// returns the hero to idle and calls SpeakFalse. For example, the punch block takes 0.1 + 0.7
	/// + 0.1 + 0.1 + 0.3 = 1.3 s before controls come back.
	/// </summary>
	public IEnumerator ACTION()
	{
// The miko hero checks costumes 0 to 6 and the belbevik hero checks 7 to 13. The checks are
// separate ifs, so if several are equipped, their blocks run one after another in index order.
if (change_val == 0) {
				if (js.equipitem[0]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);
				yield return new WaitForSeconds(0.5f);
				// WakeUp makes the rigidbody take part in the physics step during the 0.1 s the
				// collider is active, so the hit registers before the collider is switched off
				// again.
				action_col[0].SetActive(true);
				action_col[0].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[0].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[1]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@panch", 0.3f);
				yield return new WaitForSeconds(0.7f);
				BGMplay(9);
					// Effects spawn at the position cached by Update, with a per-costume height
					// and a fixed 145 degree yaw; the clone is stored in action_ins at the
					// costume's index.
					action_ins[1] = (GameObject)Instantiate(action_efe[1], new Vector3(maincharaX, 0.6f, maincharaZ), Quaternion.Euler(0, 145, 0));
				action_ins[1].SetActive(true);
				action_col[1].SetActive(true);
				action_col[1].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[1].SetActive(false);
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[2]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@rappa", 0.3f);
				yield return new WaitForSeconds(0.2f);
					action_ins[2] = (GameObject)Instantiate(action_efe[2], new Vector3(maincharaX, 1.0f, maincharaZ), Quaternion.Euler(0, 145, 0));
				action_ins[2].SetActive(true);
				BGMplay(16);
				yield return new WaitForSeconds(0.2f);
				action_col[2].SetActive(true);
				action_col[2].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[2].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[3]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@nurse", 0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(17);
				yield return new WaitForSeconds(0.3f);
				BGMplay(17);
				action_ins[3] = (GameObject)Instantiate(action_efe[3], new Vector3(maincharaX, 0.4f, maincharaZ), Quaternion.Euler(0, 145, 0));
				action_ins[3].SetActive(true);
					yield return new WaitForSeconds(0.4f);
				BGMplay(18);
				action_col[3].SetActive(true);
				action_col[3].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[3].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.1f);
				SpeakFalse();
			}
			// With gameflag[13] set, costume 4 only plays the shrug. Otherwise gameflag[8] records
			// whether the hero is currently small, and each use flips the size.
			if (js.equipitem[4]) {
				if (js.gameflag[13]) {
					CHARASTOP();
						yield return new WaitForSeconds(0.1f);
					chara_miko.animation.CrossFade("chara_miko@yareyare", 0.3f);
					yield return new WaitForSeconds(0.1f);
					BGMplay(8);
					yield return new WaitForSeconds(0.3f);
					yield return new WaitForSeconds(0.1f);
					yield return new WaitForSeconds(0.6f);
					chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
					yield return new WaitForSeconds(0.3f);
					SpeakFalse();
				} else {
					// Growing back: scale steps 0.7, 0.8, 0.9, 1.0 at 0.1 s intervals, then items
					// 0, 1, 2, 4 and 5 become available again and gameflag[8] is cleared. Item 3
					// is left untouched in both directions.
					if (js.gameflag[8]) {
						CHARASTOP();
						yield return new WaitForSeconds(0.1f);
						chara_miko.animation.CrossFade("chara_miko@jump", 0.3f);
						yield return new WaitForSeconds(0.1f);
						BGMplay(26);
						chara_miko.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
						yield return new WaitForSeconds(0.1f);
						chara_miko.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
						yield return new WaitForSeconds(0.1f);
						chara_miko.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
						yield return new WaitForSeconds(0.1f);
						chara_miko.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
						yield return new WaitForSeconds(0.1f);
						chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
						yield return new WaitForSeconds(0.3f);
						js.item[0] = true;
						js.item[1] = true;
						js.item[2] = true;
						js.item[4] = true;
						js.item[5] = true;
						js.gameflag[8] = false;
						SpeakFalse();
					} else {
						// Shrinking: scale steps 0.9 down to 0.6, the same five items are made
						// unavailable and gameflag[8] is set. A first use from full size therefore
						// ends at 0.6 with those items off, and a second use returns to 1.0.
						CHARASTOP();
						yield return new WaitForSeconds(0.1f);
						chara_miko.animation.CrossFade("chara_miko@jump", 0.3f);
						yield return new WaitForSeconds(0.1f);
						BGMplay(26);
						chara_miko.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
						yield return new WaitForSeconds(0.1f);
						chara_miko.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
						yield return new WaitForSeconds(0.1f);
						chara_miko.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
						yield return new WaitForSeconds(0.1f);
						chara_miko.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
						yield return new WaitForSeconds(0.1f);
						chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
						yield return new WaitForSeconds(0.3f);
						js.item[0] = false;
						js.item[1] = false;
						js.item[2] = false;
						js.item[4] = false;
						js.item[5] = false;
						js.gameflag[8] = true;
						SpeakFalse();
					}
				}
			}
			if (js.equipitem[5]) {
				CHARASTOP();
						yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@swim", 0.3f);
					action_ins[5] = (GameObject)Instantiate(action_efe[5], new Vector3(maincharaX, 0.5f, maincharaZ), Quaternion.Euler(0, 145, 0));
				action_ins[5].SetActive(true);
				yield return new WaitForSeconds(0.2f);
				BGMplay(28);
				action_col[5].SetActive(true);
				action_col[5].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[5].SetActive(false);
				yield return new WaitForSeconds(1.0f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			// The magic attack needs gameflag[6] from speaknext's last step; before that the hero
			// only shrugs.
			if (js.equipitem[6]) {
				if (js.gameflag[6]) {
					CHARASTOP();
						yield return new WaitForSeconds(0.1f);
					chara_miko.animation.CrossFade("chara_miko@magic", 0.3f);
					yield return new WaitForSeconds(0.7f);
						action_ins[6] = (GameObject)Instantiate(action_efe[6], new Vector3(maincharaX, 0.8f, maincharaZ), Quaternion.Euler(0, 145, 0));
					action_ins[6].SetActive(true);
					BGMplay(30);
						yield return new WaitForSeconds(0.5f);
					action_col[6].SetActive(true);
					action_col[6].rigidbody.WakeUp();
					yield return new WaitForSeconds(0.1f);
					action_col[6].SetActive(false);
					yield return new WaitForSeconds(0.5f);
					chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
					yield return new WaitForSeconds(0.3f);
					SpeakFalse();
				} else {
					CHARASTOP();
						yield return new WaitForSeconds(0.1f);
					chara_miko.animation.CrossFade("chara_miko@yareyare", 0.3f);
					yield return new WaitForSeconds(0.1f);
					BGMplay(8);
					yield return new WaitForSeconds(0.3f);
					yield return new WaitForSeconds(0.1f);
					yield return new WaitForSeconds(0.6f);
					chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
					yield return new WaitForSeconds(0.3f);
					SpeakFalse();
				}
			}
		} else {
			// The belbevik side reads mainchara2X and mainchara2Z for effect placement and
			// animates chara_taromaru.
			if (js.equipitem[7]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_miko@action01", 0.3f);
				yield return new WaitForSeconds(0.5f);
				action_col[7].SetActive(true);
				action_col[7].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[7].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[8]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@robot", 0.3f);
				yield return new WaitForSeconds(0.3f);
				BGMplay(19);
				yield return new WaitForSeconds(0.4f);
				BGMplay(20);
					action_ins[8] = (GameObject)Instantiate(action_efe[8], new Vector3(mainchara2X, 0.7f, mainchara2Z), Quaternion.Euler(0, 145, 0));
				action_ins[8].SetActive(true);
				action_col[8].SetActive(true);
				action_col[8].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[8].SetActive(false);
				yield return new WaitForSeconds(0.1f);	
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[9]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@byebye", 0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(21);
				yield return new WaitForSeconds(0.3f);
				action_col[9].SetActive(true);
				action_col[9].rigidbody.WakeUp();
					yield return new WaitForSeconds(0.1f);
				action_col[9].SetActive(false);
				yield return new WaitForSeconds(0.6f);	
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[10]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@magic", 0.3f);
				yield return new WaitForSeconds(0.6f);
				BGMplay(22);
					action_ins[10] = (GameObject)Instantiate(action_efe[10], new Vector3(mainchara2X, 0.5f, mainchara2Z), Quaternion.Euler(0, 145, 0));
				action_ins[10].SetActive(true);
				yield return new WaitForSeconds(0.1f);
				action_col[10].SetActive(true);
				action_col[10].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[10].SetActive(false);
				yield return new WaitForSeconds(0.6f);	
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[11]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@JK", 0.3f);
				yield return new WaitForSeconds(0.3f);
					action_ins[11] = (GameObject)Instantiate(action_efe[11], new Vector3(mainchara2X, 0.6f, mainchara2Z), Quaternion.Euler(0, 145, 0));
				action_ins[11].SetActive(true);
				BGMplay(27);
				action_col[11].SetActive(true);
				action_col[11].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[11].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[12]) {
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@onmyou", 0.3f);
				yield return new WaitForSeconds(0.3f);
					action_ins[12] = (GameObject)Instantiate(action_efe[12], new Vector3(mainchara2X, 0, mainchara2Z), Quaternion.Euler(0, 145, 0));
				action_ins[12].SetActive(true);
				BGMplay(29);
				yield return new WaitForSeconds(0.8f);
				action_col[12].SetActive(true);
				action_col[12].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[12].SetActive(false);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			// The angel attack needs gameflag[17] from speaknext2's last step; before that the
			// hero shrugs.
			if (js.equipitem[13]) {
				if (js.gameflag[17]) {
					CHARASTOP();
					yield return new WaitForSeconds(0.1f);
					chara_taromaru.animation.CrossFade("chara_belbevik@angel", 0.3f);
					yield return new WaitForSeconds(0.8f);
					action_ins[13] = (GameObject)Instantiate(action_efe[13], new Vector3(mainchara2X, 1.0f, mainchara2Z), Quaternion.Euler(0, 145, 0));
					action_ins[13].SetActive(true);
					BGMplay(31);
					yield return new WaitForSeconds(0.7f);
					action_col[13].SetActive(true);
					action_col[13].rigidbody.WakeUp();
					yield return new WaitForSeconds(0.1f);
					action_col[13].SetActive(false);
					chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
					yield return new WaitForSeconds(0.3f);
					SpeakFalse();
				} else {
						CHARASTOP();
					yield return new WaitForSeconds(0.1f);
					chara_taromaru.animation.CrossFade("chara_miko@yareyare", 0.3f);
					yield return new WaitForSeconds(0.1f);
					BGMplay(8);
					yield return new WaitForSeconds(0.3f);
					yield return new WaitForSeconds(0.1f);
					yield return new WaitForSeconds(0.6f);
					chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
					yield return new WaitForSeconds(0.3f);
					SpeakFalse();
				}
			}
		}
	}

	/// <summary>
	/// Toggles the saved setting: 0 becomes 1, which mutes and stops BGMONOFF, hides BGMBASE and
	/// shows the crossed icon, and any other value becomes 0, which reverses all of that. The value
	/// lives in StageSaveFlag, which Start reads.
	/// </summary>
	public void SoundONOFF()
	{
			
		if (StageSaveFlag.soundONOFF == 0) {
				StageSaveFlag.soundONOFF = 1;
				BGMONOFF.mute = true;
				BGMONOFF.Stop();
				BGMBASE.SetActive(false);
				BGMicon_onoff.spriteName = "miniicon_sound-";
				print("off");
		} else {
				BGMBASE.SetActive(true);
				StageSaveFlag.soundONOFF = 0;
				BGMONOFF.mute = false;
				BGMONOFF.Play();
				BGMicon_onoff.spriteName = "miniicon_sound";
				print("on");
		}
	}

	/// <summary>
	/// Shows the give-up confirmation and locks controls until GiveupOK or GiveupNG is chosen.
	/// </summary>
	public void GiveupSel()
	{
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}

	/// <summary>
	/// Leaves for Stage_select without touching any StageSaveFlag progress value.
	/// </summary>
	public void GiveupOK()
	{
		BGMplay(0);
		Application.LoadLevel("Stage_select");
	}

	/// <summary>
	/// Closes the confirmation and hands control back through SpeakFalse.
	/// </summary>
	public void GiveupNG()
	{
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}

	/// <summary>
	/// Shows the opposite pair of zoom icons and sets cameraPoint to 0, the value CamaraOut
	/// replaces with 1.
	/// </summary>
	public void CamaraIn()
	{
		BGMplay(11);
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		CharaMainCamera.cameraPoint = 0;
	}

	/// <summary>
	/// Mirror of CamaraIn: it swaps the icon pairs back and sets cameraPoint to 1.
	/// </summary>
	public void CamaraOut()
	{
		BGMplay(10);
		ZOOMINicon.SetActive(true);
		ZOOMINicon2.SetActive(false);
		ZOOMOUTicon.SetActive(false);
		ZOOMOUTicon2.SetActive(true);
		CharaMainCamera.cameraPoint = 1;
	}

	/// <summary>
	/// Switches the controlled hero. The hero being left is made kinematic so physics stops moving
	/// it, and the other is made non-kinematic. The outgoing hero's PuniCon flg is cleared and its
	/// insObj objects on the UIcamera object are destroyed. The method then swaps item selection,
	/// control sets and dark overlays, and flips change_val, which Update, CHARASTOP, SpeakFalse
	/// and ACTION read afterwards.
	/// </summary>
	public void CHANGE()
	{
		if (change_val == 1) {
			itemselect_belbevik.SetActive(false);
			itemselect_miko.SetActive(true);
			chara_taromaru.rigidbody.isKinematic = true;
			chara_miko.rigidbody.isKinematic = false;
			((PuniCon_belbevik)	UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik))).flg = false;
			Destroy(((PuniCon_belbevik)UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj);
			Destroy(((PuniCon_belbevik)UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj2);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			belbevik_set.SetActive(false);
			miko_set.SetActive(true);
			dark_miko.SetActive(true);
			dark_belbevik.SetActive(false);
			BGMplay(23);
			change_val = 0;
		} else {
			itemselect_belbevik.SetActive(true);
			itemselect_miko.SetActive(false);
			chara_taromaru.rigidbody.isKinematic = false;
			chara_miko.rigidbody.isKinematic = true;
			((PuniCon_miko)	UIcamera_miko.GetComponent(typeof(PuniCon_miko))).flg = false;
			Destroy(((PuniCon_miko)UIcamera_miko.GetComponent(typeof(PuniCon_miko))).insObj);
			Destroy(((PuniCon_miko)UIcamera_miko.GetComponent(typeof(PuniCon_miko))).insObj2);
			chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			miko_set.SetActive(false);
			belbevik_set.SetActive(true);
			dark_miko.SetActive(false);
			dark_belbevik.SetActive(true);
			change_val = 1;
			BGMplay(23);
		}
	}

	/// <summary>
	/// Shows the memo picture and help panel with the stage title and goal, then locks controls;
	/// Back closes it.
	/// </summary>
	public void HELP()
	{
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text = "[FFFF00]-ステージ11-\n[FFFFFF]「探し物は何ですか」\n[FFFF00]-クリア条件-\n[FFFFFF]「２人で謎を解いて先に進もう！」";
		help.SetActive(true);
		CHARASTOP();
		BGMplay(0);
	}

	/// <summary>
	/// SpeakFalse also hides memopic, so closing help restores the same state as closing a
	/// dialogue.
	/// </summary>
	public void Back()
	{
		help.SetActive(false);
		SpeakFalse();
		BGMplay(7);
	}

	public void TWT()
	{
			Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text="
			+ WWW.EscapeURL("現在11面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}

	// music play
	public void BGMplay(int BGMno)
	{
		// Replaces the clip and restarts audioSource, so each call cuts off whatever sound this
		// source was playing. BGMno must be a valid index into BGM as assigned in the Inspector.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public void BGM2play(int BGMno)
	{
		// Same as BGMplay but on audioSource2 with the BGM2 bank; BGMno must index into BGM2.
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	public void Main()
	{
		// Resets the speaker code, both sequence counters and the hero selector to 0, which puts
		// the miko hero on the active branch everywhere change_val is read.
		chara_val = 0;
		val = 0;
		val2 = 0;
		change_val = 0;
	}
}
