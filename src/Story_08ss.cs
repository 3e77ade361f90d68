/*
 * Drives a tap-to-advance story scene. Start applies the saved sound setting, plays clip 0 and
 * shows the opening narration. Each speaknext call then raises the step counter val and sets the
 * speaker label, dialogue text, character crossfades, effect objects and camera tweens for that
 * step. audioSource plays single clips from BGM and is restarted on every tap, while audioSource2
 * carries background tracks from BGM2. StageSaveFlag.soundONOFF is shared state, with 0 meaning
 * sound on and 1 meaning off; Start reads it and SoundONOFF flips it. Passing the last line, or
 * confirming give-up, loads Stage_select.
 */
using UnityEngine;

[System.Serializable]



public class Story_08ss : MonoBehaviour {
	
	//BGMボックス
	public AudioClip[] BGM;
	/// <summary>
	/// Channel for single clips chosen by BGMplay; each call swaps its clip and restarts it, so a
	/// new clip cuts off the one before.
	/// </summary>
	public AudioSource audioSource;
	public AudioClip[] BGM2;
	/// <summary>
	/// Background channel fed by BGM2play; Start mutes and stops it when the saved setting is off,
	/// and tracks played on it stay silent while it is muted.
	/// </summary>
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	/// <summary>
	/// Source that SoundONOFF mutes, stops or restarts, together with showing or hiding BGMBASE.
	/// </summary>
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	//表示するオブジェクト
	public GameObject[] effect;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject giveup;
	public GameObject dark;
	/// <summary>
	/// Characters animated through their legacy Animation components; some steps cross-fade clips
	/// with other name prefixes on these objects (chara_miko@down01 on belbevik), so each object
	/// must hold every clip named for it.
	/// </summary>
	public GameObject miko;public GameObject dornemex;public GameObject runaru;public GameObject takuto;public GameObject lcium;public GameObject belbevik;
	public GameObject bucyo;public GameObject kasumi;
	public GameObject camera01;public GameObject camera02;
	/// <summary>
	/// Dialogue step counter; values 1 to 23 select a line and 24 leaves the scene.
	/// </summary>
	public int val;
	/// <summary>
	/// Separate counter raised by speaknext2, which no branch reads.
	/// </summary>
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
	
	public Story_08ss() {
		// Default array sizes; arrays serialized on the component replace these when Unity loads
		// it.
		this.BGM = new AudioClip[6];
		this.BGM2 = new AudioClip[3];
		this.effect = new GameObject[16];
	}

	// Use this for initialization
	//初期化
	public virtual void Start () {
		
		// Value 0 is sound-on: show the music object, unmute and start the background channel with
		// whatever clip it holds, and set the on icon.
		if (StageSaveFlag.soundONOFF==0)
		{
			this.BGMBOX.SetActive(true);
			this.audioSource2.mute=false ;
			this.audioSource2.Play();
			this.BGMicon_onoff.spriteName="miniicon_sound";
		}
		
		
		// Value 1 is sound-off; any other value matches neither branch and leaves these objects as
		// placed in the scene.
		if (StageSaveFlag.soundONOFF==1)
		{
			this.audioSource2.mute=true  ;
			this.audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			this.BGMicon_onoff.spriteName="miniicon_sound-";
		}
		
	// Plays clip 0 and opens the dialogue box with the narration shown before the first tap.
	this.BGMplay (0);
	this.speak.SetActive (true);
	this.speaktext.text=" 商業フロアから立体駐車場へと出た\n その開けた空間でミコとタロウマル\n そして彼女らについてきた者たちが\n 一堂に会することとなった…";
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
		// val rises before any branch is checked, so the first tap after Start shows step 1; the
		// logged number is one ahead of val.
		print (this.val+1);
		// Restarts clip 0 on every accepted tap, cutting off whatever audioSource was playing.
		this.BGMplay (0);
		
		//セリフに対応した絵を変えたりする処理
		if (this.val==1){//1
			// The name frame turns on here and stays on until a narration step (16, 19 or 23)
			// hides it.
			this.nameflame.SetActive (true);
			this.belbevik.animation.CrossFade("chara_belbevik@byebye",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「ミコちゃん！！\n　やっぱりこの建物にいたんだね\n　無事そうでよかったよー！！」";
			effect[0].SetActive(true);
		}
		if (this.val==2)//2
		{
			this.miko.animation.CrossFade("chara_miko@action01",0.3f);
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「タ…タロマル！？\n　あんたが何でこんな所にいるのよ？\n　ちょっと説明してよね」";
			effect[0].SetActive(false);
			effect[1].SetActive(true);
		}
		if (this.val==3)//3
		{
			this.belbevik.animation.CrossFade("chara_taromaru@speak",0.3f);
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「あ！そうだよね…\n　僕も今日ここに来てたんだよ\n　そしたら覚えのある異変が起きて…\n　もしかしたらミコちゃんが…って」";
			effect[1].SetActive(false);
		}
		if (this.val==4)//4
		{
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.miko.animation.CrossFade("chara_miko@action01",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「なるほど…\n　そっちでも異変起こってたのね\n　でもその言い方だと私が原因というか\n　異変の発生源みたいじゃない！」";
		}
		if (this.val==5)//5
		{
			this.belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「ご…ごめん…つい\n　でもいつもミコちゃんが謎の力を\n　与えられて解決してくれてるから…\n　何故か今回僕も最初から使えるけど」";
			this.effect[2].SetActive(true);
		}
		if (this.val==6)//6
		{
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.miko.animation.CrossFade("chara_miko@think",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「まぁいいわよ\n　ひとまずアンタがアンタで安心したわ\n　…で後ろの人たちはどうしたの？\n　まぁ知ってる顔の方が多いけど」";
			this.effect[2].SetActive(false);
		}
		if (this.val==7)//7
		{
			// iTween moves the main camera toward this point over five seconds while taps keep
			// advancing the text independently.
			iTween.MoveTo(this.maincamera,new Vector3 (2.44f,0.73f,-3.49f),5);
			this.belbevik.animation.CrossFade("chara_taromaru@speak",0.3f);
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「ああ…うん皆途中で困ってたんだ\n　ある意味いつも通りというか…\n　一緒になってここまで来たんだ」";
		}
		if (this.val==8)//8
		{
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.miko.animation.CrossFade("chara_miko@speak",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「ふぅん…こっちと同じ感じか\n　それにしても相変わらず\n　なにかしら繋がってる人だけが\n　異変に巻き込まれてるみたいね」";
		}
		if (this.val==9)//9
		{
			this.belbevik.animation.CrossFade("chara_taromaru@speak",0.3f);
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「でもほらあの小さい女の子\n　ルシウムちゃんって言うんだけど\n　あの子は僕たちと何の関係も…」";
		}
		if (this.val==10)//10
		{
			this.lcium.animation.CrossFade("chara_minami@smile",0.3f);
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.nametext.text="[ffff00]ルシウムさま";
			this.speaktext.text="「ああっ！お姉さま！\n　ようやく会えましたわー！」";
			this.effect[3].SetActive(true);
		}
		if (this.val==11)//11
		{
			// One-second move; step 12 then sends the camera to a third point over three seconds.
			iTween.MoveTo(this.maincamera,new Vector3 (-1.54f,0.73f,-5.53f),1);
			this.runaru.animation.CrossFade("chara_taromaru@action01",0.3f);
			this.nametext.text="[ffff00]ルナール先輩";
			this.speaktext.text="「ルシウムか！？\n　君まで異変に巻き込まれるなんて！」";
			this.effect[3].SetActive(false);
			this.effect[4].SetActive(true);
		}
		if (this.val==12)//12
		{
			iTween.MoveTo(this.maincamera,new Vector3 (0.54f,0.73f, -3.87f),3);
			this.belbevik.animation.CrossFade("chara_miko@down01",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「関係…あったっぽいね…\n　なんだか巻き込まれる人が\n　前より増えてきてる気がするよ…」";
			this.effect[4].SetActive(false);
		}
		if (this.val==13)//13
		{
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.miko.animation.CrossFade("chara_miko@think",0.3f);
			this.lcium.animation.CrossFade("chara_lcium@idel",0.3f);
			this.runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「異変の力が強くなってるのかしら？\n　まあこれは考えても無駄かもね\n　問題はここからどうするかよね…」";
		}
		if (this.val==14)//14
		{
			this.belbevik.animation.CrossFade("chara_bucyo@think",0.3f);
			this.runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「そうだね…\n　脱出…ってこんな場所からどうやって\n　…ん？」";
			this.effect[5].SetActive(true);
		}
		// Step 15 shows no text of its own: it stops the background channel, starts BGM2[0] and
		// sets val to 16, so the block below also runs in this call. A tap at step 14 therefore
		// lands on the step-16 narration, and the next tap goes to 17.
		if (this.val==15)//15
		{
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.audioSource2.Stop();
			this.BGM2play (0);
			this.val=16;
		}
		if (this.val==16)//16
		{
			this.nameflame.SetActive (false);
			this.speaktext.text="\n　二人の会話を遮るかのように\n　その音は無機質な広間に響き渡った";
		}
		if (this.val==17)//17
		{
			// Replaces the clip 0 started above with clip 8, so this step is heard with that clip
			// instead.
			this.BGMplay (8);
			this.nameflame.SetActive (true);
			this.effect[5].SetActive(false);
			this.belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
			this.miko.animation.CrossFade("chara_taromaru@action01",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「うっ…！\n　また何か向こう側からの連絡かしら…」";
		}
		// Same jump as step 15: switches the background channel to BGM2[1] and sets val to 19 so
		// that message shows in this same call; BGM2play calls Play itself after setting the clip.
		if (this.val==18)//18
		{
			this.audioSource2.Play();
			this.BGM2play (1);
			this.val=19;
		}
		if (this.val==19)//19
		{
			this.nameflame.SetActive (false);
			// The [ffff00] prefix is an NGUI colour tag, so with the name frame hidden the message
			// itself is tinted.
			this.speaktext.text="[ffff00]お疲れ様です皆さん\nここが折り返し地点となります\n今より再び来た階を降ってもらいます";
		}
		if (this.val==20)
			{this.speaktext.text="[ffff00]ですが次からは新たなチーム構成で\n２チーム同時に謎を解いてもらいます\n無事出口まで到達し脱出して\n今回の異変をクリアしてみて下さい";
			}
		if (this.val==21)//21
		{
			this.nameflame.SetActive (true);
			this.belbevik.animation.CrossFade("chara_miko@down01",0.3f);
			this.miko.animation.CrossFade("chara_miko@idel",0.3f);
			this.nametext.text="[ffff00]タロウマル";
			this.speaktext.text="「ははは…やっぱりまだ\n　終わりってわけではなさそうだね\n　地味に謎レベル上がりそうだし…」";
			effect[6].SetActive(true);
		}
		if (this.val==22)//22
		{
			this.belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			this.miko.animation.CrossFade("chara_miko@action01",0.3f);
			this.nametext.text="[ffff00]ミコ";
			this.speaktext.text="「まあでも\n　もう半分くらいよ！\n　頑張るわよタロマル！」";
			effect[6].SetActive(false);
		}
		if (this.val==23)//23
		{
			// Switches the active camera before starting a 25-second tween on camera02, so the
			// closing narration plays over a slow camera move.
			this.camera01.SetActive(false);this.camera02.SetActive(true);
			this.nameflame.SetActive(false);
			
			iTween.MoveTo(this.camera02,new Vector3 (-4.57f,6.53f,-8.86f) ,25);
			this.speaktext.text="\n　大所帯となった迷い人たち一行\n　今再び通ってきたダンジョンへと潜る…";
		}
		// The tap after the final narration leaves for stage selection; val is not reset because
		// the scene is unloaded.
		if (this.val==24){Application.LoadLevel ("Stage_select");}
		
	}
	

		public virtual void speaknext2() {
		
		//誤操作防止
		if (Input.touchCount>1){return;}
		
	
				
		// Counts taps in val2 and plays clip 0, but nothing branches on val2, so the screen does
		// not change.
		this.val2=this.val2+1;
		print (this.val2+1);
		this.BGMplay (0);
		
		
	}
	
	
	
	//ギブアップボタンを押したときの処理
		public virtual void GiveupSel()
		{
			// Plays clip 0, the same feedback as a dialogue tap, then shows the confirmation
			// panel.
			this.BGMplay (0);
			this.giveup.SetActive (true);
		}
	
	
	//ギブアップボタンで「はい」を押したときの処理
		public virtual void GiveupOK()
		{
			this.BGMplay (0);
			// Leaves at once; the dialogue position in val is not stored anywhere.
			Application.LoadLevel ("Stage_select");
		}
	
		//ギブアップボタンで「いいえ」を押したときの処理
		public virtual void GiveupNG()
		{
			// Cancel plays clip 7 rather than clip 0, then hides the confirmation panel.
			this.BGMplay (7);
			this.giveup.SetActive (false);
		}
	
	
		//音オン、オフボタン押したときの処理　アイコンを変化させていい感じにするイメージ
		public virtual void SoundONOFF()
		{
			// Any value other than 0 is treated as off and switched to on, so either branch leaves
			// the flag at 0 or 1, the two values Start handles.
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
			// Opens a share page in the browser, with the status text URL-escaped so the spaces
			// and Japanese characters survive in the query string.
			Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text="+WWW.EscapeURL ("８面シナリオ中 コスプレ系脱出ゲーム「れげぶ！-結-」"));
			
		}
		
		
	//最初に実行するメインメソッド
		public virtual void Main () {
		// Zeroes both counters so the next speaknext call selects step 1 again.
		this.val = 0;
		this.val2 = 0;
		
	}

		
		
		//BGM再生用メソッド
	public virtual void BGMplay(int BGMno){
		// BGMno must be a valid index into BGM; setting the clip before Play makes each call start
		// the new clip from its beginning.
		this.audioSource.clip = this.BGM[BGMno];
		this.audioSource.Play ();
	}

		
		public virtual void BGM2play(int BGMno){
		// Same pattern for the background channel: the index selects from BGM2 and playback
		// restarts from the start of that track.
		this.audioSource2.clip = this.BGM2[BGMno];
		this.audioSource2.Play ();
	}
}
