/*
 * Plays a third ending scene built around the single character object nagara. Start applies the
 * saved sound setting, plays clip 0 and shows the opening narration. Each speaknext call adds 1 to
 * val and runs that step. Step 6 switches from camera01 to camera02, step 8 switches back, and
 * step 9 starts a slow camera01 move. Step 10 fades, steps 11 to 13 are narration, step 14 shows
 * the ending picture and step 15 starts END, which waits 2.5 seconds before loading Stage_select.
 */
using UnityEngine;
using System.Collections;

public class Story_ED04 : MonoBehaviour {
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

	/// <summary>
	/// The only character object; its animation is given clips whose names carry several different
	/// prefixes.
	/// </summary>
	public GameObject nagara;

	public GameObject camera01;
	public GameObject camera02;
	public GameObject camera03;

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
				speaktext.text = " 夢でも見ていたのだろうか…\n"+
				" 部室は寄り道した時のままで\n"+
				" 何事も無かったかのような\n"+
				" 静寂だけがそこにはあった…";
	}
	
	public virtual void  speaknext (){
		//土台システム
		 if (Input.touchCount > 1) {
    		return;
		}
		
		// Steps stop at 15, so taps after END only raise val and replay clip 0.
		val = val + 1;
		
		print (val + 1);

		BGMplay (0);

		if (val == 1)
				{
				nameflame.SetActive (true);
				nametext.text = "[ffff00]ナガラ先生";
				speaktext.text = "「………………\n"+
								"　うーん…俺疲れてんのかァ？\n"+
								"　なんだったんだろうな…」";
		}
		
		if (val == 2)
		{
			nagara.animation.CrossFade ("chara_bucyo@think",0.3f);				
			nametext.text = "[ffff00]ナガラ先生";
			speaktext.text = "「ふーーーー\n"+
								"　煙草が吸いたい…」";		
		}
		
		if (val == 3)
		{
			nagara.animation.CrossFade ("chara_takuto@speak",0.3f);
						
			nametext.text = "[ffff00]ナガラ先生";
			speaktext.text = "「にしても…\n"+
								"　ちょっと楽しかったかもな」";		
		}
		if (val == 4)
		{
			nagara.animation.CrossFade ("chara_bucyo@think",0.3f);			
			nametext.text = "[ffff00]ナガラ先生";
			speaktext.text = "「名前貸してるだけじゃなくて\n"+
								"　もうすこし俺もこのレトロゲーム部に\n"+
								"　顔だしてみっかな…\n"+
								"　……たまには」";		
		}
		if (val == 5)
		{
			nagara.animation.CrossFade ("chara_takuto@speak",0.3f);			
			nametext.text = "[ffff00]ナガラ先生";
			speaktext.text = "「ん？\n"+
								"　こりゃ部員名簿か？\n"+
								"　鷺山伸市…柳ケ瀬ルナール\n"+
								"　不破巫子……不破？」";		
		}
		if (val == 6)
		{
			// Turns camera02 on and camera01 off, so the 30-second move below is seen through
			// camera02 until step 8 switches back.
			camera01.SetActive (false);
			camera02.SetActive (true);
			
			iTween.MoveTo(camera02,  new Vector3(0.886f, 1.327f, 4.76f),30f);

			nametext.text = "[ffff00]ナガラ先生";
			speaktext.text = "「ああ…そうか\n"+
								"　そうだったのか\n"+
								"　……あいつの娘\n"+
								"　この学校に来てたのか」";		
		}
		if (val == 7)
		{
			nametext.text = "[ffff00]ナガラ先生";
			speaktext.text = "「そういやあのゲーム機\n"+
								"　見覚えがあるわ…っていうか\n"+
								"　俺だわ…青色に塗装したの…\n"+
								"　ああ…懐かしいな…」";		
		}
		if (val == 8)
		{
			// Brings camera01 back and turns camera02 off while its move may still be running.
			camera01.SetActive (true);
			camera02.SetActive (false);
			
			nagara.animation.CrossFade ("chara_nagara@idel",0.3f);						
			nametext.text = "[ffff00]ナガラ先生";
			speaktext.text = "「……」";		
		}
		if (val == 9)
		{
			// A 60-second move of camera01 that carries on through the narration and ending steps.
			iTween.MoveTo(camera01,  new Vector3(0.0f, 2.626f, -1.35f),60f);

			nametext.text = "[ffff00]ナガラ先生";
			speaktext.text = "「ま…\n"+
								"　もう少し部活に顔は出すか…\n"+
								"　俺もゲーム…やっぱ好きだしな」";		
		}
		if (val == 10)
		{
			nameflame.SetActive (false);
			
			// Plays the fade tween and turns fadein on, and hides the name plate so the following
			// steps read as narration.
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
			"　僅かながらも突然異変の断片に\n"+
			"　触れることになったナガラ…\n"+
			"　しかしそれをきっかけに\n"+
			"　懐かしい記憶と友を思い出した";		
		if (val == 12)
		speaktext.text = 
			"　いや…もしかするとその友が\n"+
			"　ナガラに何かを伝えたかったのかも\n"+
			"　知れない…とそう思えてしまう";						
		if (val == 13)
		speaktext.text = 
			"　まさかな…と思いこの出来事を\n"+
			"　白昼夢だと結論付けるナガラ\n"+
			"　しかし彼はこの日を境に部活に\n"+
			"　たまに顔を出すようになったのだった";						
		if (val == 14)
		{EDpic.SetActive (true);
		speaktext.text = "\n"+ 
				"[FFFF00]　ゲームクリア！\n"+
				"　ＥＤ-Ｎ-「よみがえる記憶」";							
		}

		// Only the exact value 15 starts END, so it runs once.
		if (val == 15)
		StartCoroutine (END());
	}
		
	/// <summary>
	/// Same exit as the other endings but with a 2.5-second wait before Stage_select loads.
	/// </summary>
	public virtual IEnumerator  END (){
			speak.SetActive (false);
			
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein2.SetActive (true);
			
			yield return new WaitForSeconds (2.5f);	
			Application.LoadLevel("Stage_select");
	}
	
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
	/// 0 becomes 1 (muted), and any other value becomes 0 (playing), with the icon changed to
	/// match.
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


	public virtual void  TWT (){
		Application.OpenURL ("http://twitter.com/share?url=http://regebu.example/regebu_app.htm&text=" + WWW.EscapeURL ("ＥＤ-Ｎ-到達！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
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
