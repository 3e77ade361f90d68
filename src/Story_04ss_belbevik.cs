/*
 * Runs a scripted dialogue scene. Start applies the saved sound setting from
 * StageSaveFlag.soundONOFF, plays clip 0 and shows the opening narration. Each call to speaknext
 * moves the counter val one step forward, and Update reads val every frame to set the speaker
 * name, the text, the character animations and the effect objects for that step. Step 20 loads
 * Stage_select. Around the dialogue there is a give-up dialog, a sound toggle that writes the
 * shared static flag, and a share button.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Story_04ss_belbevik : MonoBehaviour
{
	/// <summary>
	/// Clips for audioSource, picked by index in BGMplay. Six slots are allocated by default.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips for audioSource2, picked through BGM2play. Start plays or stops audioSource2 according
	/// to the saved sound flag.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	/// <summary>
	/// Sixteen effect slots. The dialogue steps switch single entries on for one line and off again
	/// on a later step.
	/// </summary>
	public GameObject[] effect = new GameObject[16];
	public UILabel speaktext;
	public GameObject speak;
	public GameObject giveup;
	public GameObject dark;
	public GameObject lcium;
	public GameObject belbevik;
	public GameObject bucyo;
	public GameObject camera01;
	public GameObject camera02;
	/// <summary>
	/// Current dialogue step. 0 is the intro narration set in Start, and speaknext increments it.
	/// Update maps 1 to 19 to lines and 20 to leaving the scene.
	/// </summary>
	public int val;
	public int val2;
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
	public GameObject cicon;
	public GameObject fadein;
	public TweenAlpha ef2;
	/// <summary>
	/// A soundONOFF of 0 means sound on and 1 means off. Any other value leaves audioSource2 and
	/// BGMBOX untouched, but BGMplay(0) and the intro text still run.
	/// </summary>
	public virtual void  Start()
	{
		if (StageSaveFlag.soundONOFF == 0)
		{
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		if (StageSaveFlag.soundONOFF == 1)
		{
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = " インテリアショップから通路に出た二人\n 彼らの前に現れたのは学校の部室で\n 馴染みの顔…部活の部長その人だった";
	}
	
	/// <summary>
	/// The state of the current step is reapplied every frame, not once per change, so text and
	/// CrossFade calls repeat while val holds. Each step sets only what differs from the previous
	/// one, so earlier settings such as animations and the name frame carry over. The steps depend
	/// on being reached in order.
	/// </summary>
	public virtual void  Update()
	{
		if (val == 1)
		{
			// The name frame turns on at the first spoken line and stays visible until step 19
			// hides it.
			nameflame.SetActive(true);
			bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "「タロウマル君やんか！\n　君もここ来とったんかー…奇遇やなー」";
		}
		if (val == 2)
		{
			belbevik.animation.CrossFade("chara_taromaru@action01", 0.3f);
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「ぶ…部長さんじゃないですか！\n　奇遇というか不運というか…\n　部長も異変に巻き込まれてたんですね」";
			// effect[0] is shown for this line only. Step 3 clears it and shows effect[1], which
			// is reused at step 9 and cleared at step 10.
			effect[0].SetActive(true);
		}
		if (val == 3)
		{
			bucyo.animation.CrossFade("chara_bucyo@think", 0.3f);
			belbevik.animation.CrossFade("chara_taromaru@idel", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "「異変…そうか…なるほど\n　これ異変やったんやな…\n　様子が変やなとは思てたんやけど」";
			effect[0].SetActive(false);
			effect[1].SetActive(true);
		}
		if (val == 4)
		{
			bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "「でも今回はなんやおかしいな…\n　いつもやったらミコちゃんが\n　おるはずやのに…というか誰やねん？\n　その後ろのちんまい子は」";
			effect[1].SetActive(false);
		}
		if (val == 5)
		{
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			lcium.animation.CrossFade("chara_miko@action01", 0.3f);
			nametext.text = "[ffff00]ルシウムさま";
			speaktext.text = "「ち…ちんまい…？\n　うー…このおじさん言葉使いが\n　なってませんわ！」";
			effect[2].SetActive(true);
		}
		if (val == 6)
		{
			bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "「誰がおじさんやねん！\n　タロウマル君…ミコちゃんおるのに\n　こんな子に手出したらあかんで？」";
			effect[2].SetActive(false);
			effect[3].SetActive(true);
		}
		if (val == 7)
		{
			belbevik.animation.CrossFade("chara_minami@panic", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「ぼ…僕とミコちゃんはそ…そんな…\n　うわーん！意外にこの組み合わせ\n　めんどくさいよぉ～！」";
			effect[3].SetActive(false);
		}
		if (val == 8)
		{
			belbevik.animation.CrossFade("chara_taromaru@speak", 0.3f);
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			lcium.animation.CrossFade("chara_lcium@idel", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「とにかく二人とも落ち着いて…ね\n　現状とか色々説明してみるから」";
		}
		if (val == 9)
		{
			bucyo.animation.CrossFade("chara_miko@down01", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "「あ…すまん…\n　ついつい流れにワル乗りしてもうたわ\n　説明たのむわー」";
			effect[1].SetActive(true);
		}
		if (val == 10)
		{
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			belbevik.animation.CrossFade("chara_taromaru@smile", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「まずこの子はルシウムちゃん\n　さっき会ったばかりの１Ｆで見つけた\n　迷子だよ…悪い子じゃないよ」";
			effect[1].SetActive(false);
		}
		if (val == 11)
		{
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			lcium.animation.CrossFade("chara_lcium@speak", 0.3f);
			nametext.text = "[ffff00]ルシウムさま";
			speaktext.text = "「よ…よろしくお願いしますわ」";
		}
		if (val == 12)
		{
			lcium.animation.CrossFade("chara_lcium@idel", 0.3f);
			belbevik.animation.CrossFade("chara_taromaru@smile", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「で…こっちの大きな人が\n　サギヤマ部長さんだよ\n　僕の学校の部活の部長さん\n　知り合いだから安心してね」";
		}
		if (val == 13)
		{
			bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "「さっきはごめんなー\n　よろしくたのむわルシウムちゃん」";
		}
		if (val == 14)
		{
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			belbevik.animation.CrossFade("chara_bucyo@think", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「で今は異変の真っ最中…\n　いつもはミコちゃんが狙われてるのに\n　今日はいないんだよね…でも今回が\n　特別ってことは無いと思う…だから…」";
		}
		if (val == 15)
		{
			belbevik.animation.CrossFade("chara_taromaru@idel", 0.3f);
			bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "「なるほど！\n　この建物のどっかにミコちゃんが\n　おる可能性があるわけやな！」";
		}
		if (val == 16)
		{
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			belbevik.animation.CrossFade("chara_taromaru@speak", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「うん…\n　前回強く影響を受けたからか\n　僕もコスプレできるみたいだから\n　ミコちゃんを探してるんだ！」";
		}
		if (val == 17)
		{
			belbevik.animation.CrossFade("chara_taromaru@idel", 0.3f);
			bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "「よっしゃ！わかったで！\n　んじゃ一緒に頑張って謎とこかー！」";
		}
		if (val == 18)
		{
			bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
			lcium.animation.CrossFade("chara_lcium@speak", 0.3f);
			nametext.text = "[ffff00]ルシウムさま";
			speaktext.text = "「私にはまだよく分からないですけど\n　とりあえずお兄さんについていく\n　しかなさそうですわね…」";
		}
		if (val == 19)
		{
			// The closing narration hides the speaker frame so that no name appears above it.
			nameflame.SetActive(false);
			speaktext.text = "　顔なじみを仲間に加えて\n　一行は探し人を求めて更に\n　謎を解くべく次へ向かうのだった";
		}
		if (val == 20)
		{
			// At step 20 the level load is requested on every frame until the scene changes. A val
			// above 20 matches no step.
			Application.LoadLevel("Stage_select");
		}
	}
	
	/// <summary>
	/// Does nothing while two or more touches are active. Otherwise it advances one step, logs one
	/// past the new value (val 3 logs 4) and restarts clip 0.
	/// </summary>
	public virtual void  speaknext()
	{
		if (Input.touchCount > 1)
		{
			return ;
		}
		val++;
		print(val + 1);
		BGMplay(0);
	}
	
	public virtual void  speaknext2()
	{
		if (Input.touchCount > 1)
		{
			return ;
		}
		// Advances val2 the same way, but Update reads only val.
		val2++;
		print(val2 + 1);
		BGMplay(0);
	}
	
	public virtual void  GiveupSel()
	{
		BGMplay(0);
		giveup.SetActive(true);
	}
	
	public virtual void  GiveupOK()
	{
		BGMplay(0);
		Application.LoadLevel("Stage_select");
	}
	
	public virtual void  GiveupNG()
	{
		BGMplay(7);
		giveup.SetActive(false);
	}
	
	/// <summary>
	/// Flips the static flag, so a later scene's Start sees the choice. A value of 0 becomes 1,
	/// which mutes and stops BGMONOFF and hides BGMBASE. Any other value takes the sound-on branch
	/// and stores 0.
	/// </summary>
	public virtual void  SoundONOFF()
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
	/// Joins the share address with the URL-escaped scene message through the Boo runtime addition,
	/// which is string concatenation here, and opens the result with Application.OpenURL.
	/// </summary>
	public virtual void  TWT()
	{
		Application.OpenURL(RuntimeServices.op_Addition("http://twitter.com/share?url=http://regebu-game.example/regebu_app.htm&text=", WWW.EscapeURL("４面シナリオ中 コスプレ系脱出ゲーム「れげぶ！-結-」")));
	}
	
	/// <summary>
	/// BGMno must be a valid index into BGM. Setting the clip and calling Play restarts playback
	/// from the start, even when the clip is the same.
	/// </summary>
	public virtual void  BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void  BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	/// <summary>
	/// Puts both step counters back to zero, which is the intro state.
	/// </summary>
	public virtual void  Main()
	{
		val = 0;
		val2 = 0;
	}
	
	/// <summary>
	/// Gives the arrays their default sizes. Unity serialization replaces them with the inspector
	/// data after construction.
	/// </summary>
	public Story_04ss_belbevik()
	{
		BGM = new AudioClip[6];
		BGM2 = new AudioClip[3];
		effect = new GameObject[16];
	}
}
