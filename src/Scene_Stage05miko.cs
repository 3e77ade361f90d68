/*
 * Runs one puzzle stage: it reads mouse clicks in the 3D scene, shows dialogue and pictures, and
 * awards the hidden costume that clears the stage. Update casts a ray from the main camera on each
 * click and branches on the hit object's name. Book clicks advance a colour-order puzzle kept in
 * the shared js.gameflag array. Clicking the box starts the speaknext reward sequence, which ends
 * by saving StageSaveFlag.stage06 and loading the stage-select scene. CHARASTOP freezes movement
 * and menus before any dialogue or action, and SpeakFalse undoes it afterwards, so the two are
 * called as a pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang.Runtime.DynamicDispatching;
using Boo.Lang;
[System.Serializable]
public class Scene_Stage05miko : MonoBehaviour
{
	/// <summary>
	/// Clips played on audioSource by BGMplay; callers pass indexes such as 0, 2, 6, 7 and 9 to 16.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];

	public AudioSource audioSource;

	/// <summary>
	/// Clips for the second channel, audioSource2, which Start plays or mutes according to the
	/// saved sound setting.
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

	public GameObject flame02;

	public GameObject UIcamera;

	public GameObject UIcamera2;

	public GameObject help;

	public GameObject chara_dornemex;

	public GameObject chara_runaru;

	public GameObject chara_takuto;

	/// <summary>
	/// Which character spoke last (1, 2 or 3, 0 for none), so SpeakFalse can return that character
	/// to idle.
	/// </summary>
	public int chara_val;

	/// <summary>
	/// Step counter for speaknext; the box click resets it to 0 and each run adds one before
	/// choosing its step.
	/// </summary>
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

	public GameObject[] action_col = new GameObject[6];

	public GameObject[] action_efe = new GameObject[6];

	public GameObject[] action_ins = new GameObject[6];

	public GameObject efeectcol;

	/// <summary>
	/// Copied from efeectcol each frame; X and Z give the spawn point for the effects that ACTION
	/// creates.
	/// </summary>
	public Vector3 maincharaPT;

	public float maincharaX;

	public float maincharaZ;

	public GameObject fadein;

	public TweenAlpha ef2;

	public GameObject aa;

	/// <summary>
	/// Item and flag store, fetched from aa in Start; everything else reads it, so Start must run
	/// first.
	/// </summary>
	public Game_item_miko js;

	/// <summary>
	/// The object hit by the most recent click, or null; speaknext also uses it to animate the box.
	/// </summary>
	public GameObject sc;

	public virtual void Start()
	{
		CharaMainCamera.cameraPoint = 0;
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
		// Only the values 0 (on) and 1 (off) are handled; any other saved value leaves
		// audioSource2 and the icon untouched.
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
		// Input stays locked until the intro text is closed through SpeakFalse.
		CHARASTOP();
		BGMplay(0);
		// Items 0 and 1 are granted on entry to this stage.
		js.item[0] = true;
		js.item[1] = true;
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]\u3000ステージ05\u3000クリア条件\n\u3000「隠された衣装を手に入れよう」";
	}

	public virtual void Update()
	{
		// Sampled every frame so ACTION always spawns effects where the character currently
		// stands.
		maincharaPT = efeectcol.transform.position;
		maincharaX = maincharaPT.x;
		maincharaZ = maincharaPT.z;
		// Re-enabled every frame, so the Sel_col click below hides it only until the next Update.
		UIcamera2.SetActive(true);
		// One-shot event: clearing gameflag[7] stops it firing again, and gameflag[8] selects the
		// later dialogue lines below.
		if (js.gameflag[7] && js.gameflag[5])
		{
			BGMplay(0);
			rappacube.SetActive(false);
			box.SetActive(true);
			CHARASTOP();
			speak.SetActive(true);
			locker.animation.CrossFade("locker@open", 0.3f);
			speaktext.text = "ん…？\n[FFFD77]エレベーターの方で何か音がしたわね";
			js.gameflag[8] = true;
			js.gameflag[7] = false;
		}
		if (Input.GetMouseButtonDown(0))
		{
			sc = CLICK();
			// A click that hits nothing within 100 units ends the frame's input handling.
			if (!sc)
			{
				return;
			}
			if (sc.name == "Sel_col")
			{
				UIcamera2.SetActive(false);
			}
			if (sc.name == "BG_warehouse3_shutter")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "また開かなくなってる…\nとりあえず１階ずつ上がってる感じよね";
			}
			else if (sc.name == "obj_book")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				// The text shown depends on gameflag[0], which nothing here sets.
				if (js.gameflag[0])
				{
					speaktext.text = "[FFFD77]\u3000さいた\u3000さいた\n\u3000チューリップの花が\n\u3000ならんだ\u3000ならんだ\n\u3000あか\u3000しろ\u3000きいろ";
				}
				else
				{
					speaktext.text = "本棚の上に本があるみたい…\nちょっと高くて手にはとれないわね\n[FFFD77]もうちょっとで落ちそうだけど";
				}
			}
			else if (sc.name == "obj_paper")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "[FF0000]ドはドーナッツのド\u3000[FFFC00]レはレモンのレ\n[00FF09]ミはみんなのミ\u3000[000000]ファはファイトのファ\n[007CFF]ソは青い空\u3000[E200FF]ラはラッパのラ\n[FFFFFF]シは幸せよ…随分カラフルなドレミの歌ね";
			}
			else if (sc.name == "obj_locker")
			{
				if (js.gameflag[5])
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "ロッカーが開いてるわ\n謎を解いたからかしら…\nどうやら箱が出てきたみたいね";
				}
				else
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "ロッカーがあるわね…\nでもこれ…開かないみたいよ…？";
				}
			}
			else if (sc.name == "obj_box")
			{
				// item[2] marks the costume as already taken, so a second visit only shows the
				// empty box.
				if (js.item[2])
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\n\u3000からっぽ！";
				}
				else
				{
					CHARASTOP();
					speak.SetActive(true);
					flame02.SetActive(true);
					flame.SetActive(false);
					// Starts the reward at step 1: speaknext runs to its first wait inside
					// StartCoroutine, so sc is still the clicked box.
					val = 0;
					StartCoroutine_Auto(speaknext());
				}
			}
			else if (sc.name == "book_red")
			{
				BGMplay(12);
				if (js.gameflag[2])
				{
					js.gameflag[1] = false;
					js.gameflag[2] = false;
				}
				else
				{
					js.gameflag[1] = true;
				}
			}
			else if (sc.name == "book_white")
			{
				BGMplay(12);
				if (js.gameflag[1])
				{
					js.gameflag[2] = true;
				}
				else
				{
					js.gameflag[1] = false;
					js.gameflag[2] = false;
				}
			}
			else if (sc.name == "book_yerrow")
			{
				BGMplay(12);
				// After the puzzle is solved, yellow only plays the click sound.
				if (js.gameflag[3])
				{
				}
				else if (js.gameflag[2])
				{
					js.gameflag[3] = true;
					// Replaces clip 12, started above, on the same source.
					BGMplay(15);
					// Slides the shutter to a fixed position over 1.5 seconds with iTween.
					iTween.MoveTo(shutter, new Vector3(13.318f, 3.979f, 2.6f), 1.5f);
					rappacube.SetActive(true);
				}
				else
				{
					js.gameflag[1] = false;
					js.gameflag[2] = false;
				}
			}
			else if (sc.name == "book_bule")
			{
				BGMplay(12);
				js.gameflag[1] = false;
				js.gameflag[2] = false;
			}
			else if (sc.name == "book_green")
			{
				BGMplay(12);
				js.gameflag[1] = false;
				js.gameflag[2] = false;
			}
			else if (sc.name == "book_black")
			{
				BGMplay(12);
				js.gameflag[1] = false;
				js.gameflag[2] = false;
			}
			else if (sc.name == "book_purple")
			{
				BGMplay(12);
				js.gameflag[1] = false;
				js.gameflag[2] = false;
			}
			else if (sc.name == "chara_dornemex")
			{
				BGMplay(0);
				chara_val = 1;
				CHARASTOP();
				speak.SetActive(true);
				charapic.SetActive(true);
				picturesprite_chara.spriteName = "chara_dornemex00";
				if (js.gameflag[8])
				{
					speaktext.text = "[FFFD77]奥の部屋で妙な音がしたぜ？\n[FFFFFF]あの目つきの悪い兄ちゃんが\n何かしたんじゃないだろうな？";
					sc.animation.CrossFade("chara_neo@speak", 0.3f);
				}
				else if (js.equipitem[1])
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_dornemex01";
					speaktext.text = "その衣装が一番役立ってる気がするぜ\nま…今はとりあえず色々と\n叩いても許されるんじゃないか？";
					sc.animation.CrossFade("chara_neo@speak", 0.3f);
				}
				else if (js.equipitem[2])
				{
					speaktext.text = "帽子が邪魔で見えなかったりしないか？\nしかし本が多いとこだな…\nよく見るとちょいちょい[FFFD77]デカい派手な\n本が混ざってる気がするぜ";
					sc.animation.CrossFade("chara_neo@speak", 0.3f);
				}
				else
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_dornemex01";
					speaktext.text = "本屋…か？\n私は漫画しか読まないけどなー\n少女漫画も少年漫画もなんでもござれだぜ";
					sc.animation.CrossFade("chara_neo@speak", 0.3f);
				}
			}
			else if (sc.name == "chara_runaru")
			{
				BGMplay(0);
				chara_val = 2;
				CHARASTOP();
				speak.SetActive(true);
				picturesprite_chara.spriteName = "chara_runaru00";
				charapic.SetActive(true);
				if (js.gameflag[8])
				{
					speaktext.text = "ふふ…次の衣装はなんだろうね\nミコちゃんが次はどんなコスプレを\nしてくれるかが楽しみだよ\n…って少しおっさんぽかったかな？";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
				else if (js.equipitem[1])
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_runaru01";
					speaktext.text = "思いっきり本屋に似合わない恰好だね\nミコちゃんは文化系よりは体育会系って\nタイプに見えるけどね\nそこがまたギャップ萌えで…";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
				else if (js.equipitem[2])
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_runaru05";
					speaktext.text = "図書館ではお静かに…\nって図書館じゃないんだけどね…ココ\nそれに謎を解くためだから致し方ないよ";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
				else
				{
					speaktext.text = "タクト君も迷子になってたんだね\n彼は元れげぶの部員だよ\nそれと巻き込まれたことに関係あるのかは\nどうにもハッキリしないけど…";
					sc.animation.CrossFade("chara_runaru@speak", 0.3f);
				}
			}
			else if (sc.name == "chara_takuto")
			{
				BGMplay(0);
				chara_val = 3;
				CHARASTOP();
				speak.SetActive(true);
				picturesprite_chara.spriteName = "chara_takuto00";
				charapic.SetActive(true);
				if (js.gameflag[8])
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_takuto04";
					speaktext.text = "おいおい…ロッカーから何か出てきたぞ\n何が起こってんだよ…\n怪奇現象系は困るんだが…";
					sc.animation.CrossFade("chara_takuto@speak", 0.3f);
				}
				else if (js.equipitem[1])
				{
					speaktext.text = "なんだそりゃ…ふざけてんのか？\nなに？…衣装が変わることで\n特別なチカラが使えるだと…";
					sc.animation.CrossFade("chara_takuto@speak", 0.3f);
				}
				else if (js.equipitem[2])
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_takuto01";
					speaktext.text = "[FFFD77]ラッパ…か[FFFFFF]\n音は全然だが肺活量はあるみたいだな\nレトロゲーム部なんかより\n吹奏楽部にでも移ったらどうだ？";
					sc.animation.CrossFade("chara_takuto@speak", 0.3f);
				}
				else
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_takuto03";
					speaktext.text = "ワケわかんねぇ…\nお前がカギなんだって？\n悪ぃけどなんとかしてくれ";
					sc.animation.CrossFade("chara_takuto@speak", 0.3f);
				}
			}
		}
	}

	public virtual IEnumerator speaknext()
	{
		// Each run handles just one step: 1 gives the costume, 2 and 3 play reactions, and 4
		// clears the stage. A run with val above 4 only plays sound 0.
		val++;
		UnityEngine.Debug.Log(val + 1);
		BGMplay(0);
		if (val == 1)
		{
			itempic.SetActive(true);
			picturesprite_item.spriteName = "Get_icon02";
			// Replaces clip 0, played just above.
			BGMplay(2);
			speaktext.text = "\u3000\n[FFFF00]\u3000\u3000ナース服を手に入れた！\n[FFFFFF]\u3000一般的なコスプレの代表格的存在";
			js.item[2] = true;
			sc.animation.CrossFade("box@open", 0.3f);
		}
		if (val == 2)
		{
			itempic.SetActive(false);
			mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
			speaktext.text = "な…何よこれー！？\n図書館なのにナース服！？";
		}
		if (val == 3)
		{
			mainchara.animation.CrossFade("chara_miko@tere", 0.3f);
			speaktext.text = "ナース服って…\n王道だけど一周回って恥ずかしいわよ\nこれ着るの…";
		}
		if (val == 4)
		{
			speak.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			// The fade gets 0.6 seconds before the clear banner, then 1.4 seconds more before the
			// scene changes, 2 seconds in all.
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			// Saved before the load so the stage-select scene reads it.
			StageSaveFlag.stage06 = 1;
			Application.LoadLevel("Stage_select");
		}
	}

	public virtual GameObject CLICK()
	{
		Ray ray = default(Ray);
		RaycastHit hit = default(RaycastHit);
		// The ray starts at the main camera, goes through the cursor, and is limited to 100 units;
		// only the nearest collider is returned.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (!Physics.Raycast(ray, out hit, 100f))
		{
			return null;
		}
		return hit.collider.gameObject;
	}

	public virtual void CHARASTOP()
	{
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).enabled = false;
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).flg = false;
		// Destroys both objects spawned by the movement controller so nothing stays on screen
		// while it is disabled.
		UnityEngine.Object.Destroy(((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).insObj);
		UnityEngine.Object.Destroy(((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).insObj2);
		// clickstop is shown here and hidden by SpeakFalse.
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		iconset.SetActive(false);
		mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
	}

	/// <summary>
	/// Reaching this trigger with the player clears the stage by itself and marks stage06, as the
	/// box path does.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// Only the object named chara_miko triggers the clear.
		if (other.gameObject.name == "chara_miko")
		{
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			StageSaveFlag.stage06 = 1;
			Application.LoadLevel("Stage_select");
		}
	}

	public virtual void SpeakFalse()
	{
		// Undoes CHARASTOP: it clears the text, hides the blocker and all picture panels, turns
		// the controller back on and restores the menus.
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
		if (chara_val == 1)
		{
			chara_dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
		}
		if (chara_val == 2)
		{
			chara_runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
		}
		if (chara_val == 3)
		{
			chara_takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
		}
	}

	/// <summary>
	/// Runs the move for each equipped item, checked in order 0 to 5. If several are true, their
	/// sequences run one after another. Each move enables its action_col collider for 0.1 seconds
	/// and ends with SpeakFalse. For example, item 1 lasts 0.1 + 0.7 + 0.1 + 0.1 + 0.3 = 1.3
	/// seconds.
	/// </summary>
	public virtual IEnumerator ACTION()
	{
		if (js.equipitem[0])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
			yield return new WaitForSeconds(0.5f);
			action_col[0].SetActive(true);
			// WakeUp makes the just-enabled collider's rigidbody take part in contacts at once.
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[1])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@panch", 0.3f);
			yield return new WaitForSeconds(0.7f);
			BGMplay(9);
			// Spawned at the character's current X/Z, 0.6 high and turned 145 degrees; the clone
			// is kept in action_ins[1].
			action_ins[1] = (GameObject)UnityEngine.Object.Instantiate(action_efe[1], new Vector3(maincharaX, 0.6f, maincharaZ), Quaternion.Euler(0, 145, 0));
			action_ins[1].SetActive(true);
			action_col[1].SetActive(true);
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive(false);
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[2])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@rappa", 0.3f);
			yield return new WaitForSeconds(0.2f);
			action_ins[2] = (GameObject)UnityEngine.Object.Instantiate(action_efe[2], new Vector3(maincharaX, 1f, maincharaZ), Quaternion.Euler(0, 145, 0));
			action_ins[2].SetActive(true);
			BGMplay(16);
			yield return new WaitForSeconds(0.2f);
			action_col[2].SetActive(true);
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[3])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@gun", 0.3f);
			yield return new WaitForSeconds(0.3f);
			BGMplay(10);
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(true);
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[4])
		{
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
		if (js.equipitem[5])
		{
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
	/// Flips the saved setting between 0 and 1. Any value other than 0 counts as off and is turned
	/// on. BGMBASE is hidden while off.
	/// </summary>
	public virtual void SoundONOFF()
	{
		if (StageSaveFlag.soundONOFF == 0)
		{
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			UnityEngine.Debug.Log("off");
		}
		else
		{
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			UnityEngine.Debug.Log("on");
		}
	}

	/// <summary>
	/// Shows the confirm panel. GiveupOK leaves for stage select, and GiveupNG closes it through
	/// SpeakFalse.
	/// </summary>
	public virtual void GiveupSel()
	{
		BGMplay(0);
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

	public virtual void CamaraIn()
	{
		BGMplay(11);
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		// Zooming in sets camera point 0 and zooming out sets 1. The two icon pairs swap so only
		// the opposite choice shows.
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

	/// <summary>
	/// Opens the help panel with the stage hint; Back closes it and restores input.
	/// </summary>
	public virtual void HELP()
	{
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text = "[FFFF00]-ステージ05・ミコ-\n[FFFFFF]「合言葉は本」\n[FFFF00]-クリア条件-\n[FFFFFF]「隠された衣装を手に入れよう」";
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

	public virtual void TWT()
	{
		// Opens a share page with an escaped status message.
		Application.OpenURL(RuntimeServices.op_Addition("http://twitter.com/share?url=http://app-site.example/regebu_app.htm&text=", WWW.EscapeURL("現在５面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」")));
	}

	/// <summary>
	/// Setting a new clip on the shared source cuts off any sound still playing, so back-to-back
	/// calls leave only the last clip.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	public virtual void Main()
	{
		// Resets both counters to 0.
		chara_val = 0;
		val = 0;
	}
}
