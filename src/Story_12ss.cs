/*
 * Runs a tap-driven story scene. Each speaknext call raises the step counter val and, for steps 1
 * to 15, sets the speaker label, dialogue line, character crossfades and camera tweens; step 16
 * loads Stage_select. Start first applies the shared StageSaveFlag.soundONOFF value, which
 * SoundONOFF toggles between 0 (on) and 1 (off), then plays clip 0 and shows the opening
 * narration. BGMplay and BGM2play feed two separate AudioSources: one for clips replayed on every
 * tap, one for background tracks. Give-up buttons open a confirmation panel that either returns to
 * stage selection or closes.
 */
using UnityEngine;

[System.Serializable]



public class Story_12ss : MonoBehaviour {
	
	//BGMボックス
	public AudioClip[] BGM;
	public AudioSource audioSource;
	public AudioClip[] BGM2;
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	//表示するオブジェクト
	public GameObject[] effect;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject giveup;
	public GameObject dark;
	public GameObject miko;public GameObject dornemex;public GameObject runaru;public GameObject takuto;public GameObject lcium;public GameObject belbevik;
	/// <summary>
	/// Characters animated by clip name through their legacy Animation components; each clip passed
	/// to CrossFade must exist on the object it is played on.
	/// </summary>
	public GameObject bucyo;public GameObject kasumi;public GameObject minami;public GameObject miwa;public GameObject homare;public GameObject kaicyo;
	/// <summary>
	/// Cameras swapped with SetActive: camera02 takes over at step 7 and camera03 at step 15, and
	/// the previous one is switched off in the same step.
	/// </summary>
	public GameObject camera01;public GameObject camera02;public GameObject camera03;
	/// <summary>
	/// Step counter for speaknext; 1 to 15 show lines and 16 ends the scene.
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
	public GameObject flame01; public GameObject flame02; public GameObject flame03; public GameObject flame04; public GameObject cicon; 
	public GameObject fadein;
	public TweenAlpha ef2;
	
	public Story_12ss() {
		// Default sizes, replaced by any arrays serialized on the component when Unity loads it.
		this.BGM = new AudioClip[6];
		this.BGM2 = new AudioClip[3];
		this.effect = new GameObject[16];
	}

	// Use this for initialization
	//初期化
	public virtual void Start () {
		
		// Sound-on branch: shows the music object, unmutes and starts audioSource2 with its
		// current clip, and sets the on icon.
		if (StageSaveFlag.soundONOFF==0)
		{
			this.BGMBOX.SetActive(true);
			this.audioSource2.mute=false ;
			this.audioSource2.Play();
			this.BGMicon_onoff.spriteName="miniicon_sound";
		}
		
		
		// Sound-off branch; values other than 0 and 1 skip both branches.
		if (StageSaveFlag.soundONOFF==1)
		{
			this.audioSource2.mute=true  ;
			this.audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			this.BGMicon_onoff.spriteName="miniicon_sound-";
		}
		
	// Plays clip 0 and shows the narration before step 1; the name frame stays as placed in the
	// scene until step 1 turns it on.
	this.BGMplay (0);
	this.speak.SetActive (true);
	this.speaktext.text=" ミコとタロウマル達は\n 建物から出る道ではなく奥へと進んだ…\n そこでようやくはぐれていた\n ミナミと合流することに成功したのだった";
	}
	
	// Update is called once per frame
	//繰り返し処理
	public virtual void Update () {
	
	}
	
	
	//テキストが進むときの処理
	public virtual void speaknext(){
		
		//誤操作防止
		if (Input.touchCount>1){return;}
		
		//=と表示するセリフが入れ替わるところ　→ -なら＋してそのセリフも表示させる
				
		this.val=this.val+1;
		// val is raised before any check, so one tap moves exactly one step; the logged number is
		// val plus one.
		print (this.val+1);
		// Clip 0 restarts on every accepted tap and cuts off whatever audioSource was playing.
		this.BGMplay (0);
		
		//セリフに対応した絵を変えたりする処理
		if (this.val==1){//1
			this.nameflame.SetActive (true);
			this.miko.animation.CrossFade("chara_miko@action01",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「ミナミ！！\n　あんたこんな所にいたのね！\n　見たところ大丈夫そうね…よかったわ」";
			// effect[0] stays on for one tap; step 2 hides it and shows effect[1], which step 3
			// hides.
			effect[0].SetActive(true);
		}
		if (this.val==2)//2
		{
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.minami.animation.CrossFade("chara_minami@smile",0.3f);
			this.nametext.text="[ffff00]ミナミちゃん";
			this.speaktext.text="「ああっ！ミコっちじゃないすか！\n　よかったよかった！\n　いやぁ面目ないっすー」";
			effect[0].SetActive(false);
			effect[1].SetActive(true);
		}
		if (this.val==3)//3
		{
			this.belbevik.animation.CrossFade("chara_taromaru@speak",0.3f);
			this.minami.animation.CrossFade("chara_minami@idel",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「ミナミちゃんもミナミちゃんで\n　脱出しようと頑張ってたみたいだね\n　えっと…それで今はどんな感じ？」";
			effect[1].SetActive(false);
		}
		if (this.val==4)//4
		{
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.minami.animation.CrossFade("chara_minami@speak",0.3f);
			this.nametext.text="[ffff00]ミナミちゃん";
			this.speaktext.text="「タロちゃんもいたっすかー\n　謎を解きつつ進んできた感じっす\n　…で今この秘密の階段を発見したんす」";
		}
		if (this.val==5)//5
		{
			this.minami.animation.CrossFade("chara_minami@idel",0.3f);
			this.miko.animation.CrossFade("chara_miko@think",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「ふぅん…\n　探してた人にも皆会えたみたいだし\n　他のフロアも色々見てきたし…\n　いよいよここが最後…かしらね」";
		}
		if (this.val==6)//6
		{
			this.belbevik.animation.CrossFade("chara_taromaru@smile",0.3f);
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「……それにしても」";
		}
		if (this.val==7)//7
		{
			// Turns camera02 on before camera01 off, then tweens camera02 over 60 seconds; the
			// move continues across later taps until step 15 deactivates camera02.
			this.camera02.SetActive(true);this.camera01.SetActive(false);
			iTween.MoveTo(this.camera02,new Vector3 (-0.94f,4.57f,-4.4f) ,60);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「すごい人数…\n　随分な大所帯になっちゃったね…」";
		}
		if (this.val==8)//8
		{
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.miko.animation.CrossFade("chara_miko@down01",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「初めて異変が起こった時に比べて\n　随分増えちゃったわね…\n　はぁ…なんでこんなことに…」";
		}
		if (this.val==9)//9
		{
			this.minami.animation.CrossFade("chara_minami@speak",0.3f);
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text="[ffff00]ミナミちゃん";
			this.speaktext.text="「異変が起こるごとに\n　巻き込まれていく人数が\n　増えていくという事象は\n　何かと関係性があるんすかね…」";
		}
		if (this.val==10)//10
		{
			this.minami.animation.CrossFade("chara_minami@idel",0.3f);
			this.belbevik.animation.CrossFade("chara_taromaru@speak",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「うーん…その異変てのが\n　だんだん強くなってるんじゃないかな？\n　よくはわからないんだけど…」";
		}
		if (this.val==11)//11
		{
			// Tweens maincamera over one second; step 12 sends it to another point over three
			// seconds.
			iTween.MoveTo(this.maincamera,new Vector3 (-1.54f,0.73f,-5.53f),1);
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.miko.animation.CrossFade("chara_miko@action01",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「なんだっていいわよ！\n　この奥に入れば異変は解決…！\n　また日常に変えれるはずよ…」";
		}
		if (this.val==12)//12
		{
			iTween.MoveTo(this.maincamera,new Vector3 (0.54f,0.73f, -3.87f),3);
			this.belbevik.animation.CrossFade("chara_taromaru@speak",0.3f);
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「そうだね\n　考えても答えはでないだろうし\n　次に出される謎を解くことに\n　頭を使ったほうがよさそうだね」";
		}
		if (this.val==13)//13
		{
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.minami.animation.CrossFade("chara_minami@speak",0.3f);
			this.nametext.text="[ffff00]ミナミちゃん";
			this.speaktext.text="「そっすね！了解っす！\n　さあミコっち…\n　一緒に階段を下りるっすよ」";
		}
		if (this.val==14)//14
		{
			this.miko.animation.CrossFade("chara_miko@speak",0.3f);
			this.minami.animation.CrossFade("chara_minami@idel",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「わかったわ…\n　これだけ多くの人たちがいてくれれば\n　安心するというか心強いわ…\n　さぁ…行くわよ…！」";
		}
		if (this.val==15)//15
		{
			// Hands over to camera03, hides the name frame for the closing narration and tweens
			// camera03 for 30 seconds.
			this.camera02.SetActive(false);this.camera03.SetActive(true);
			this.nameflame.SetActive(false);
			iTween.MoveTo(this.camera03,new Vector3 (2.05f,4.26f, -3.57f),30);
			this.speaktext.text="\n　各々の探し人に会えた面々は\n　いよいよ最後の間に足を踏み入れる…";
		}
		// The tap after that narration loads stage selection and ends the sequence.
		if (this.val==16){Application.LoadLevel ("Stage_select");}
		
	}
	

		public virtual void speaknext2() {
		
		//誤操作防止
		if (Input.touchCount>1){return;}
		
	
				
		// val2 is counted and clip 0 played, but nothing branches on val2.
		this.val2=this.val2+1;
		print (this.val2+1);
		this.BGMplay (0);
		
		
	}
	
	
	
	//ギブアップボタンを押したときの処理
		public virtual void GiveupSel()
		{
			// Plays clip 0 and opens the give-up confirmation panel; this method does not stop
			// dialogue taps.
			this.BGMplay (0);
			this.giveup.SetActive (true);
		}
	
	
	//ギブアップボタンで「はい」を押したときの処理
		public virtual void GiveupOK()
		{
			this.BGMplay (0);
			// Confirming leaves for stage selection without storing val.
			Application.LoadLevel ("Stage_select");
		}
	
		//ギブアップボタンで「いいえ」を押したときの処理
		public virtual void GiveupNG()
		{
			// Declining plays clip 7 and hides the panel; val is unchanged, so the dialogue
			// resumes where it stopped.
			this.BGMplay (7);
			this.giveup.SetActive (false);
		}
	
	
		//音オン、オフボタン押したときの処理　アイコンを変化させていい感じにするイメージ
		public virtual void SoundONOFF()
		{
			// Flips the shared flag: 0 becomes 1 and BGMONOFF is muted, stopped and hidden with
			// BGMBASE; any other value becomes 0 and restarts it.
			if (StageSaveFlag.soundONOFF==0)
			{
				StageSaveFlag.soundONOFF=1;
				this.BGMONOFF.mute=true ;
				this.BGMONOFF.Stop();
				this.BGMBASE.SetActive(false);
				this.BGMicon_onoff.spriteName="miniicon_sound-";
				print ("off");
			}
			else
			{
				this.BGMBASE.SetActive(true);
				StageSaveFlag.soundONOFF=0;
				this.BGMONOFF.mute=false ;
				this.BGMONOFF.Play();
				this.BGMicon_onoff.spriteName="miniicon_sound";
				print ("on");
			}
		}
		
		
		//twitter投稿ボタン
		public virtual void TWT()
		{
			Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text="+WWW.EscapeURL ("１２面シナリオ中 コスプレ系脱出ゲーム「れげぶ！-結-」"));
			
		}
		
		
	//最初に実行するメインメソッド
		public virtual void Main () {
		// Zeroes both counters so the next speaknext call selects step 1.
		this.val = 0;
		this.val2 = 0;
		
	}

		
		
		//BGM再生用メソッド
	public virtual void BGMplay(int BGMno){
		// BGMno indexes BGM directly; setting the clip and then calling Play restarts playback
		// from the start of that clip.
		this.audioSource.clip = this.BGM[BGMno];
		this.audioSource.Play ();
	}

		
		public virtual void BGM2play(int BGMno){
		// Picks a background track from BGM2 and restarts audioSource2 with it; if Start muted
		// that source, the track plays silently.
		this.audioSource2.clip = this.BGM2[BGMno];
		this.audioSource2.Play ();
	}
}
