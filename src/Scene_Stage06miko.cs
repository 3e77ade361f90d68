/*
 * Runs one stage scene for the playable character: it sets up sound and starting items, reads
 * mouse clicks through a physics raycast, plays equipped-item actions, and loads the stage-select
 * scene when the character reaches this object's trigger. CHARASTOP and SpeakFalse form a
 * lock/unlock pair around every dialogue, menu and action: the first disables the PuniCon_miko
 * controller and item UI, and the second turns them back on. Sound effects go through BGMplay,
 * which indexes the BGM clip array. Progress and the sound setting live in static StageSaveFlag
 * fields shared with other scenes.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Scene_Stage06miko : MonoBehaviour
{
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public AudioClip[] BGM2;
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
	public GameObject circle;
	public GameObject chara_dornemex;
	public GameObject chara_runaru;
	public GameObject chara_takuto;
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
	public GameObject archives;
	public GameObject EV;
	public GameObject giveup;
	public GameObject iconset;
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;
	public GameObject[] action_col;
	public GameObject[] action_efe;
	public GameObject[] action_ins;
	public GameObject efeectcol;
	/// <summary>
	/// Position of efeectcol, copied every Update; ACTION spawns effects at its X and Z with a
	/// fixed height for each action.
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
		// Starts in the zoomed-in camera state that CamaraIn also sets, matching the
		// ZOOMIN/ZOOMOUT icons.
		CharaMainCamera.cameraPoint = 0;
		if (StageSaveFlag.archives05 == 1)
		{
			archives.SetActive(false);
		}
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
		// soundONOFF 0 means sound on and 1 means off; any other value leaves the music and icon
		// as the scene loaded them.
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
		// The player stays locked here because the intro speech opens right after; control only
		// returns when SpeakFalse runs.
		CHARASTOP();
		BGMplay(0);
		// Items 0 to 2 are granted every time the stage starts.
		js.item[0] = true;
		js.item[1] = true;
		js.item[2] = true;
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]　ステージ06　クリア条件\n　「謎を解いて先に進もう」";
	}

	public virtual void Update()
	{
		maincharaPT = efeectcol.transform.position;
		maincharaX = maincharaPT.x;
		maincharaZ = maincharaPT.z;
		// Re-enabled at the start of each frame, so clicking Sel_col hides UIcamera2 only until
		// the next Update.
		UIcamera2.SetActive(true);
		if (Input.GetMouseButtonDown(0))
		{
			// CLICK returns null on a miss, and the frame's click handling stops there.
			sc = CLICK();
			if (!sc)
			{
				return;
			}
			if (sc.name == "Sel_col")
			{
				UIcamera2.SetActive(false);
			}
			else if (sc.name == "obj_archive")
			{
				CHARASTOP();
				BGMplay(2);
				speak.SetActive(true);
				speaktext.text = "\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
				// Stored in the shared save flag, so Start hides the tablet on later visits.
				StageSaveFlag.archives05 = 1;
				archives.SetActive(false);
			}
		}
	}

	public virtual GameObject CLICK()
	{
		Ray ray = default(Ray);
		RaycastHit hitPt = default(RaycastHit);
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Casts up to 100 units from the main camera through the cursor and returns the object
		// whose collider was hit, or null.
		return (!Physics.Raycast(ray, out hitPt, 100)) ? null : hitPt.collider.gameObject;
	}

	/// <summary>
	/// Locks player input: it disables the controller, clears its flg, destroys its two spawned
	/// objects, blocks clicks and hides the item and icon bars. Callers must follow it with
	/// SpeakFalse to give control back.
	/// </summary>
	public virtual void CHARASTOP()
	{
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).enabled = false;
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).flg = false;
		UnityEngine.Object.Destroy(((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).insObj);
		UnityEngine.Object.Destroy(((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).insObj2);
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		iconset.SetActive(false);
		mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
	}

	/// <summary>
	/// Declared as IEnumerator, so Unity runs this trigger callback as a coroutine and the waits
	/// below delay the scene change. Any other collider entering is ignored.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "chara_miko")
		{
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			CHARASTOP();
			// The 0.6 s fade comes first, then the clear banner and sound, then 1.4 s more, so the
			// scene changes 2 seconds after contact.
			yield return new WaitForSeconds(0.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			// The next stage is unlocked before the load so the select scene can see it.
			StageSaveFlag.stage07 = 1;
			Application.LoadLevel("Stage_select");
		}
	}

	/// <summary>
	/// Undoes CHARASTOP and closes all dialogue pictures. It does not reset the controller's flg,
	/// which CHARASTOP cleared.
	/// </summary>
	public virtual void SpeakFalse()
	{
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
		// chara_val chooses which side character returns to idle: 1, 2 or 3. Any other value, such
		// as 0 after Main, leaves all of them alone.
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
	/// Each equipitem slot from 0 to 5 has its own block, and the blocks are separate ifs. If
	/// several slots are true, their actions play one after another in index order, and each ends
	/// with SpeakFalse.
	/// </summary>
	public virtual IEnumerator ACTION()
	{
		if (js.equipitem[0])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
			yield return new WaitForSeconds(0.5f);
			// The hit collider is active for only 0.1 s. WakeUp makes sure its rigidbody is
			// simulated so triggers can register in that window.
			action_col[0].SetActive(true);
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
			// The effect is placed at the cached character X/Z at height 0.6 with a fixed 145°
			// yaw. The reference is kept in action_ins[1] and overwritten on each use.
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
			action_ins[2] = (GameObject)UnityEngine.Object.Instantiate(action_efe[2], new Vector3(maincharaX, 1, maincharaZ), Quaternion.Euler(0, 145, 0));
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
			mainchara.animation.CrossFade("chara_miko@nurse", 0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(17);
			yield return new WaitForSeconds(0.3f);
			// The same clip is restarted 0.3 s after the first play, so the sound is heard twice.
			BGMplay(17);
			action_ins[3] = (GameObject)UnityEngine.Object.Instantiate(action_efe[3], new Vector3(maincharaX, 0.4f, maincharaZ), Quaternion.Euler(0, 145, 0));
			action_ins[3].SetActive(true);
			yield return new WaitForSeconds(0.4f);
			BGMplay(18);
			action_col[3].SetActive(true);
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
			yield return new WaitForSeconds(0.1f);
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
	/// Flips soundONOFF between 0 and 1 and mutes or unmutes BGMONOFF and BGMBASE to match. Start
	/// reads the flag on the next load.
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

	public virtual void GiveupSel()
	{
		// Plays a clip, shows the confirmation panel and locks input. GiveupOK leaves the stage
		// and GiveupNG closes the panel and unlocks.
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
		// cameraPoint 0 and 1 are the two zoom states read by CharaMainCamera. The icon pairs are
		// swapped so that only the opposite button shows.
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
	/// Opens the help panel with a tutorial picture and the stage title, and locks input. Back
	/// closes it through SpeakFalse.
	/// </summary>
	public virtual void HELP()
	{
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text = "[FFFF00]-ステージ06・ミコ-\n[FFFFFF]「ムゲン回廊」\n[FFFF00]-クリア条件-\n[FFFFFF]「謎を解いて先に進もう」";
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
		Application.OpenURL("http://twitter.com/share?url=http://games.example/app.htm&text=" + WWW.EscapeURL("現在６面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}

	/// <summary>
	/// Restarting the single audioSource with a new clip cuts off any sound still playing, so one
	/// effect at a time is heard.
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

	/// <summary>
	/// Resets the three counters to zero. With chara_val at 0, SpeakFalse animates no side
	/// character.
	/// </summary>
	public virtual void Main()
	{
		chara_val = 0;
		val = 0;
		book_val = 0;
	}

	public Scene_Stage06miko()
	{
		// Sizes the arrays: six action slots match the six equipitem branches in ACTION, indexed 0
		// to 5.
		BGM = new AudioClip[6];
		BGM2 = new AudioClip[3];
		action_col = new GameObject[6];
		action_efe = new GameObject[6];
		action_ins = new GameObject[6];
	}
}
