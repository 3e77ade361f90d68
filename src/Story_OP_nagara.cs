/*
 * Plays a club-room opening in which one character hears a voice, as a dialogue driven by the
 * counter val. Start applies the saved sound setting, marks this opening as seen and shows the
 * first narration. Each speaknext call advances val, and Update re-applies that step's text,
 * animation and camera on every frame. Steps 5 and 9 start an ambient clip and jump past
 * themselves, and val reaching 13 loads the stage select scene.
 */
using UnityEngine;


[System.Serializable]
public class Story_OP_nagara : MonoBehaviour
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
	
	public GameObject nagara;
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
		if(StageSaveFlag.soundONOFF==0)
		{
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		// Values other than 0 and 1 fall through both branches and leave the ambient source
		// untouched.
		if(StageSaveFlag.soundONOFF==1)
		{
			audioSource2.mute = true;
			audioSource2.Stop();
		    BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		speak.SetActive(true);
		
		// Marks this route's opening as reached in the shared save flags.
		StageSaveFlag.stage01nagara=1;
			speaktext.text=" 一方その頃…ところ変わって\n ミコ達の学校…ミコ達の部室…\n レトロゲーム部部室…そこには\n 学生ではない一人の大人が佇んでいた";
	}

	public virtual void Update()
	{
		if(val==1)
			{	
				nameflame.SetActive(true);
				nagara.animation.CrossFade("chara_takuto@speak",0.3f);
				nametext.text="[ffff00]ナガラ先生";
				speaktext.text="「面倒な休日出勤…一休みがてら\n　久々に顧問担当の部室に\n　来てみたが…はっ！\n　あまり綺麗とは言えないねぇ」";
				
			}
		if(val==2)
			{	
				nagara.animation.CrossFade("chara_bucyo@think",0.3f);
				nametext.text="[ffff00]ナガラ先生";
				speaktext.text="「ま…俺の若い頃も似たようなモンか\n　あの頃は楽しかったなァ…」";
			}
		if(val==3)
			{	
				camera01.SetActive(false);
				camera02.SetActive(true);
				// Repeated on each frame while val is 3, re-issuing a three-second tween of
				// camera02 toward this position.
				iTween.MoveTo(camera02,new Vector3(1.16f,0.92f,1.65f),3);
				nagara.animation.CrossFade("chara_nagara@idel",0.3f);
				nametext.text="[ffff00]ナガラ先生";
				speaktext.text="「………」";
			}
		if(val==4)
			{
				nagara.animation.CrossFade("chara_nagara@idel",0.3f);
				nametext.text="[ffff00]ナガラ先生";
				speaktext.text="「おっ！\n　ゲーム機があるじゃあないか！\n　流石はレトロゲーム部だな！\n　俺たちも昔よくやってたなァ…」";
			}
		if(val==5)
			{	
				BGM2play(0);
				// Jumping to 6 keeps the clip from restarting every frame; since the checks run in
				// order, the val==6 line shows in this same frame and step 5 never appears on its
				// own.
				val=6;
			}
		if(val==6)
			{	
				nagara.animation.CrossFade("chara_nagara@idel",0.3f);
				nametext.text="[ffff00]ナガラ先生";
				speaktext.text="「………\n　なんだ…？なにか聞こえる？」";
			}
		if(val==7)
			{	
				nameflame.SetActive(false);
				speaktext.text="　[ffff00]…ザザザ……お前を試したい…\n　離れた場所からでは謎かけくらいしか\n　できないが…応えてもらいたい…\n　この部の顧問でもあるお前に……";
				effect[1].SetActive(false);
			}
						if(val==8)
			{	
				nameflame.SetActive(true);
				nagara.animation.CrossFade("chara_nagara@idel",0.3f);
				nametext.text="[ffff00]ナガラ先生";
				speaktext.text="「………」";
			}
						if(val==9)
			{	
				BGM2play(1);
				// Same pattern as step 5: BGM2[1] starts once and the val==10 block applies at
				// once.
				val=10;
			}
						if(val==10)
			{	
				effect[0].SetActive(true);
				camera01.SetActive(true);
				camera02.SetActive(false);
				nagara.animation.CrossFade("chara_taromaru@action01",0.3f);
				nametext.text="[ffff00]ナガラ先生";
				speaktext.text="「こえーよ！！\n　いったいなんだってンだ…？\n　知らん知らん…仕事に戻るぞ…」";
			}
			if(val==11)
			{	
				effect[0].SetActive(false);
				nameflame.SetActive(false);
				nagara.animation.CrossFade("chara_bucyo@think",0.3f);
				speaktext.text="\n　異変の断片のようなものに言葉を\n　投げかけられたレトロゲーム部顧問";
			}
						if(val==12)
			{	
				nameflame.SetActive(false);
				speaktext.text="\n　すっかり大人である彼は果たして\n　まともにコレに取り合うのだろうか…";
			}
		if(val==13)
		{	
				// From 0, eleven speaknext calls reach 13, since steps 5 and 9 each skip one
				// value.
				Application.LoadLevel ("Stage_select");
		}
	}

	public virtual void speaknext()
	{
		// Ignores the call while two or more touches are on screen.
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
		// Toggles the saved flag; 0 becomes 1 with the music muted, and any non-zero value becomes
		// 0 with it restored.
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
		
		// Opens the share page in the browser, with the message escaped for use in the query
		// string.
		Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text="+WWW.EscapeURL("Ｎルート解放！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
	}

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
