/*
 * Runs stage 10, where two heroines, miko and belbevik, take turns through a shared item and flag
 * store, `js`. `change_val` decides which heroine's joystick, camera, item menu and click blocker
 * every other method touches. Update tracks the active heroine's position, starts the clear once
 * both goal flags are set and routes screen taps by the name of the object hit. Each action,
 * dialog or panel locks input with CHARASTOP first and gives it back with SpeakFalse, so the two
 * must stay paired. The clear sequence unlocks stage 11 and returns to stage select.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage10 : MonoBehaviour
{
	/// <summary>
	/// Sound effects chosen by BGMplay, which indexes this array directly with the number it is
	/// given and does no range check.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips for BGM2play on audioSource2, the source that Start mutes or plays according to the
	/// saved sound setting.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	//////////////////////////////////////
	public GameObject BGMBOX;
	/// <summary>
	/// Switched between "miniicon_sound" (on) and "miniicon_sound-" (off) by both Start and
	/// SoundONOFF.
	/// </summary>
	public UISprite BGMicon_onoff;	
	/// <summary>
	/// The source SoundONOFF mutes and unmutes; it is a separate field from audioSource2, which
	/// Start handles.
	/// </summary>
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	public UILabel helptext;
	public UILabel speaktext;
	public GameObject speak;	
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	public GameObject UIcamera;
	public GameObject help;
	public GameObject circle;
	public GameObject cicon;
	public GameObject passbord01;
	public GameObject white;
	public GameObject chara_miko;
	public GameObject chara_dornemex;
	public GameObject chara_runaru;
	public GameObject chara_takuto;
	public GameObject chara_taromaru;
	public GameObject chara_lcium;
	public GameObject chara_bucyo;
	public GameObject chara_kasumi;
	/// <summary>
	/// Selects which extra character SpeakFalse returns to idle, 1 to 8; 0 (set by Main) matches
	/// none of them.
	/// </summary>
	public int chara_val;
	
	
	//////////////////////////////////////
	public int val;
	public int val2;
	
	public GameObject[] red_icon = new GameObject[8];
	public GameObject[] bule_icon = new GameObject[8];
	
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;

	public GameObject memopic;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject charapic_face;
	

	public GameObject mainchara;
	
	/////////////////////////////////////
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
	/// 0 means miko is active and any other value means belbevik; CHANGE only ever writes 0 or 1.
	/// </summary>
	public int change_val;
	/////////////////////////////////////
	public GameObject archives;
	public GameObject Mcol;
	public GameObject Lcol;
	////////////////
	public GameObject button01;
	public GameObject button02;
	public GameObject shutter;
	public GameObject door_belbevik;
	public GameObject door_miko;
	public GameObject EV_miko;
	public GameObject EV_belbevik;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject EVbutton01;
	public GameObject EVbutton02;
	
	public GameObject OKbox01;
	public GameObject OKbox02;
	public GameObject goal01;
	public GameObject goal02;	

	public GameObject stageclear;
	public GameObject anotheropen;
	public GameObject giveup;

	public GameObject iconset;
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;
	
	public GameObject[] action_col = new GameObject[6];
	public GameObject[] action_efe = new GameObject[6];
	public GameObject[] action_ins = new GameObject[6];

	/// <summary>
	/// Read every frame while miko is active, to give ACTION the X/Z where miko's effects spawn.
	/// </summary>
	public GameObject efeectcol;
	public GameObject efeectcol2;
	
	/// <summary>
	/// Only refreshed while change_val is 0, so it keeps miko's last position while belbevik is
	/// played.
	/// </summary>
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;
	
	/// <summary>
	/// Belbevik's counterpart, refreshed only while change_val is non-zero.
	/// </summary>
	public Vector3 mainchara2PT;
	public float mainchara2X;
	public float mainchara2Z;
	
	
	
	public GameObject fadein;
	public TweenAlpha ef2;
		public GameObject aa;
		/// <summary>
		/// Shared item/equip/flag store, fetched from `aa` in Start; Update and ACTION read its
		/// arrays directly.
		/// </summary>
		public Game_item_twin js;
	public GameObject sc;
	
	public virtual void Start()
	{
		// Starts in the same camera state that CamaraIn sets, matching the icons shown at scene
		// start.
		CharaMainCamera.cameraPoint=0;
		
		// A saved 1 means the tablet was already collected on an earlier visit, so it is hidden
		// and can't be collected twice.
		if(StageSaveFlag.archives10==1)archives.SetActive(false);
		
		// Must run before any use of js below or in Update.
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
		
		
		
		////////////////////////////////////////////////////
		if(StageSaveFlag.soundONOFF==0)
		{
			// A saved soundONOFF of 0 means sound on and 1 means off; any other value leaves
			// BGMBOX, audioSource2 and the icon as the scene has them.
			this.BGMBOX.SetActive(true);
				audioSource2.mute=false;
				audioSource2.Play();
				
				BGMicon_onoff.spriteName="miniicon_sound";
		}
		if(StageSaveFlag.soundONOFF==1)
		{
			audioSource2.mute=true;
				audioSource2.Stop();
			
			this.BGMBOX.SetActive(false);
				BGMicon_onoff.spriteName="miniicon_sound-";
				
				
		}
		
		// Locks input for the opening speech; controls come back only when SpeakFalse runs.
		CHARASTOP();
		BGMplay(0);
		//////////////////////////////////////////////			
		js.item[0]=true;
		// With the line above, enables items 0 to 4 and 6 to 10 for this stage; index 5 is not
		// changed here.
		js.item[1]=true;
		js.item[2]=true;
		js.item[3]=true;
		
		js.item[4]=true;
		js.item[6]=true;
		js.item[7]=true;
		js.item[8]=true;

		js.item[9]=true;
		js.item[10]=true;
		
		
		speak.SetActive(true);
		// The [FFFF00] tag is an NGUI label colour code; the leading newline pushes the text down
		// one row in the speech box.
		speaktext.text="\n[FFFF00]　ステージ10　クリア条件\n「２人とも衣装を手に入れて下降しよう」";
	}
	
	
	// Each frame: the active heroine's point for ACTION's effects and her joystick; the clear once
	// both goal zones hold their heroine (flags 14 and 15, with flag 7 as a one-shot latch); taps.
	public virtual void Update()
	{
		if(change_val==0)
		{
			maincharaPT=efeectcol.transform.position;
			maincharaX=maincharaPT.x;
			maincharaZ=maincharaPT.z;
			// Turned back on every frame, so hiding it on a Sel_col tap lasts only until the next
			// Update.
			UIcamera2_miko.SetActive(true);
		}
		else
		{
			mainchara2PT=efeectcol2.transform.position;
			mainchara2X=mainchara2PT.x;
			mainchara2Z=mainchara2PT.z;
			UIcamera2_belbevik.SetActive(true);
		}
		
		if(js.gameflag[7] && js.gameflag[14] && js.gameflag[15])
		{
			StartCoroutine_Auto(CLEAR());
			// Clearing flag 7 in the same frame keeps CLEAR from being started again on later
			// frames while flags 14 and 15 stay true.
			js.gameflag[7]=false;
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			// Null when the ray hits nothing within 100 units; the rest of the tap handling is
			// then skipped.
			sc=CLICK();
			if(sc==null)return;
			
			// Taps are told apart only by GameObject name, so renaming these scene objects
			// silently disables their branches.
			if(sc.name=="Sel_col")
			{
				if(change_val==0)UIcamera2_miko.SetActive(false);
				else UIcamera2_belbevik.SetActive(false);
			}
			else if(sc.name=="obj_archive")
			{
				CHARASTOP();
				BGMplay(2);
				speak.SetActive(true);
				speaktext.text="\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
				// Saving 1 here is what makes Start hide the tablet on later loads of this stage.
				StageSaveFlag.archives10=1;
				archives.SetActive(false);
			}
			else if(sc.name=="Mcol")
			{
				// From here on the size costume no longer changes Miko's size (ACTION reads flag 13).
				js.gameflag[13]=true;
			}
		}
	}
	
	public virtual GameObject CLICK()
	 {
		Ray ray = new Ray();
		// Uses the camera tagged MainCamera, so taps are cast into the 3D scene, not the NGUI
		// layer.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		
		// The ray is tested against colliders on every layer, up to 100 units away; the first
		// collider hit wins.
		if(Physics.Raycast(ray, out hit, 100))
		{
			return hit.collider.gameObject;
		}
		return null;
	}
	
	//クリック停止
	public virtual void CHARASTOP()
	{
		// Hides the shared icon bar; SpeakFalse shows it again.
		iconset.SetActive(false);
		
		
		// change_val 0 stops miko's controls, any other value stops belbevik's. The input component is
		// disabled, its spawned objects are destroyed, and the click blocker is shown until
		// SpeakFalse reverses this.
		if(change_val==0)
		{
			UIcamera2_miko.GetComponent<PuniCon_miko>().enabled=false;
			// Clearing flg and destroying the two spawned joystick objects removes a half-finished
			// drag, so the heroine does not keep moving while input is blocked.
			UIcamera2_miko.GetComponent<PuniCon_miko>().flg=false;
			
			Destroy(UIcamera2_miko.GetComponent<PuniCon_miko>().insObj);
			Destroy(UIcamera2_miko.GetComponent<PuniCon_miko>().insObj2);
			
			clickstop_miko.SetActive(true);
			
			itemselect_miko.SetActive(false);
			// Only the active heroine is put back to idle; the other one keeps whatever animation
			// it had.
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		}
		else
		{
			UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().enabled=false;
			UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().flg=false;
			
			Destroy(UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().insObj);
			Destroy(UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().insObj2);
			
			clickstop_belbevik.SetActive(true);
			
			itemselect_belbevik.SetActive(false);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}
	}
	
	
	
	public virtual IEnumerator CLEAR()
	{
		// Play(true) runs the alpha tween forward to cover the screen; CHARASTOP then stops
		// further input.
		ef2=fadein.GetComponent (typeof(TweenAlpha)) as TweenAlpha;
		ef2.Play (true);
		fadein.SetActive(true);
		
		CHARASTOP();
		
		// 0.6 s after the fade the clear banner appears, and the scene changes 1.4 s later, 2.0 s
		// in total.
		yield return new WaitForSeconds(0.6f);
		stageclear.SetActive(true);
		
		BGMplay(6);

		yield return new WaitForSeconds(1.4f);

		// Set before LoadLevel so that stage select finds stage 11 unlocked; LoadLevel ends this
		// scene and the coroutine with it.
		StageSaveFlag.stage11=1;
		Application.LoadLevel("Stage_select");

	}
	////////////////////////////////////
	public virtual IEnumerator COMEON()
	{
		speak.SetActive(false);
		flame02.SetActive(false);
		
		ef2=fadein.GetComponent (typeof(TweenAlpha)) as TweenAlpha;
		ef2.Play (true);
		fadein.SetActive(true);
		
		yield return new WaitForSeconds(1f);
		
		
		// Moved only after the 1 s fade, so the jump in position is never visible.
		mainchara.transform.position=new Vector3(-25.9f,0.45f,-20.4f);
		
		// Play(false) runs the same tween in reverse to uncover the screen; the object is hidden
		// once the 0.5 s reverse is done.
		ef2.Play(false);
		yield return new WaitForSeconds(0.5f);
		fadein.SetActive(false);
		flame03.SetActive(true);
		speak.SetActive(true);
	}
	///////////////////////////////////////
	public virtual void SpeakFalse ()
	{
		// Undoes CHARASTOP: it clears the dialog and picture panels, shows the icon bar and
		// re-enables the active heroine's joystick and item menu. It does not restore the flg
		// value or the objects CHARASTOP destroyed.
		speaktext.text=string.Empty;
		
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		
		itempic.SetActive(false);
		memopic.SetActive(false);
		
		speak.SetActive(false);
		iconset.SetActive(true);
		
		if(change_val==0)
		{
			clickstop_miko.SetActive(false);
			
			UIcamera2_miko.GetComponent<PuniCon_miko>().enabled=true;
			itemselect_miko.SetActive(true);	
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		}
		else
		{
			clickstop_belbevik.SetActive(false);
			
			UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().enabled=true;
			itemselect_belbevik.SetActive(true);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}
		/////////////////////
		if(chara_val==1)chara_dornemex.animation.CrossFade("chara_neo@idel",0.3f);
		// chara_val picks the extra character to idle; values 7 and 8 replay the heroine's idle
		// that the branch above already started.
		if(chara_val==2)chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		if(chara_val==3)chara_takuto.animation.CrossFade("chara_takuto@idel",0.3f);
		if(chara_val==4)chara_lcium.animation.CrossFade("chara_lcium@idel",0.3f);		
		if(chara_val==5)chara_bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		if(chara_val==6)chara_kasumi.animation.CrossFade("chara_kasumi@idel",0.3f);
		if(chara_val==7)chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		if(chara_val==8)chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		
		
	}
	///////////////////////////////////////
	//チュートリアル
	///////////////////////////////////////
	public virtual IEnumerator ACTION()
	{
		// Each equipped item runs its own block: CHARASTOP, animation, an optional effect at the
		// stored position, a collider shown for 0.1 s, then idle and SpeakFalse. Indices 0 to 6
		// belong to miko and 7 to 13 to belbevik; if several are true the blocks run one after
		// another.
		if(change_val==0)//miko
		{
			if(js.equipitem[0])//チュートリアル0
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@action01",0.3f);
				yield return new WaitForSeconds(0.5f);
				action_col[0].SetActive(true);
			// WakeUp makes sure a sleeping rigidbody is simulated during the 0.1 s the collider is
			// active, so its contacts register before it is turned off.
			action_col[0].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if(js.equipitem[1])//チュートリアル1
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@panch",0.3f);
				
				yield return new WaitForSeconds(0.7f);
				
				BGMplay(9);
				
				// Spawned at miko's last tracked X/Z with a fixed height and a 145° yaw; the slot
				// is overwritten on each use, and this block does not destroy the earlier
				// instance.
				action_ins[1] = Instantiate(action_efe[1],new Vector3(maincharaX,0.6f,maincharaZ), Quaternion.Euler(0,145,0)) as GameObject;
					action_ins[1].SetActive(true);
				action_col[1].SetActive(true);
			action_col[1].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive(false);
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if(js.equipitem[2])//チュートリアル2
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@rappa",0.3f);
				yield return new WaitForSeconds(0.2f);
				action_ins[2] = Instantiate(action_efe[2],new Vector3(maincharaX,1.0f,maincharaZ),
				Quaternion.Euler(0,145,0)) as GameObject;
				action_ins[2].SetActive(true);
				
				BGMplay(16);
					yield return new WaitForSeconds(0.2f);
				
					action_col[2].SetActive(true);
			action_col[2].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if(js.equipitem[3])//チュートリアル3
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@nurse",0.3f);
				yield return new WaitForSeconds(0.1f);
				
				BGMplay(17);
				yield return new WaitForSeconds(0.3f);
				// BGMplay reassigns the clip and calls Play, so this second call restarts sound 17
				// 0.3 s after the first one.
				BGMplay(17);
				
				action_ins[3] = Instantiate(action_efe[3],new Vector3(maincharaX,0.4f,maincharaZ),Quaternion.Euler(0,145,0)) as GameObject;
				action_ins[3].SetActive(true);
				yield return new WaitForSeconds(0.4f);
				BGMplay(18);
					action_col[3].SetActive(true);
			action_col[3].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.1f);
				
				SpeakFalse();
			}
			if(js.equipitem[4])//チュートリアル4
			{
					// Three outcomes. With flag 13 set (Mcol tapped), only a shrug plays. With
					// flag 8 set, miko grows back from 0.7 to 1.0 and items 0, 1, 2 and 4 return.
					// Otherwise she shrinks from 0.9 to 0.6, those items are disabled and flag 8
					// is set.
					if(js.gameflag[13])
				   {
					CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@yareyare",0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(8);
				yield return new WaitForSeconds(0.3f);

				yield return new WaitForSeconds(0.1f);
				
				
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();	
					}
					else if(js.gameflag[8])
					{
						
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@jump",0.3f);
				
				yield return new WaitForSeconds(0.1f);
				BGMplay(26);
				
				// Scale rises in 0.1 steps every 0.1 s: 0.7, 0.8, 0.9, then 1.0 after 0.3 s.
				chara_miko.transform.localScale=new Vector3(0.7f,0.7f,0.7f);
				
				yield return new WaitForSeconds(0.1f);
				chara_miko.transform.localScale=new Vector3(0.8f,0.8f,0.8f);
				yield return new WaitForSeconds(0.1f);
				chara_miko.transform.localScale=new Vector3(0.9f,0.9f,0.9f);
				yield return new WaitForSeconds(0.1f);
				chara_miko.transform.localScale=new Vector3(1.0f,1.0f,1.0f);
				
				yield return new WaitForSeconds(0.1f);
				
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				
				// Re-enables exactly the items the shrink branch disabled, and clears flag 8 so
				// the next use shrinks again.
				js.item[0]=true;
				js.item[1]=true;
				js.item[2]=true;
				
				js.item[4]=true;
				js.gameflag[8]=false;
				SpeakFalse();
					
					}
					else
					{
						CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@jump",0.3f);
				
				yield return new WaitForSeconds(0.1f);
				BGMplay(26);
		
				
				// Mirror of the growth steps: 0.9, 0.8, 0.7, 0.6, 0.1 s apart.
				chara_miko.transform.localScale=new Vector3(0.9f,0.9f,0.9f);
				
				yield return new WaitForSeconds(0.1f);
				chara_miko.transform.localScale=new Vector3(0.8f,0.8f,0.8f);
				yield return new WaitForSeconds(0.1f);
				chara_miko.transform.localScale=new Vector3(0.7f,0.7f,0.7f);
				yield return new WaitForSeconds(0.1f);
				chara_miko.transform.localScale=new Vector3(0.6f,0.6f,0.6f);
				
				yield return new WaitForSeconds(0.1f);
				
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				// Items 0, 1, 2 and 4 stay unusable while flag 8 marks miko as small.
				js.item[0]=false;
				js.item[1]=false;
				js.item[2]=false;
				
				js.item[4]=false;
				js.gameflag[8]=true;
				SpeakFalse();
					}
					
					
			}
			if(js.equipitem[5])//チュートリアル5
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@swim",0.3f);

				action_ins[5] = Instantiate(action_efe[5],new Vector3(maincharaX,0.5f,maincharaZ),
				Quaternion.Euler(0,145,0)) as GameObject;
				action_ins[5].SetActive(true);
				yield return new WaitForSeconds(0.2f);
					BGMplay(28);
					action_col[5].SetActive(true);
			action_col[5].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[5].SetActive(false);
			
				yield return new WaitForSeconds(1f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				
				SpeakFalse();
			}
			if(js.equipitem[6])//チュートリアル6
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_miko.animation.CrossFade("chara_miko@yareyare",0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(8);
				yield return new WaitForSeconds(0.3f);
				
				yield return new WaitForSeconds(0.1f);
				
				
				yield return new WaitForSeconds(0.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
		}
		else//belbevik
		{
			if(js.equipitem[7])//チュートリアル0
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				// The belbevik model plays miko's action01 clip here, so that clip must exist on
				// chara_taromaru's Animation component.
				chara_taromaru.animation.CrossFade("chara_miko@action01",0.3f);
				yield return new WaitForSeconds(0.5f);
				action_col[7].SetActive(true);
			action_col[7].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[7].SetActive(false);
				yield return new WaitForSeconds(0.3f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if(js.equipitem[8])//チュートリアル8
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@robot",0.3f);
				yield return new WaitForSeconds(0.3f);
				BGMplay(19);
				yield return new WaitForSeconds(0.4f);
				// The second sound replaces the first 0.4 s later, since both go through the
				// single audioSource.
				BGMplay(20);
				// Belbevik's effects use mainchara2X/Z, the second character's stored position.
				action_ins[8] = Instantiate(action_efe[8],new Vector3(mainchara2X,0.7f,mainchara2Z),Quaternion.Euler(0,145,0)) as GameObject;
				action_ins[8].SetActive(true);
					action_col[8].SetActive(true);
			action_col[8].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[8].SetActive(false);
				yield return new WaitForSeconds(0.1f);
				
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if(js.equipitem[9])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@byebye",0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(21);
				yield return new WaitForSeconds(0.3f);
				action_col[9].SetActive(true);
			action_col[9].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[9].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if(js.equipitem[10])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@magic",0.3f);
				yield return new WaitForSeconds(0.6f);
				
				BGMplay(22);
				action_ins[10] = Instantiate(action_efe[10],new Vector3(mainchara2X,0.5f,mainchara2Z),Quaternion.Euler(0,145,0)) as GameObject;
				action_ins[10].SetActive(true);
					yield return new WaitForSeconds(0.1f);
					action_col[10].SetActive(true);
			action_col[10].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[10].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if(js.equipitem[11])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@JK",0.3f);
				yield return new WaitForSeconds(0.3f);
				action_ins[11] = Instantiate(action_efe[11],new Vector3(mainchara2X,0.6f,mainchara2Z),Quaternion.Euler(0,145,0)) as GameObject;
				action_ins[11].SetActive(true);
				BGMplay(27);
					action_col[11].SetActive(true);
			action_col[11].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[11].SetActive(false);
				yield return new WaitForSeconds(0.6f);
				
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if(js.equipitem[12])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@onmyou",0.3f);
				yield return new WaitForSeconds(0.3f);
				// Spawned at ground height (y 0) and given 0.8 s to play before the collider
				// fires.
				action_ins[12] = Instantiate(action_efe[12],new Vector3(mainchara2X,0.0f,mainchara2Z),Quaternion.Euler(0,145,0)) as GameObject;
				action_ins[12].SetActive(true);
				BGMplay(29);
				yield return new WaitForSeconds(0.8f);
					action_col[12].SetActive(true);
			action_col[12].rigidbody.WakeUp ();
			yield return new WaitForSeconds(0.1f);
			action_col[12].SetActive(false);
				
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
			if(js.equipitem[13])
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
				chara_taromaru.animation.CrossFade("chara_miko@yareyare",0.3f);
				yield return new WaitForSeconds(0.1f);
				BGMplay(8);
				yield return new WaitForSeconds(0.3f);
				
				yield return new WaitForSeconds(0.1f);
				
				
				yield return new WaitForSeconds(0.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(0.3f);
				SpeakFalse();
			}
		}
	}
	///////////////////////////////////////


	
////////////////////////////////////////////////
public virtual void SoundONOFF ()
{
	// A saved 0 (on) turns sound off and sets 1; any other value turns it back on and sets 0. This
	// toggle drives BGMBASE and BGMONOFF, not the BGMBOX/audioSource2 pair that Start sets.
	if(StageSaveFlag.soundONOFF==0)
	{	
		StageSaveFlag.soundONOFF=1;
		
			BGMONOFF.mute=true;
			BGMONOFF.Stop();
			
			BGMBASE.SetActive(false);
		
		BGMicon_onoff.spriteName="miniicon_sound-";
		print("off");
	}
	else
	{	BGMBASE.SetActive(true);
		StageSaveFlag.soundONOFF=0;
		
			BGMONOFF.mute=false;
			BGMONOFF.Play();
		
		BGMicon_onoff.spriteName="miniicon_sound";
		print("on");
	}
}
/////////////////////////////////////////x
	public virtual void GiveupSel()
	{
		// Shows the give-up prompt and locks input; GiveupNG hides it and gives control back
		// through SpeakFalse.
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}
	public virtual void GiveupOK()
	{
		BGMplay(0);
		// Leaves for stage select without writing any stage flag.
		Application.LoadLevel("Stage_select");
	}
	public virtual void GiveupNG()
	{
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}

	///カメラの移動///
	public virtual void CamaraIn()
	{ //カメライン
		BGMplay(11);
		
		// The icon pairs swap so that only the opposite zoom action is offered; CamaraOut reverses
		// all four and sets cameraPoint to 1.
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		CharaMainCamera.cameraPoint=0;
	}
	public virtual void CamaraOut()
	{ //カメラアウト
		BGMplay(10);
		
		ZOOMINicon.SetActive(true);
		ZOOMINicon2.SetActive(false);
		ZOOMOUTicon.SetActive(false);
		ZOOMOUTicon2.SetActive(true);
		CharaMainCamera.cameraPoint=1;
	}
	
	
	public virtual void CHANGE()
	{
		// change_val 1 means belbevik is active, so this branch switches to miko and sets it to 0. The
		// else branch switches to belbevik and sets 1.
		if(change_val==1)//miko
		{
			itemselect_belbevik.SetActive(false);
			itemselect_miko.SetActive(true);
			
			// The heroine being left becomes kinematic, so physics no longer moves her while she
			// is not controlled, and the newly chosen one becomes dynamic again.
			chara_taromaru.rigidbody.isKinematic=true;
			chara_miko.rigidbody.isKinematic=false;
			
			// Clears the outgoing heroine's joystick on the UIcamera_ object, which is a different
			// field from the UIcamera2_ one that CHARASTOP and SpeakFalse use.
			UIcamera_belbevik.GetComponent<PuniCon_belbevik>().flg=false;
			Destroy(UIcamera_belbevik.GetComponent<PuniCon_belbevik>().insObj);
			Destroy(UIcamera_belbevik.GetComponent<PuniCon_belbevik>().insObj2);
					
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			
			belbevik_set.SetActive(false);
			miko_set.SetActive(true);
			
			BGMplay(23);
			
			change_val=0;
		}
		else//miko=>belbevik
		{
			itemselect_belbevik.SetActive(true);
			itemselect_miko.SetActive(false);
			
			chara_taromaru.rigidbody.isKinematic=false;
			chara_miko.rigidbody.isKinematic=true;
			
			UIcamera_miko.GetComponent<PuniCon_miko>().flg=false;
			Destroy(UIcamera_miko.GetComponent<PuniCon_miko>().insObj);
			Destroy(UIcamera_miko.GetComponent<PuniCon_miko>().insObj2);
			
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
			
			miko_set.SetActive(false);
			belbevik_set.SetActive(true);
			
			change_val=1;
			BGMplay(23);
		}
	}
	///////////////////////////////////////
	//説明
	public virtual void HELP()
	{
		// Shows the memo picture and stage text, and locks input; Back hides the panel and gives
		// control back through SpeakFalse.
		memopic.SetActive(true);
				/////////////
				picturesprite_memo.spriteName="tutorial_04";
		helptext.text="[FFFF00]-ステージ10-\n[FFFFFF]「これを連携と呼ぶ」\n[FFFF00]-クリア条件-\n[FFFFFF]「２人とも衣装を手に入れて下降しよう」";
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
	
	///////////////////////////////////////
	//Twitter
	///////////////////////////////////////
	public virtual void TWT()
	{
		Application.OpenURL("http://twitter.com/share?url=http://app.example/regebu_app.htm&text=" + WWW.EscapeURL("現在10面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}
	
	public virtual void BGMplay(int BGMno)
	{
		// Assigning a new clip and calling Play restarts the source, so each sound cuts off
		// whatever was playing on audioSource.
		audioSource.clip=BGM[BGMno];
		audioSource.Play ();
	}
	public virtual void BGM2play(int BGMno)
	{
		audioSource2.clip=BGM2[BGMno];
		audioSource2.Play ();
	}
	
	/// <summary>
	/// Resets the counters and selects miko; Unity does not call a method named Main by itself, so
	/// this runs only when something invokes it.
	/// </summary>
	public virtual void Main()
	{
		chara_val=0;
		val=0;
		val2=0;
		
		change_val=0;
	}
	
	

}
