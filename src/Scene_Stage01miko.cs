/*
 * Runs one stage scene. At start it applies the saved sound setting, freezes player control and
 * opens the intro dialogue. Each frame it raycasts left clicks into the world and reacts to the
 * hit object's name with dialogue, sounds and a one-time item pickup recorded in the shared
 * Game_item_miko state. CHARASTOP and SpeakFalse form a pair: interactions call CHARASTOP to
 * disable movement and hide the item and icon UI, and SpeakFalse restores them. ACTION plays a
 * timed sequence for the equipped costume. The player entering the trigger unlocks the next stage
 * and loads stage selection.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Scene_Stage01miko : MonoBehaviour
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

	public GameObject flame_tuto1;

	public GameObject flame_tuto2;

	public GameObject flame_tuto3;

	public GameObject UIcamera;

	public GameObject UIcamera2;

	public GameObject help;

	public GameObject chara_dornemex;

	public int chara_val;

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

	public GameObject next01off;

	public GameObject stageclear;

	public GameObject anotheropen;

	public GameObject simbol;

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

	public Vector3 maincharaPT;

	public float maincharaX;

	public float maincharaZ;

	public GameObject fadein;

	public TweenAlpha ef2;

	public GameObject aa;

	public Game_item_miko js;

	public GameObject sc;

	/// <summary>
	/// Gives the clip and action arrays their starting lengths. ACTION indexes action_col,
	/// action_efe and action_ins at 0 through 5.
	/// </summary>
	public Scene_Stage01miko()
	{
		BGM = new AudioClip[6];
		BGM2 = new AudioClip[3];
		action_col = new GameObject[6];
		action_efe = new GameObject[6];
		action_ins = new GameObject[6];
	}

	public virtual void Start()
	{
		// Resets the shared camera mode to 0, which is the same value CamaraIn sets. CamaraOut
		// sets it to 1.
		CharaMainCamera.cameraPoint = 0;
		// js holds the item, equip and game flags read throughout the scene. It is taken from aa,
		// so aa must carry a Game_item_miko.
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
		// soundONOFF 0 means sound on and 1 means off. Any other value leaves audioSource2, BGMBOX
		// and the icon as they are.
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
		// The player starts frozen behind the intro dialogue and the first tutorial frame. TUTO1
		// through TUTO3 advance the frames, and SpeakFalse hands control back.
		CHARASTOP();
		BGMplay(0);
		flame.SetActive(false);
		flame_tuto1.SetActive(true);
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]　ステージ01　クリア条件\n「衣装を手に入れて先に進もう！」";
	}

	public virtual void Update()
	{
		// Cached every frame so ACTION can spawn its effect at the player's current X and Z.
		maincharaPT = efeectcol.transform.position;
		maincharaX = maincharaPT.x;
		maincharaZ = maincharaPT.z;
		// Re-enabled every frame, so switching it off for a Sel_col click lasts only until the
		// next Update.
		UIcamera2.SetActive(true);
		if (!Input.GetMouseButtonDown(0))
		{
			return;
		}
		// Only the frame the left button goes down is handled. A click that hits nothing returns
		// null and does nothing.
		sc = CLICK();
		if (!sc)
		{
			return;
		}
		if (sc.name == "Sel_col")
		{
			UIcamera2.SetActive(false);
		}
		if (sc.name == "obj_box")
		{
			// item[0] marks the box as looted. The pickup, third tutorial frame and open animation
			// therefore run once, and later clicks only show the empty message.
			if (js.item[0])
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "\n　からっぽ！";
			}
			else
			{
				CHARASTOP();
				flame.SetActive(false);
				flame_tuto3.SetActive(true);
				itempic.SetActive(true);
				picturesprite_item.spriteName = "Get_icon01";
				speak.SetActive(true);
				BGMplay(2);
				speaktext.text = "　\n[FFFF00]　　稽古着を手に入れた！\n[FFFFFF]　な…なんでこんな服がこんな場所に…？";
				js.item[0] = true;
				sc.animation.CrossFade("box@open");
			}
		}
		else if (sc.name == "BG_passage_window01")
		{
			CHARASTOP();
			BGMplay(0);
			speak.SetActive(true);
			speaktext.text = "ガラスの奥の様子が見える\nここは食料品売り場のはずよね…";
		}
		else if (sc.name == "BG_passage_shutterA01")
		{
			CHARASTOP();
			BGMplay(0);
			speak.SetActive(true);
			speaktext.text = "防火シャッターかしら\nがっちりしまっちゃってるわね\nミナミはこの奥に…無事だといいけど";
		}
		else if (sc.name == "BG_passage_shutterB01")
		{
			CHARASTOP();
			BGMplay(0);
			speak.SetActive(true);
			speaktext.text = "シャッターが降りてる\nちょっと開きそうにないわね…";
		}
		else if (sc.name == "BG_passage_shutterB03")
		{
			CHARASTOP();
			BGMplay(0);
			speak.SetActive(true);
			speaktext.text = "何か書いてあるわね…\nノック？お店の名前じゃないわよね？\n…こんな固いシャッターよ？\n[FFFD77]よほど強く叩かなきゃ意味ないんじゃ";
		}
		else if (sc.name == "chara_dornemex")
		{
			BGMplay(0);
			// Recorded so SpeakFalse also returns this character to its idle animation when the
			// dialogue closes.
			chara_val = 1;
			// gameflag[1] picks between two sets of lines, and equipitem[0] and [1] pick the line
			// and portrait within each set. If both are set, the second block runs last and its
			// text and animation win. If neither is set, only the sound plays and control stays
			// free.
			if (js.gameflag[1])
			{
				if (js.equipitem[0])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_dornemex00";
					speak.SetActive(true);
					speaktext.text = "瞬時に着替えられるのも呪いか？\nそれはそれで便利かもなー\nさ！開いたんだし次行こうぜ！";
					sc.animation.CrossFade("chara_neo@speak");
				}
				if (js.equipitem[1])
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_dornemex00";
					picturesprite_chara_face.spriteName = "chara_dornemex01";
					speak.SetActive(true);
					speaktext.text = "おお！シャッターが開いたぜ！？\nお前すげぇ馬鹿力だったんだな…\nえ？違う？[FFFD77]これが衣装の力？[FFFFFF]\nなるほどなー";
					sc.animation.CrossFade("chara_neo@smile");
				}
			}
			else
			{
				if (js.equipitem[0])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_dornemex00";
					speak.SetActive(true);
					speaktext.text = "そういやさっきのアナウンスだけど\n[FFFD77]衣装が手に入る[FFFFFF]みたいなことを\n言ってたよな…となりゃ\n探してみるしかないんじゃないか？";
					sc.animation.CrossFade("chara_neo@speak");
				}
				if (js.equipitem[1])
				{
					CHARASTOP();
					charapic.SetActive(true);
					charapic_face.SetActive(true);
					picturesprite_chara.spriteName = "chara_dornemex00";
					picturesprite_chara_face.spriteName = "chara_dornemex01";
					speak.SetActive(true);
					speaktext.text = "ははは！すげぇ恰好してんのな\nそれが不思議な衣装かー\n[FFFD77]さっそく何かにアクションしてみようぜ！";
					sc.animation.CrossFade("chara_neo@smile");
				}
			}
		}
	}

	public virtual GameObject CLICK()
	{
		Ray ray = default(Ray);
		RaycastHit hit = default(RaycastHit);
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// The ray reaches at most 100 units. It returns the hit collider's GameObject so Update
		// can compare names.
		return !Physics.Raycast(ray, out hit, 100f) ? null : hit.collider.gameObject;
	}

	/// <summary>
	/// Disables the movement controller on UIcamera2, clears its flag and destroys its two spawned
	/// objects. It then shows the click blocker, hides item selection and icons, and idles the
	/// player.
	/// </summary>
	public virtual void CHARASTOP()
	{
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).enabled = false;
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).flg = false;
		Destroy(((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).insObj);
		Destroy(((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).insObj2);
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		iconset.SetActive(false);
		mainchara.animation.CrossFade("chara_miko@idel");
	}

	/// <summary>
	/// Returning IEnumerator lets Unity run this trigger handler as a coroutine, so the waits delay
	/// the scene change without blocking frames.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// Only the player object ends the stage. The fade starts at once, the clear banner and
		// sound follow at 0.6 s, and the unlock and scene load follow at 2.0 s.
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
			// Writes the unlock to the static save flags before the scene is replaced.
			StageSaveFlag.stage02 = 1;
			Application.LoadLevel("Stage_select");
		}
	}

	/// <summary>
	/// Swaps the first tutorial frame for the second and shows the movement instructions image. The
	/// dialogue stays open, so control remains frozen.
	/// </summary>
	public virtual void TUTO1()
	{
		BGMplay(0);
		flame_tuto2.SetActive(true);
		flame_tuto1.SetActive(false);
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_01";
		speaktext.text = "\n[FFFF00]　キャラ移動の操作説明になります";
	}

	/// <summary>
	/// Closes the second tutorial frame and restores the normal frame while showing the examine
	/// instructions.
	/// </summary>
	public virtual void TUTO2()
	{
		BGMplay(0);
		flame.SetActive(true);
		flame_tuto2.SetActive(false);
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_02";
		speaktext.text = "\n[FFFF00]　続いて調べる方法についての説明です";
	}

	/// <summary>
	/// Follows the box pickup, which opened the third frame and the item picture. It closes both
	/// and shows the costume instructions.
	/// </summary>
	public virtual void TUTO3()
	{
		BGMplay(0);
		itempic.SetActive(false);
		flame.SetActive(true);
		flame_tuto3.SetActive(false);
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_03";
		speaktext.text = "\n[FFFF00]　手に入れた衣装についての説明です";
	}

	/// <summary>
	/// Undoes CHARASTOP: clears the text, hides every dialogue picture, re-enables the movement
	/// controller, item selection and icons, and idles the player.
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
		mainchara.animation.CrossFade("chara_miko@idel");
		// chara_val stays 1 once the character has been spoken to, so later closes keep resetting
		// its animation.
		if (chara_val == 1)
		{
			chara_dornemex.animation.CrossFade("chara_neo@idel");
		}
	}

	/// <summary>
	/// Each equipitem slot from 0 to 5 has its own timed sequence. The checks are independent, so
	/// several set slots would play one after another. Each sequence enables its action_col object
	/// for 0.1 s and wakes its rigidbody so physics registers it at once, then ends with
	/// SpeakFalse.
	/// </summary>
	public virtual IEnumerator ACTION()
	{
		if (js.equipitem[0])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01");
			yield return new WaitForSeconds(0.5f);
			action_col[0].SetActive(true);
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel");
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[1])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@panch");
			yield return new WaitForSeconds(0.7f);
			BGMplay(9);
			// Spawns the effect at the cached player X and Z, 0.6 units up and turned 145 degrees
			// about Y. The instance is kept in action_ins[1] and is not destroyed here.
			action_ins[1] = (GameObject)Instantiate(action_efe[1], new Vector3(maincharaX, 0.6f, maincharaZ), Quaternion.Euler(0, 145, 0));
			action_ins[1].SetActive(true);
			action_col[1].SetActive(true);
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive(false);
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@idel");
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[2])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@cat");
			yield return new WaitForSeconds(0.1f);
			BGMplay(8);
			yield return new WaitForSeconds(0.3f);
			action_col[2].SetActive(true);
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel");
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[3])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@gun");
			yield return new WaitForSeconds(0.3f);
			BGMplay(10);
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(true);
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel");
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[4])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@god");
			yield return new WaitForSeconds(0.2f);
			BGMplay(11);
			yield return new WaitForSeconds(0.2f);
			action_col[4].SetActive(true);
			action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[4].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel");
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if (js.equipitem[5])
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@kime");
			yield return new WaitForSeconds(0.1f);
			yield return new WaitForSeconds(0.3f);
			action_col[5].SetActive(true);
			action_col[5].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[5].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel");
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
	}

	/// <summary>
	/// Toggles the static sound flag and BGMONOFF. Any value other than 0 counts as off, so the
	/// toggle turns sound on and sets the flag to 0.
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

	/// <summary>
	/// Opens the give-up confirmation and freezes control. GiveupOK leaves for stage select, and
	/// GiveupNG closes the prompt through SpeakFalse.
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

	/// <summary>
	/// CamaraIn and CamaraOut swap which icon of each zoom pair is visible and set
	/// CharaMainCamera.cameraPoint to 0 or 1.
	/// </summary>
	public virtual void CamaraIn()
	{
		BGMplay(11);
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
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
	/// Shows the help panel with the stage image and clear condition and freezes control. Back
	/// closes it through SpeakFalse.
	/// </summary>
	public virtual void HELP()
	{
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text = "[FFFF00]-ステージ01・ミコ-\n[FFFFFF]「初心者の通路」\n[FFFF00]-クリア条件-\n[FFFFFF]「衣装を手に入れて先に進もう！」";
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

	/// <summary>
	/// Opens the share page in the browser, with the URL-escaped message appended to the query
	/// string.
	/// </summary>
	public virtual void TWT()
	{
		Application.OpenURL(RuntimeServices.op_Addition("http://twitter.com/share?url=http://game.example/app.htm&text=", WWW.EscapeURL("現在１面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」")));
	}

	/// <summary>
	/// Puts clip BGMno from BGM on audioSource and plays it, cutting off whatever was playing.
	/// BGMno must be a valid index into BGM.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	/// <summary>
	/// Does the same as BGMplay for BGM2 and audioSource2, the source that Start starts or stops
	/// from the sound setting.
	/// </summary>
	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}

	/// <summary>
	/// Resets chara_val to 0, so SpeakFalse stops idling chara_dornemex.
	/// </summary>
	public virtual void Main()
	{
		chara_val = 0;
	}
}
