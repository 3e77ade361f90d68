/*
 * Handles this stage's buttons and character actions. ACTION is a coroutine that picks the miko
 * character when change_val is 0 and taromaru otherwise, then plays a timed sequence for each
 * equipped item: stop the character, cross-fade an animation, maybe spawn an effect, switch a
 * collider object on for 0.1 s, return to idle and call SpeakFalse. CHANGE swaps which character
 * is controlled. The other handlers toggle sound, camera zoom and the help and give-up panels.
 * Sound effects go through BGMplay and BGM2play by index, and R steps a dialogue that ends by
 * fading out, setting a StageSaveFlag entry and loading Stage_select.
 */
using UnityEngine;

public partial class Scene_Stage12 : MonoBehaviour
{
	/// <summary>
	/// The equipitem flags are checked one after another, not as an else-chain, so if several are
	/// true their sequences run back to back in index order. Each sequence starts with CHARASTOP,
	/// so the character stays halted until its own SpeakFalse.
	/// </summary>
	public virtual System.Collections.IEnumerator ACTION()
	{
		if (change_val == 0)
		{
			if (js.equipitem[0] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);
				yield return new WaitForSeconds(0.5f);
				// The collider object is active for only 0.1 s, so it acts as a brief hit pulse.
				// WakeUp makes a sleeping rigidbody take part in physics at once, so contacts are
				// registered within that short window.
				action_col[0].SetActive(true);
				action_col[0].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[0].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[1] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@panch", 0.3f);
				yield return new WaitForSeconds(0.7f);
				BGMplay(9);
				// Effects spawn at the miko character's stored X/Z with a fixed height per item
				// and a 145 degree yaw. The instance is kept in action_ins at the same index as
				// its effect prefab and collider.
				action_ins[1] = Instantiate(action_efe[1], new UnityEngine.Vector3(maincharaX, 0.6f, maincharaZ), UnityEngine.Quaternion.Euler(0f, 145f, 0f)) as GameObject;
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
			if (js.equipitem[2] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@rappa", 0.3f);
				yield return new WaitForSeconds(0.2f);
				action_ins[2] = Instantiate(action_efe[2], new UnityEngine.Vector3(maincharaX, 1f, maincharaZ), UnityEngine.Quaternion.Euler(0f, 145f, 0f)) as GameObject;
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
			if (js.equipitem[3] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@nurse", 0.3f);
				yield return new WaitForSeconds(0.1f);
				// Sound 17 is started twice, 0.3 s apart. Because BGMplay reuses one AudioSource,
				// the second call restarts the clip rather than layering it.
				BGMplay(17);
				yield return new WaitForSeconds(0.3f);
				BGMplay(17);
				action_ins[3] = Instantiate(action_efe[3], new UnityEngine.Vector3(maincharaX, 0.4f, maincharaZ), UnityEngine.Quaternion.Euler(0f, 145f, 0f)) as GameObject;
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
			if (js.equipitem[4] == true)
			{
				// Item 4 has three outcomes. When gameflag[13] is set, only an animation and sound
				// play, with no collider or item change. Otherwise gameflag[8] records whether the
				// character is currently shrunk, and each use flips it.
				if (js.gameflag[13] == true)
				{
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
				else if (js.gameflag[8] == true)
				{
					// Grow-back path: the scale steps 0.7, 0.8, 0.9, 1.0 at 0.1 s intervals,
					// undoing the shrink below. Items 0, 1, 2, 4 and 5 are then restored and
					// gameflag[8] is cleared, so the next use shrinks again.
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
					chara_miko.transform.localScale = new Vector3(1f, 1f, 1f);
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
				}
				else
				{
					// Shrink path: the scale steps 0.9, 0.8, 0.7, 0.6. Items 0, 1, 2, 4 and 5 are
					// then cleared and gameflag[8] is set. Item 3 is left unchanged in both paths.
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
			if (js.equipitem[5] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@swim", 0.3f);
				action_ins[5] = Instantiate(action_efe[5], new UnityEngine.Vector3(maincharaX, 0.5f, maincharaZ), UnityEngine.Quaternion.Euler(0f, 145f, 0f)) as GameObject;
				action_ins[5].SetActive(true);
				yield return new WaitForSeconds(0.2f);
				BGMplay(28);
				action_col[5].SetActive(true);
				action_col[5].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[5].SetActive(false);
				yield return new WaitForSeconds(1f);
				chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[6] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@magic", 0.3f);
				yield return new WaitForSeconds(0.7f);
				action_ins[6] = Instantiate(action_efe[6], new UnityEngine.Vector3(maincharaX, 0.8f, maincharaZ), UnityEngine.Quaternion.Euler(0f, 145f, 0f)) as GameObject;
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
			}
		}
		else
		{
			// Second character's actions. Effects here are placed at mainchara2X/mainchara2Z
			// rather than the miko coordinates.
			if (js.equipitem[7] == true)
			{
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
			if (js.equipitem[8] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@robot", 0.3f);
				yield return new WaitForSeconds(0.3f);
				BGMplay(19);
				yield return new WaitForSeconds(0.4f);
				// Two sounds 0.4 s apart on the same source; sound 20 cuts off sound 19 if it is
				// still playing.
				BGMplay(20);
				action_ins[8] = Instantiate(action_efe[8], new UnityEngine.Vector3(mainchara2X, 0.7f, mainchara2Z), UnityEngine.Quaternion.Euler(0f, 145f, 0f)) as GameObject;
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
			if (js.equipitem[9] == true)
			{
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
			if (js.equipitem[10] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@magic", 0.3f);
				yield return new WaitForSeconds(0.6f);
				BGMplay(22);
				action_ins[10] = Instantiate(action_efe[10], new UnityEngine.Vector3(mainchara2X, 0.5f, mainchara2Z), UnityEngine.Quaternion.Euler(0f, 145f, 0f)) as GameObject;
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
			if (js.equipitem[11] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@JK", 0.3f);
				yield return new WaitForSeconds(0.3f);
				action_ins[11] = Instantiate(action_efe[11], new UnityEngine.Vector3(mainchara2X, 0.6f, mainchara2Z), UnityEngine.Quaternion.Euler(0f, 145f, 0f)) as GameObject;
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
			if (js.equipitem[12] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@onmyou", 0.3f);
				yield return new WaitForSeconds(0.3f);
				action_ins[12] = Instantiate(action_efe[12], new UnityEngine.Vector3(mainchara2X, 0f, mainchara2Z), UnityEngine.Quaternion.Euler(0f, 145f, 0f)) as GameObject;
				action_ins[12].SetActive(true);
				BGMplay(29);
				yield return new WaitForSeconds(0.8f);
				action_col[12].SetActive(true);
				action_col[12].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				// Unlike the other items, the return to idle follows immediately after the
				// collider is switched off, with no wait in between.
				action_col[12].SetActive(false);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if (js.equipitem[13] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@angel", 0.3f);
				yield return new WaitForSeconds(0.8f);
				action_ins[13] = Instantiate(action_efe[13], new UnityEngine.Vector3(mainchara2X, 1f, mainchara2Z), UnityEngine.Quaternion.Euler(0f, 145f, 0f)) as GameObject;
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
			}
		}
	}
	
	/// <summary>
	/// StageSaveFlag.soundONOFF is static, with 0 meaning sound on and 1 meaning off, so the
	/// setting outlives this scene. Each call flips it and updates the mute state, the BGMBASE
	/// object and the icon sprite to match.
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
			// BGMBASE is reactivated before the source is unmuted and restarted.
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print("on");
		}
	}
	
	/// <summary>
	/// Opens the give-up confirmation and halts the character. GiveupNG closes it again and
	/// releases the character through SpeakFalse.
	/// </summary>
	public virtual void GiveupSel()
	{
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}
	
	/// <summary>
	/// Leaves for the stage-select scene without setting any StageSaveFlag stage entry.
	/// </summary>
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
	/// The paired icons are swapped so that only the zoom-out control appears active.
	/// CharaMainCamera.cameraPoint is static: 0 here, 1 in CamaraOut.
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
	/// change_val 1 means taromaru is controlled, so this branch hands control back to miko. The
	/// character that loses control is made kinematic so physics stops moving it, and its joystick
	/// component has flg cleared and its insObj and insObj2 destroyed, so nothing from the old
	/// input stays on screen. gameflag[1] always mirrors the new change_val: false for 0, true for
	/// 1.
	/// </summary>
	public virtual void CHANGE()
	{
		if (change_val == 1)
		{
			itemselect_belbevik.SetActive(false);
			itemselect_miko.SetActive(true);
			chara_taromaru.rigidbody.isKinematic = true;
			chara_miko.rigidbody.isKinematic = false;
			(UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik).flg = false;
			Destroy((UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik).insObj);
			Destroy((UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik).insObj2);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
			belbevik_set.SetActive(false);
			miko_set.SetActive(true);
			BGMplay(23);
			change_val = 0;
			js.gameflag[1] = false;
		}
		else
		{
			itemselect_belbevik.SetActive(true);
			itemselect_miko.SetActive(false);
			chara_taromaru.rigidbody.isKinematic = false;
			chara_miko.rigidbody.isKinematic = true;
			(UIcamera_miko.GetComponent(typeof(PuniCon_miko)) as PuniCon_miko).flg = false;
			Destroy((UIcamera_miko.GetComponent(typeof(PuniCon_miko)) as PuniCon_miko).insObj);
			Destroy((UIcamera_miko.GetComponent(typeof(PuniCon_miko)) as PuniCon_miko).insObj2);
			chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
			miko_set.SetActive(false);
			belbevik_set.SetActive(true);
			change_val = 1;
			BGMplay(23);
			js.gameflag[1] = true;
		}
	}
	
	/// <summary>
	/// Fills the memo picture and help text, shows the help panel and halts the character. Back
	/// reverses this.
	/// </summary>
	public virtual void HELP()
	{
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text = "[FFFF00]-ステージ12-\n[FFFFFF]「地下だヨ！全員集合」\n[FFFF00]-クリア条件-\n[FFFFFF]「皆を正しい席に座らせよう」";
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
		Application.OpenURL("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text=" + WWW.EscapeURL("現在12面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}
	
	/// <summary>
	/// All effects share one AudioSource, so starting a clip stops whatever clip was playing there.
	/// BGMno must be a valid index into BGM; for example, ACTION uses indices up to 31, so BGM
	/// needs at least 32 entries.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Same as BGMplay but uses the second source and the BGM2 array, so these clips can overlap
	/// ones started through BGMplay.
	/// </summary>
	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	/// <summary>
	/// Resets the stage counters. With change_val at 0, ACTION and CHANGE treat the miko character
	/// as the one in control.
	/// </summary>
	public virtual void Main()
	{
		desk_val = 0;
		chara_val = 0;
		val = 0;
		change_val = 0;
	}
	
	/// <summary>
	/// Fade, 0.6 s, clear banner and sound 6, then 1.4 s, so the scene changes about 2 s after the
	/// call. StageSaveFlag.stage12 is set just before loading.
	/// </summary>
	public virtual System.Collections.IEnumerator GoToNextStage()
	{
		ef2 = (fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha);
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP();
		
		yield return new WaitForSeconds(0.6f);
		
		
		stageclear.SetActive(true);
		BGMplay(6);
		
		yield return new WaitForSeconds(1.4f);
		
		
			StageSaveFlag.stage12 = 1;
			Application.LoadLevel("Stage_select");
		
			yield break;
	}
	
	/// <summary>
	/// Each call advances one dialogue step: val goes 0 to 1 on the first call, and print shows val
	/// + 1, so it prints 2. Steps 1 to 3 change the speech text and portrait. Step 4 runs the same
	/// fade-and-clear sequence as GoToNextStage but sets StageSaveFlag.stage13. Calls after the
	/// fourth only increment val, because no branch matches above 4.
	/// </summary>
	public virtual System.Collections.IEnumerator R()
	{
		val++;
		print(val + 1);
		if (val == 1)
		{
			BGMplay(25);
			speaktext.text = "\n[FFFD77]正しい組み合わせで着席しました\n　　これより最終議論を始めます";
		}
		if (val == 2)
		{
			BGMplay(0);
			// The portrait panel is opened at step 2 and reused at step 3, where only its sprite
			// changes. Step 4 closes it together with the speech and face panels.
			charapic.SetActive(true);
			picturesprite_chara.spriteName = "chara_taromaru00";
			speaktext.text = "…あ…これでいいみたいだね…\nミコちゃん僕たちも座っておこうよ";
		}
		if (val == 3)
		{
			BGMplay(0);
			picturesprite_chara.spriteName = "chara_miko00";
			speaktext.text = "なんで私たちはゲーム機に着席するのよ\nまあいいわ…最終議論っての始めましょ";
		}
		if (val == 4)
		{
			BGMplay(0);
			speak.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			ef2 = (fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha);
			ef2.Play(true);
			fadein.SetActive(true);
			
			yield return new WaitForSeconds(0.6f);
			
			
			stageclear.SetActive(true);
			BGMplay(6);
			
			yield return new WaitForSeconds(1.4f);
			
			
			StageSaveFlag.stage13 = 1;
			Application.LoadLevel("Stage_select");
		}
	}
	
}
