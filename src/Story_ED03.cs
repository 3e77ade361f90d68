/*
 * Plays a second ending scene as a dialogue that moves forward one step per call. Start applies
 * the saved sound setting, plays clip 0, sets miko's opening pose and shows the opening narration.
 * Each speaknext call then adds 1 to val and applies that step's animations, camera move and text.
 * Steps 1 to 9 are spoken lines, step 10 fades and hides the name plate, steps 11 to 13 are
 * narration, step 14 shows the ending picture and step 15 starts END. The give-up, sound and share
 * handlers stand apart from val.
 */
using UnityEngine;
using System.Collections;

public class Story_ED03 : MonoBehaviour {
	/// <summary>
	/// Clips for audioSource, picked by index in BGMplay; each step replays index 0.
	/// </summary>
	public AudioClip[] BGM=new AudioClip[6];

	public AudioSource audioSource;
	public AudioClip[] BGM2=new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	public GameObject[] effect=new GameObject[16];

	public UILabel speaktext;
	public GameObject speak;
	public GameObject giveup;
	public GameObject dark;

	public GameObject miko;
	public GameObject dornemex;

	public GameObject runaru;
	public GameObject takuto;
	public GameObject lcium;

	public GameObject belbevik;
	public GameObject bucyo;
	public GameObject kasumi;
	public GameObject minami;
	public GameObject miwa;
	public GameObject homare;
	public GameObject kaicyo;

	public GameObject camera01;
	public GameObject camera02;
	public GameObject camera03;

	/// <summary>
	/// Step counter: it is 0 during the Start narration, and each accepted speaknext raises it
	/// before the checks run.
	/// </summary>
	public int val;
	public int val2;

	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject maincamera;
	public GameObject EDpic;

	public UILabel nametext;
	public GameObject nameflame;
	
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;

	public GameObject cicon;

	public GameObject fadein;
	public GameObject fadein2;

	public TweenAlpha ef2;

	// Use this for initialization
	public virtual void  Start (){
	// Values other than 0 and 1 fall through both checks and change nothing.
	if (StageSaveFlag.soundONOFF == 0) {
		BGMBOX.SetActive (true);
		audioSource2.mute = false;
		audioSource2.Play ();
		BGMicon_onoff.spriteName = "miniicon_sound";
	}
	
	if (StageSaveFlag.soundONOFF == 1) {
		audioSource2.mute = true;
		audioSource2.Stop ();
		BGMBOX.SetActive (false);
		BGMicon_onoff.spriteName = "miniicon_sound-";						
	}
	
			BGMplay (0);

				speak.SetActive (true);
				// Sets miko's pose before the first tap, since step 1 changes only the text and
				// the name plate.
				miko.animation.CrossFade ("chara_miko@down01",0.3f);			
				speaktext.text =  " 綺麗な夕焼けが広がっていた…\n"+
								" いつもの空気…いつもの街並み…\n"+
								" 元の世界に戻ってきた実感がある…\n"+
								" だが……" ;
	}
	
	public virtual void  speaknext (){
		//土台システム
		 if (Input.touchCount > 1) {
    		return;
		}
		
		// No step matches past 15, so later taps only raise val and replay clip 0.
		val = val + 1;
		
		// Logs the step plus one, for example 8 when step 7 runs.
		print (val + 1);

		BGMplay (0);

		if (val == 1)
				{
				nameflame.SetActive (true);
				nametext.text = "[ffff00]ミコ";
				speaktext.text = "「………………\n"+
								"　私……皆を助けられなかった…\n"+
								"　あそこから出たくて…逃げたくて…\n"+
								"　それで…でも…」";
		}
		
		if (val == 2)
		{
			belbevik.animation.CrossFade ("chara_taromaru@speak",0.3f);				
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「……ミコちゃん\n"+
								"　…………え…と……\n"+
								"　…………………」";		
		}
		
		if (val == 3)
		{
			belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
			miko.animation.CrossFade ("chara_miko@speak",0.3f);			
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「元の世界に戻れても…異変が去っても…\n"+
								"　この私が生み出してしまった後悔だけは\n"+
								"　絶対消えないのよ…たぶんずっと…」";		
		}
		if (val == 4)
		{
			belbevik.animation.CrossFade ("chara_taromaru@speak",0.3f);			
			miko.animation.CrossFade ("chara_miko@idel",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「…ミコちゃんだけじゃないよ\n"+
								"　僕もその責任を背負うから…\n"+
								"　お願い…あまり自分を追い詰めないで…\n"+
								"　お願いだよ…」";		
		}
		if (val == 5)
		{
			belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
			miko.animation.CrossFade ("chara_miko@think",0.3f);			
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「それに私…\n"+
								"　あの異変と向き合おうとしなかった\n"+
								"　あの異変…私が向き合わななきゃ\n"+
								"　いけないものだった気がするの…」";		
		}
		if (val == 6)
		{
			belbevik.animation.CrossFade ("chara_taromaru@speak",0.3f);			
			miko.animation.CrossFade ("chara_miko@idel",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「……ミコちゃん」";		
		}
		if (val == 7)
		{
			belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
			miko.animation.CrossFade ("chara_miko@think",0.3f);
			
			// A 60-second move of camera01 that keeps running through the remaining taps, which
			// start no other camera move.
			iTween.MoveTo(camera01,  new Vector3(0.0f, 2.626f, -1.35f),60f);

			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「ああ…\n"+
								"　もう一度やりなおすことができたら…\n"+
								"　後悔先に立たず…ね…」";		
		}
		if (val == 8)
		{
			belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
			miko.animation.CrossFade ("chara_miko@idel",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「……」";		
		}
		if (val == 9)
		{
			belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
			miko.animation.CrossFade ("chara_miko@think",0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「ごめん…タロマル…\n"+
								"　す…少しの間…\n"+
								"　一人にしてちょうだい…\n"+
								"　……ごめんね……」";		
		}
		if (val == 10)
		{
			nameflame.SetActive (false);
			
			// Plays the fadein tween, turns fadein on and clears the name plate before the
			// narration steps.
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			
			fadein.SetActive (true);
			speaktext.text = 
				"　…………\n"+
				"　………\n"+
				"　……";
		}
		if (val == 11)
		speaktext.text = 
			"　異変の世界に置いて行かれた人は\n"+
			"　結局日常には戻ってこなかった\n"+
			"　ミコちゃんも学校に来てはいるけれど\n"+
			"　どこか上の空で影がある感じに…";		
		if (val == 12)
		speaktext.text = 
			"　まるで転校してきた時のような\n"+
			"　何かを失って穴が開いてしまった\n"+
			"　そんな感じがする表情…\n"+
			"　とても僕には見ていられない…";						
		if (val == 13)
		speaktext.text = 
			"　異変は本当にミコちゃんを\n"+
			"　こんな風にしたかったのかな…？\n"+
			"　いずれにしろこんな結末僕は認めない…";						
		// Step 14 shows the ending picture and clear message; step 15 then leaves.
		if (val == 14)
		//EDBです
		{EDpic.SetActive (true);
			speaktext.text = "\n"+ 
				"[FFFF00]　ゲームクリア！\n"+
				"　ＥＤ-Ｂ-「失われたモノ」";							
		}

		// Only 15 starts the coroutine, so later taps cannot start it again.
		if (val == 15)
		StartCoroutine (END());
	}
		
	/// <summary>
	/// Hides the dialogue box, replays the fade, shows fadein2 and loads Stage_select after 3.5
	/// seconds.
	/// </summary>
	public virtual IEnumerator  END (){
			speak.SetActive (false);

			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein2.SetActive (true);
			
			yield return new WaitForSeconds (3.5f);	
			Application.LoadLevel("Stage_select");
	}
	
	/// <summary>
	/// GiveupOK leaves for Stage_select at once, and GiveupNG hides this confirmation again.
	/// </summary>
	public virtual void  GiveupSel (){
		BGMplay (0);
		giveup.SetActive (true);
	}
	public virtual void  GiveupOK (){
		BGMplay (0);
		Application.LoadLevel("Stage_select");
	}
	
	public virtual void  GiveupNG (){
		BGMplay (7);
		giveup.SetActive (false);
	}

	/// <summary>
	/// 0 becomes 1 (muted), and any other value becomes 0 (playing); the icon name follows the same
	/// minus-suffix rule as Start.
	/// </summary>
	public virtual void  SoundONOFF (){
	if (StageSaveFlag.soundONOFF == 0) {
		StageSaveFlag.soundONOFF = 1;					
						BGMONOFF.mute = true;
						BGMONOFF.Stop ();	
						BGMBASE.SetActive (false);
		
		BGMicon_onoff.spriteName = "miniicon_sound-";			
		
		print ("off");
	} else {
		
					BGMBASE.SetActive (true);		
		StageSaveFlag.soundONOFF = 0;		
						BGMONOFF.mute = false;
						BGMONOFF.Play ();		
		
		BGMicon_onoff.spriteName = "miniicon_sound";
						
		print ("on");
	}
	}		


	/// <summary>
	/// Only the message text is URL-escaped before it is added to the share address.
	/// </summary>
	public virtual void  TWT (){
		Application.OpenURL ("http://twitter.com/share?url=http://regebu.example/regebu_app.htm&text=" + WWW.EscapeURL ("ＥＤ-Ｂ-到達！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
	}	

	
	/// <summary>
	/// Restarts audioSource with the chosen clip; BGMno must index BGM.
	/// </summary>
	public virtual void  BGMplay ( int  BGMno  ){
	audioSource.clip = BGM [BGMno];
	audioSource.Play ();
	}
	
	public virtual void  BGM2play ( int  BGMno  ){
	audioSource2.clip = BGM2 [BGMno];
	audioSource2.Play ();
	}

	/// <summary>
	/// Sets both counters back to zero; val2 is not read in this class.
	/// </summary>
	public virtual void  Main (){
		val = 0;
		val2 = 0;
	}
}
