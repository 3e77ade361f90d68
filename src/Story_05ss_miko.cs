/*
 * Runs another scripted dialogue scene with the same structure. Start applies
 * StageSaveFlag.soundONOFF to audioSource2 and BGMBOX, plays clip 0 and shows the opening
 * narration. speaknext raises val, and Update turns each value into a speaker name, a line,
 * animation cross-fades, effect toggles and, at two steps, a camera move. Step 15 returns to
 * Stage_select. The give-up dialog, the sound toggle and the share button work as separate UI
 * handlers.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Story_05ss_miko : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	/// <summary>
	/// Sixteen effect slots, each switched on for one step and off on the next.
	/// </summary>
	public GameObject[] effect = new GameObject[16];
	public UILabel speaktext;
	public GameObject speak;
	public GameObject giveup;
	public GameObject miko;
	public GameObject dornemex;
	public GameObject minami;
	public GameObject runaru;
	public GameObject takuto;
	public GameObject shutter;
	public GameObject camera01;
	public GameObject camera02;
	/// <summary>
	/// Dialogue step. 1 to 14 are lines and 15 leaves the scene.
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
	/// Sound setting 0 plays audioSource2 and 1 stops it. Any other value skips both blocks, and
	/// the intro runs either way.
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
		speaktext.text = " ２回目のエレベーターを降りると\n 案の定３階に着いていた\n …彼女たちの前には馴染みの無い男が\n 壁に背を預けて立っていた";
	}
	
	/// <summary>
	/// Reapplies the current step on every frame. Names, lines and animations set by an earlier
	/// step persist until a later step overrides them.
	/// </summary>
	public virtual void  Update()
	{
		if (val == 1)
		{
			nameflame.SetActive(true);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「え…えっと…\n　アンタは誰？\n　ここで何をしてるのよ？」";
			// effect[0] through effect[4] each appear on one step and are cleared on the next one
			// that names them. effect[3] spans steps 9 and 10.
			effect[0].SetActive(true);
		}
		if (val == 2)
		{
			takuto.animation.CrossFade("chara_takuto@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]？？？";
			speaktext.text = "「いきなり何だ？\n　お前こそ誰だよ…\n　人にモノを聞くときはまずは\n　自分から名乗ったらどうだ？」";
			effect[0].SetActive(false);
		}
		if (val == 3)
		{
			effect[1].SetActive(true);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「うっ…正論だけど\n　なんかムカつくわね…\n　私は不破ミコ…高校１年よ\n　今は異変からの脱出の真っ最中よ！」";
		}
		if (val == 4)
		{
			effect[1].SetActive(false);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			dornemex.animation.CrossFade("chara_miko@down01", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "「おいおいミコ…\n　最後の何をしてるかは\n　たぶん説明不足だぜ…」";
			effect[2].SetActive(true);
		}
		if (val == 5)
		{
			takuto.animation.CrossFade("chara_takuto@speak", 0.3f);
			dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
			nametext.text = "[ffff00]？？？";
			speaktext.text = "「わけわかんねぇな…\n　まあいいか俺は八代タクト\n　高校２年だからお前より先輩だな\n　今は正直何もしてない…」";
			effect[2].SetActive(false);
		}
		if (val == 6)
		{
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「何もしてない…ってなんなのよ\n　うーん…\n　面識がない人と一緒に行動するのも…\n　でも放っておくのも気が引けるわねぇ」";
		}
		if (val == 7)
		{
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			takuto.animation.CrossFade("chara_takuto@speak", 0.3f);
			nametext.text = "[ffff00]タクト";
			speaktext.text = "「おい…別に俺は一人でいいんだが\n　てかむしろ女に気を使ってもらう\n　必要もないんだが…」";
		}
		if (val == 8)
		{
			// MoveTo is issued on every frame while val stays at 8. It pans the main camera to the
			// speaker over one second.
			iTween.MoveTo(maincamera, new Vector3(1.15f, 0.93f, - 3.8f), 1f);
			runaru.animation.CrossFade("chara_runaru@speak", 0.3f);
			takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "「その人はタクトくんだよ\n　私たちと同じ学校の…\n　それも同じレトロゲーム部の男子だから\n　無関係ってワケでもないよ」";
		}
		if (val == 9)
		{
			effect[3].SetActive(true);
			// Step 9 pans the camera to a second position over three seconds. No later step moves
			// it again.
			iTween.MoveTo(maincamera, new Vector3(- 0.957f, 0.932f, - 4.037f), 3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「そうなんですか？ルナール先輩\n　でもこの人今まで部室で\n　見かけたことないけど」";
		}
		if (val == 10)
		{
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			takuto.animation.CrossFade("chara_takuto@speak", 0.3f);
			nametext.text = "[ffff00]タクトくん";
			speaktext.text = "「元…だからな…\n　今はもう部活動をしてねぇ…\n　しかしルナールさんも一緒だったのか…\n　だったら俺も手伝う」";
			effect[3].SetActive(false);
		}
		if (val == 11)
		{
			dornemex.animation.CrossFade("chara_neo@smile", 0.3f);
			takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "「おっ…どうしたんだ？\n　まさか兄さんルナール姐さんのこと…」";
			effect[4].SetActive(true);
		}
		if (val == 12)
		{
			dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
			takuto.animation.CrossFade("chara_takuto@speak", 0.3f);
			nametext.text = "[ffff00]タクトくん";
			speaktext.text = "「下衆の勘繰りだな\n　部活動の時には世話になったしな\n　ただ借りを返すだけだ…」";
			effect[4].SetActive(false);
		}
		if (val == 13)
		{
			miko.animation.CrossFade("chara_miko@yareyare", 0.3f);
			takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「あー…もう…はいはい\n　さっさと進みましょーよ」";
		}
		if (val == 14)
		{
			// Hides the name frame for the closing narration. The leading line break pushes the
			// text down one line.
			nameflame.SetActive(false);
			speaktext.text = "\n　こうして一行に男手が加わった…\n　共に脱出する為に行動を再開する";
		}
		if (val == 15)
		{
			// At step 15 the load is requested on every frame until Stage_select replaces the
			// scene.
			Application.LoadLevel("Stage_select");
		}
	}
	
	/// <summary>
	/// Returns without change while more than one touch is active. Otherwise it advances val, logs
	/// val plus one and replays clip 0.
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
	/// Stores the new setting in the static flag for later scenes. Only 0 switches the sound off;
	/// any other value switches it on and resets the flag to 0.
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
	
	public virtual void  TWT()
	{
		Application.OpenURL(RuntimeServices.op_Addition("http://twitter.com/share?url=http://regebu-game.example/regebu_app.htm&text=", WWW.EscapeURL("５面シナリオ中 コスプレ系脱出ゲーム「れげぶ！-結-」")));
	}
	
	/// <summary>
	/// BGMno has to be within the bounds of BGM, or the array access throws.
	/// </summary>
	public virtual void  BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Same as BGMplay but for audioSource2 and BGM2, which has three default slots.
	/// </summary>
	public virtual void  BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	public virtual void  Main()
	{
		val = 0;
		val2 = 0;
	}
	
	/// <summary>
	/// Allocates default array sizes, which inspector data replaces when Unity deserializes the
	/// component.
	/// </summary>
	public Story_05ss_miko()
	{
		BGM = new AudioClip[6];
		BGM2 = new AudioClip[3];
		effect = new GameObject[16];
	}
}
