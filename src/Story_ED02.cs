/*
 * Plays one ending scene as a dialogue that moves forward one step per call. Start applies the
 * saved sound setting from StageSaveFlag.soundONOFF, plays clip 0 and shows the opening narration.
 * Each speaknext call then adds 1 to the shared counter val and applies that step's animations,
 * camera moves and text. Steps 1 to 15 are spoken lines with a name plate, step 16 starts the fade
 * and switches to narration, step 20 shows the ending picture and step 21 starts END, which loads
 * Stage_select. The give-up dialog, the sound toggle and the share button are separate entry
 * points and never read or change val.
 */
using UnityEngine;
using System.Collections;

public class Story_ED02 : MonoBehaviour {
	/// <summary>
	/// Clips for audioSource, picked by index in BGMplay; every dialogue step and most buttons
	/// replay index 0.
	/// </summary>
	public AudioClip[] BGM=new AudioClip[6];

	public AudioSource audioSource;
	/// <summary>
	/// Clips for the background source audioSource2: Start plays or stops it by the saved setting,
	/// and BGM2play swaps its clip by index.
	/// </summary>
	public AudioClip[] BGM2=new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	/// <summary>
	/// Source that SoundONOFF mutes and stops or resumes together with BGMBASE, while Start works
	/// on audioSource2 and BGMBOX instead.
	/// </summary>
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
	/// Dialogue step counter: it is 0 while the Start narration shows, and every speaknext raises
	/// it before the step tests, so the first tap runs step 1.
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

	/// <summary>
	/// TweenAlpha of fadein, fetched again with GetComponent each time before it is played.
	/// </summary>
	public TweenAlpha ef2;

	// Use this for initialization
	public virtual void  Start (){
	// Only the values 0 and 1 are handled; any other stored value leaves audioSource2, BGMBOX and
	// the icon as the scene set them.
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
	
			// Clip 0 is the same short sound each dialogue step plays.
			BGMplay (0);
			
				speak.SetActive (true);
				speaktext.text = " 異変から数日…\n"+
				" 無事異変を解決した彼女たちには\n"+
				" いつもの日常が戻ってきていた\n"+
				" 何事も無かったかのような学校生活が";
	}
	
	public virtual void  speaknext (){
		//土台システム
		 if (Input.touchCount > 1) {
    		return;
		}
		
		// Each check below compares the new value, and no step runs past 21, so later taps only
		// raise val and replay clip 0.
		val = val + 1;
		
		// Logs one more than the step just reached, for example 2 when step 1 runs.
		print (val + 1);

		BGMplay (0);

		if (val == 1)
				{
				miko.animation.CrossFade ("chara_miko@speak",0.3f);
				nameflame.SetActive (true);
				nametext.text = "[ffff00]ミコ";
				speaktext.text = "「あのショッピングモールの異変から\n　もう数日経ったのね…早いものね」";
		}
		
		if (val == 2)
		{
			miko.animation.CrossFade ("chara_miko@idel",0.3f);
			belbevik.animation.CrossFade ("chara_taromaru@speak",0.3f);				
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「そうだね…やっぱり普通が一番だよ\n　そりゃあ異変は異変で\n　ゲームみたいで面白かったけど\n　ちょっと怖いもんね」";		
		}
		if (val == 3)
		{
			belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
			miko.animation.CrossFade ("chara_miko@speak",0.3f);			
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「まぁね…\n　皆もとりあえずいつも通りって感じね\n　変な影響受けないタフな人ばっかね\n　ホント…」";		
		}
		if (val == 4)
		{
			belbevik.animation.CrossFade ("chara_taromaru@smile",0.3f);
			miko.animation.CrossFade ("chara_miko@idel",0.3f);			
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「でも皆いい人ばっかだよね\n　大事な仲間…友達だよ！\n　一緒に異変を乗り越えたから\n　尚更そう実感できるよ……ね！」";		
		}
		if (val == 5)
		{
			belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
			miko.animation.CrossFade ("chara_miko@tere",0.3f);			
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「タロマル…あんたはいちいち\n　言うことが恥ずかしいのよ！\n　そりゃ…まあ…否定はしないけど」";		
		}
		if (val == 6)
		{
			// Starts a 10-second glide of camera01 that keeps going over the next taps; steps 10
			// and 14 start new moves of the same camera.
			iTween.MoveTo(camera01,  new Vector3(1.4f, 1.15f, 0.58f),10f);
			
			belbevik.animation.CrossFade ("chara_taromaru@smile",0.3f);
			runaru.animation.CrossFade ("chara_runaru@speak",0.5f);
						
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "「ふふふ…\n　一時はどうなるかと思ったけれど\n　今回も無事戻ってこれてよかったね\n　部長」";		
		}
		if (val == 7)
		{
			runaru.animation.CrossFade ("chara_runaru@idel",0.3f);
			bucyo.animation.CrossFade ("chara_taromaru@sit5",0.3f);
						
			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "「せやなー\n　毎度毎度えらい目にあわされるんやけど\n　部活の一環みたいなもんやと思えば」";		
		}
		if (val == 8)
		{
			bucyo.animation.CrossFade ("chara_bucyo@sit",0.3f);
			runaru.animation.CrossFade ("chara_runaru@speak",0.3f);

			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "「ふふっ…なんですそれ\n　でも今回も楽しかったかな…\n　妹もまたミコちゃんや\n　タロウマル君に会いたがってたし」";
		}
		if (val == 9)
		{
			runaru.animation.CrossFade ("chara_runaru@idel",0.3f);
			bucyo.animation.CrossFade ("chara_taromaru@sit5",0.3f);

			nametext.text = "[ffff00]サギヤマ部長";
			speaktext.text = "「生徒会の連中も前に比べて\n　だいぶ丸くなったしなー\n　終わりよければ…ってやつやな」";
		}
		if (val == 10)
		{
			iTween.MoveTo(camera01,  new Vector3(3.5f, 0.76f, -0.43f),5f);
			
			homare.animation.CrossFade ("chara_homare@action01",0.5f);

			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "「盛り上がってる最中すまないが\n　その生徒会から呼び出しだ\n　部長のサギヤマ君…ご同行願おうか」";		
		}
		if (val == 11)
		{
			homare.animation.CrossFade ("chara_homare@idel",0.3f);
			miwa.animation.CrossFade ("chara_miwa@action01",0.3f);			

			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「あのぉ～…ミナミさん\n　こちらにお邪魔してないですかね\n　ふひ…またどこか行ってしまいまして」";		
		}
		if (val == 12)
		{
			homare.animation.CrossFade ("chara_homare@speak",0.3f);
			miwa.animation.CrossFade ("chara_miwa@idel",0.3f);			
			
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "「ああ…ちょうどいい\n　オカ研の部長のミワ君にも\n　話があるのだ一緒に来てもらおうか」";		
		}
		if (val == 13)
		{
			homare.animation.CrossFade ("chara_homare@idel",0.3f);
			miwa.animation.CrossFade ("chara_taromaru@action01",0.3f);			
			
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「ほ…ほひぃぃぃぃぃぃ！！」";		
		}
		if (val == 14)
		{
			iTween.MoveTo(camera01,  new Vector3(-0.32f,0.76f,-0.62f),3f);
			
			runaru.animation.CrossFade ("chara_runaru@action01",0.3f);
			bucyo.animation.CrossFade ("chara_taromaru@sit4",0.3f);
			belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);			
			miko.animation.CrossFade ("chara_miko@yareyare",0.5f);			

			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「……ほんっといつも通りね」";		
		}
		if (val == 15)
		{
			belbevik.animation.CrossFade ("chara_taromaru@smile",0.3f);			
			
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「……ははは」";		
		}
		if (val == 16)
		{
			nameflame.SetActive (false);
			
			// The tween is played and fadein turned on, and the name plate is hidden so the next
			// steps read as narration.
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			
			fadein.SetActive (true);
			speaktext.text = 
				"　…………\n"+
				"　………\n"+
				"　……";
		}
		if (val == 17)
		speaktext.text = 
			"　異変という大きな困難を経て\n"+
			"　さらに深まる仲間との絆…\n"+
			"　そしてさらに広がる仲間の輪…";		
		if (val == 18)
		speaktext.text = 
			"　明らかにミコ達にまとわりつき\n"+
			"　危うい目にあわせてはくるものの\n"+
			"　得るものも大きい…異変には\n"+
			"　何かしらの意志があるのだろうか…";						
		if (val == 19)
		speaktext.text = 
			"　…とそんなことを彼女らは\n"+
			"　ふと考えたりもしたりするのだが\n"+
			"　それは考えても答えが出せない…\n"+
			"　それより今が楽しい…これが大事なのだ";						
		// Shows the ending picture and clear message; the next tap leaves the scene.
		if (val == 20)
		//EDAです
		{EDpic.SetActive (true);
			speaktext.text = "\n"+ 
				"[FFFF00]　ゲームクリア！\n"+
				"　ＥＤ-Ａ-「大切な日常」";							
		}

		// Only the exact value 21 starts the coroutine, so END is started once however many taps
		// follow.
		if (val == 21)
		StartCoroutine (END());
	}
		
	/// <summary>
	/// Hides the dialogue box, replays the fadein tween, shows fadein2, then waits 3.5 seconds
	/// before loading Stage_select without resetting val.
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
	/// Opens the give-up confirmation; GiveupOK then leaves for Stage_select at once, and GiveupNG
	/// closes the confirmation again.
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
	/// Flips the stored setting: 0 becomes 1 (muted), and any other value becomes 0 (playing). The
	/// icon name with a trailing minus marks the muted state, as in Start.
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
	/// Opens a Twitter share page in the browser; only the message text is URL-escaped, as the page
	/// address is part of the fixed prefix.
	/// </summary>
	public virtual void  TWT (){
		Application.OpenURL ("http://twitter.com/share?url=http://regebu.example/regebu_app.htm&text=" + WWW.EscapeURL ("ＥＤ-Ａ-到達！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
	}	

	
	/// <summary>
	/// Assigning the clip and calling Play restarts audioSource from the start, so quick repeated
	/// calls cut the previous sound; BGMno must be a valid index into BGM.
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
	/// Sets both counters back to zero; val2 is written here and never read in this class.
	/// </summary>
	public virtual void  Main (){
		val = 0;
		val2 = 0;
	}
}
