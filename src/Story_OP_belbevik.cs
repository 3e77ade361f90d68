/*
 * Plays a shopping-mall opening scene as a dialogue driven by two counters, val and val2. Start
 * applies the saved sound setting, marks this opening as seen and shows the first narration.
 * speaknext and speaknext2 each add one to their counter, and Update turns the current values into
 * text, animation, camera and sound on every frame. Steps that must fire once move their own
 * counter on, and val2 reaching 11 loads the stage select scene. COMEON is a separate timed
 * reaction sequence.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

[System.Serializable]
public class Story_OP_belbevik : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];	// 効果音格納用 配列
	public AudioSource audioSource;				// AudioSource
	public AudioClip[] BGM2 = new AudioClip[3];	// 効果音格納用 配列
	public AudioSource audioSource2;				// AudioSource
	
	public GameObject BGMBOX;//BGM音量ボックス
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;//BGM音量ボックス
	public GameObject BGMBASE;//BGM本体
	
	public GameObject[] effect = new GameObject[16];
	
	public UILabel speaktext;
	
	public GameObject speak;
	public GameObject giveup;
	
	public GameObject dark;
	public GameObject miko;
	public GameObject dornemex;
	public GameObject minami;
	
	public GameObject belbevik;
	public GameObject shutter;
	
	public GameObject camera01;
	public GameObject camera02;
	
	public int val = 0;
	public int val2 = 0;
	
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	
	public GameObject itempic;
	public GameObject charapic;
	public GameObject maincamera;
	
	public UILabel nametext;
	public GameObject nameflame;
	
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	
	public GameObject cicon;//ドキドキアイコン
	public GameObject fadein;
	public TweenAlpha ef2;          // 組み込み

	public virtual void Start()
	{
		// Only 0 and 1 are handled; any other stored value leaves the ambient source and volume
		// box as they are.
		if(StageSaveFlag.soundONOFF==0)
		{
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		if(StageSaveFlag.soundONOFF==1)
		{
			audioSource2.mute = true;
			audioSource2.Stop();
		    BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		BGMplay(0);
		speak.SetActive(true);
		
		// Records that this opening was reached, in the shared static flags that Title clears on a
		// fresh start.
		StageSaveFlag.stage01taro=1;
			speaktext.text=" とある休日とあるショッピングモール\n その中のとあるホビーショップ…\n いわゆる玩具屋で買い物中の少年\n このお話はここから始まる";
	}

	public virtual void Update()
	{
		if(val==1)
			{	
				nameflame.SetActive(true);
				belbevik.animation.CrossFade("chara_taromaru@smile",0.3f);
				nametext.text="[ffff00]タロウマル";
				speaktext.text="「えへへ…ゲームもいいけど\n　こうやってプラモデルとか見るのも\n　楽しいなぁ…何か買おうかな？」";
				effect[0].SetActive(true);
				
			}
		if(val==2)
			{	
				belbevik.animation.CrossFade("chara_bucyo@think",0.3f);
				nametext.text="[ffff00]タロウマル";
				speaktext.text="「でも今月はもうあまりお金\n　使えないんだよなぁ…う～ん」";
				effect[0].SetActive(false);
			}
		if(val==3)
			{	
				belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
				effect[2].SetActive(true);
				nametext.text="[ffff00]タロウマル";
				speaktext.text="「…にしても一人でぶらぶらするのも\n　なんだか手持ち無沙汰だなぁ…」";
			}
		if(val==4)
			{
				audioSource2.Stop();
				BGM2play(0);
				effect[2].SetActive(false);
				nameflame.SetActive(false);
				speaktext.text="\n　…とタロウマルがぼんやりしていると\n　急に明らかな空気の変化を感じた";
				flame01.SetActive(true);
				flame02.SetActive(false);
				// Moving to 5 stops the ambient clip from restarting each frame; no block handles
				// val above 4, so further speaknext calls change nothing here.
				val=5;
			}
		if(val2==1)
			{	
				nametext.text="[ffff00]タロウマル";
				speaktext.text="「あっ…もしかして…\n　これってまさか…！？」";
				effect[4].SetActive(false);
				effect[5].SetActive(false);
			}
		if(val2==2)
			{
				nameflame.SetActive(false);
				speaktext.text="\n　静まり返る空間に突如\n　機械音声のアナウンスが響いた";
			
				// Re-issued on every frame while val2 is 2; the last argument is the tween time in
				// seconds.
				iTween.MoveTo(camera02,new Vector3(0.342f,3.41f,-4.374f),50);
			}
		if(val2==3)
			{	
				audioSource2.Play();
				BGM2play(1);
				// Because the checks run in order, the val2==4 block runs in this same frame, so
				// the announcement appears with the new clip.
				val2=4;
			}
		if(val2==4)
			{
				speaktext.text="[ffff00]おきのどくですが\nあなたたちは呪われてしまいました\n無事に帰るためには順に出される条件を\nクリアして謎を解く必要があります";
			}
		if(val2==5)
			{	
				speaktext.text="[ffff00]謎解きの途中で手に入れた衣装は\nあなた達に脱出の為の力を与えてくれます\nこの先の空間に囚われた仲間を\n無事解放し脱出できることを期待します";
			}
		if(val2==6)
			{
				nameflame.SetActive(true);
				belbevik.animation.CrossFade("chara_bucyo@think",0.3f);
				nametext.text="[ffff00]タロウマル";
				speaktext.text="「やっぱり…これは異変…？\n　ってことはまた変な空間に\n　閉じ込められちゃったんだ…」";
			}
		if(val2==7)
			{
				camera02.SetActive(false);
				camera01.SetActive(true);
				nametext.text="[ffff00]タロウマル";
				speaktext.text="「でも僕が一人の時に来るなんて…\n　いや…本当に狙いは僕なのかな？\n　それにあなたたち…って」";
			}
		if(val2==8)
			{	
				belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
				nametext.text="[ffff00]タロウマル";
				speaktext.text="「うっ！もしかしてミコちゃんが\n　今この建物の中にいるんじゃ…！？」";
			}
		if(val2==9)
			{	
				belbevik.animation.CrossFade("chara_miko@action01",0.3f);
				nametext.text="[ffff00]タロウマル";
				speaktext.text="「だとすればじっとしてちゃ駄目だ…\n　もちろんちょっと怖いけど\n　ミコちゃんを助けにいかなきゃ…！」";
			}
		if(val2==10)
			{
				nameflame.SetActive(false);
				speaktext.text="\n　かくして少年は仲間と合流すべく\n　行動を開始したのであった…";
			}
		if(val2==11)
		{
			// From 0, ten speaknext2 calls reach 11, since step 3 skips itself to 4.
			Application.LoadLevel ("Stage_select");
		}
	}
	
	

//=================2段階目===============
	virtual public IEnumerator COMEON()
	{
		// Runs only when started as a coroutine; a direct call just builds the iterator and
		// executes none of this. The cut to camera02 and BGM[5] happen at once, and the reaction
		// line follows 0.4 seconds later.
		audioSource2.Stop();
		flame03.SetActive(true);
		flame01.SetActive(false);
		cicon.SetActive(false);
		BGMplay(5);
		
		dark.SetActive(true);
		camera01.SetActive(false);
		camera02.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		nameflame.SetActive(true);
		belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
		nametext.text="[ffff00]タロウマル";
		speaktext.text="「えっ…なっ…何…！？」";
		cicon.SetActive(true);
		flame03.SetActive(false);
		flame04.SetActive(true);
	}

	public virtual void speaknext()
	{
		// Calls made while two or more touches are on screen are ignored, so a multi-touch gesture
		// cannot advance the dialogue.
		if(Input.touchCount>1)return;

		val+=1;												// 加算
		print(val+1);										// 出力

		BGMplay(0);
		
		
	}
	public virtual void speaknext2()
	{
		if(Input.touchCount>1)return;

		val2+=1;												// 加算
		print(val2+1);										// 出力

		BGMplay(0);
		
	}

	public virtual void GiveupSel()
	{
		BGMplay(0);
		giveup.SetActive(true);
	}

	public virtual void GiveupOK()
	{
		BGMplay(0);
		Application.LoadLevel ("Stage_select");
	}

	public virtual void GiveupNG()
	{
		BGMplay(7);
		giveup.SetActive(false);
	}

	public virtual void SoundONOFF()
	{
		// Flips the saved setting: 0 becomes 1 and mutes, stops and hides the music; any other
		// value becomes 0 and restores it.
		if(StageSaveFlag.soundONOFF==0)
		{
			StageSaveFlag.soundONOFF=1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			print("off");
		}
		else
		{		
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF=0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print("on");
		}
	}
	
	public virtual void TWT()
	{	
		
		Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text="+WWW.EscapeURL("ゲーム開始！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
	}

	/// <summary>
	/// BGMno must be a valid index into BGM, or the array access throws.
	/// </summary>
	public virtual void BGMplay(int BGMno)	// 効果音を再生
	{
		audioSource.clip = BGM[BGMno];				// 再生するAudioClipを指定
		audioSource.Play();						// 再生
	}

	public virtual void BGM2play(int BGMno)	// 環境音を再生
	{
		audioSource2.clip = BGM2[BGMno];				// 再生するAudioClipを指定
		audioSource2.Play();						// 再生
	}
	
	public virtual void Main()
	{
		val = 0;
		val2 = 0;
	}
}
