/*
 * Runs a tap-driven story scene. Start applies the saved sound setting from
 * StageSaveFlag.soundONOFF, plays a clip and shows the opening narration. Each speaknext call then
 * advances the shared counter val, and a chain of if blocks sets the speaker label, dialogue text,
 * character animations and cameras for that step. Two steps switch the audioSource2 clip and jump
 * val ahead, and the last step loads Stage_select. Separate button handlers show or close a
 * give-up panel, toggle sound and open a share page.
 */
using UnityEngine;

[System.Serializable]
public class Story_14ss : MonoBehaviour {

	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;


	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;

	public GameObject[ ] effect= new GameObject[16];
	//オーディオセットここまで

	public  UILabel speaktext;
	public  GameObject speak;
	public  GameObject giveup;
	public  GameObject dark;
	public  GameObject miko;
	public  GameObject dornemex;
	public  GameObject runaru;
	public  GameObject takuto;
	public  GameObject lcium;
	public  GameObject belbevik;
	public  GameObject bucyo;
	public  GameObject kasumi;
	public  GameObject minami;
	public  GameObject miwa;
	public  GameObject homare;
	public  GameObject kaicyo;
	//お面アニメーションカメラ位置
	public GameObject camera01;
	public GameObject camera02;
	public GameObject camera03;
	
	/// <summary>
	/// Dialogue step counter: it is 0 while Start's narration shows, speaknext raises and reads it,
	/// and Main resets it. Steps 9 and 14 only change the audioSource2 clip and jump ahead, so 15
	/// is never shown.
	/// </summary>
	public  int val;
	/// <summary>
	/// Only speaknext2 raises this and Main resets it; no dialogue step reads it.
	/// </summary>
	public  int val2;

	//アイテムの絵
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject maincamera;
	public UILabel nametext;
	
	public  GameObject nameflame;
	public  GameObject flame01;
	public  GameObject flame02;
	public  GameObject flame03;
	public  GameObject flame04;
	public  GameObject cicon;
	public TweenAlpha ef2;
	public GameObject fadein;
	
	public void Start () {
		
		
		// Only the values 0 and 1 are handled; any other stored value leaves audioSource2, BGMBOX
		// and the icon as set in the scene.
		if(StageSaveFlag.soundONOFF == 0){
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		
		if (StageSaveFlag.soundONOFF == 1) {
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		
		// Plays BGM element 0 on audioSource, the same call each tap makes, while audioSource2
		// keeps its own clip.
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text =" 視界…いや思考がもどってくる"//15
			+"\n 先の部屋はまるで無かったかのように"//16
			+"\n ミコの体は上のフロアに戻り"//17
			+"\n そこに一人倒れていた…";//18
		
		
	}
	/// <summary>
	/// Does nothing each frame; the scene moves forward only when speaknext is called.
	/// </summary>
	public void Update () {

		return;
	}
	
	public void speaknext () {

		// Ignores the call while more than one finger touches the screen, so a multi-touch press
		// does not advance the story.
		if (Input.touchCount > 1) {
			return;
		}
		
		// Incrementing before the checks makes the first call show step 1; print logs the value
		// plus one.
		val++;
		print(val+1);
		BGMplay(0);
		
		//0～3　ミコちゃん会話
		if(val == 1){
			nameflame.SetActive(true);
			// camera02 glides toward this position over 20 seconds, but step 4 deactivates it, so
			// the move is visible only until then.
			iTween.MoveTo(camera02 ,new Vector3 (-3.16f, 4.61f, -6.21f),20f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「……"
						+"\n　……………」";//0
		}
		if(val == 2){
			speaktext.text ="「……うう"
						+"\n　……………こ…ここは？」";
		}
		if(val == 3){
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text ="「ああっ！ミコっち！"
						+"\n　気が付いたっすか！！"
						+"\n　大丈夫っすか！？」";
		}
		if (val == 4) {
			miko.animation.CrossFade("chara_miko@down01", 1.0f);
			minami.animation.CrossFade("chara_minami@panic", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「ううーん…"
						+"\n　ミ…ミナミ？"
						+"\n　いったい何がどうなったの？」";
			
			camera02.SetActive(false);
			camera01.SetActive(true);
			minami.SetActive(true);
		}
		
		
		if (val == 5) {//ミコ
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text ="「えーっと…それがっすねぇ…"
						+"\n　あたしも気が付いたらここにいたんす"
						+"\n　何が起こったんすかね？」";//4
		}
		if (val == 6) {
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「ミナミも同じ感じなのね…"
						+"\n　あれ？タロマルは？"
						+"\n　…というか皆はどこ？」";//0
		}
		if (val == 7) {
			minami.animation.CrossFade("chara_minami@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text ="「それなんすけど…"
						+"\n　いないんすよね…誰も…"
						+"\n　さすがに置いて行かれたって"
						+"\n　ことは無いと思うんすけど…」";//0
		}
		if (val == 8) {
			nameflame.SetActive(false);
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			speaktext.text ="\n　混乱している二人にどこからか"
						+"\n　ノイズ混じりのアナウンスが響く…";//9
		}
		
		// The ifs run in order within one call, so setting val to 10 here lets the val == 10 block
		// below fill the text in the same tap. For example, a tap at val 8 becomes 9, restarts
		// audioSource2 with BGM2 element 1, then shows step 10.
		if (val == 9) {
			audioSource2.Play();
			BGM2play(1);
			val = 10;
		}
		
		if (val == 10) {
			speaktext.text ="[ffff00]　おきの…どくで……が"//12
						+"\n　あなた…は呪…われてしまいました"
						+"\n　無事に…帰るためには"
						+"\n　力を持つ者が協力する必要があります";//14
		}
		if (val == 11) {
			speaktext.text ="[ffff00]　………き…君の友達は"
						+"\n　１階の各所に飛ばされて迷っている…"
						+"\n　力を持つ君か彼が話しかければ"
						+"\n　外に出られるはずだ……";//21
		}
		if (val == 12) {
			speaktext.text ="[ffff00]　そして最終的に君と彼が一緒に"
						+"\n　出口に到達できればこの世界から"
						+"\n　元の世界に変えることができ"
						+"\n　今回の異変もいつもどおりに終わる";//21
		}
		if (val == 13) {
			speaktext.text ="[ffff00]　だが…その出口には時間制限がある"
						+"\n　できれば仲間を皆助けて"
						+"\n　無事に…脱出してほしい……"
						+"\n　…………………";//26
		}
		// Same jump: a tap at val 13 becomes 14, switches to BGM2 element 2 and shows step 16 at
		// once; the next tap gives 17.
		if (val == 14) {
			audioSource2.Play();
			BGM2play(2);
			val = 16;
		}
		if (val == 16) {
			nameflame.SetActive(true);
			minami.animation.CrossFade("chara_minami@panic", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text ="「や…やばいっすよ！"
						+"\n　時間制限があるみたいっすよ！！"
						+"\n　早く皆を探さないと…！！」";//34
		}
		if (val == 17) {//ミコ
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「彼…ってのはタロマルのことよね"
						+"\n　とりあえずまずアイツと合流しないと"
						+"\n　それにしても…";//38
		}
		if (val == 18) {
			minami.animation.CrossFade("chara_minami@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text ="「ど…どーしたっすか？"
						+"\n　ミコちゃん？」";//42
		}
		if (val == 19) {//ミコ
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「なんかヤツ…っていうか異変？"
						+"\n　なんかちょっとおかしくなかった？"
						+"\n　なんていうか…";//47
		}
		if (val == 20) {
			minami.animation.CrossFade("chara_minami@panic", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text ="「たしかに妙な気配は感じたっすよ"
						+"\n　質が変わったというか…"
						+"\n　でもとにかく今は急いだ方がいいっす"
						+"\n　本当にやばいと思うっす…！！」";//44
		}
		if (val == 21) {//ミコ
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「そ…そうね！"
						+"\n　じゃあさっそく探しにいってくるわ！」";//45
		}
		
		if (val == 22) { 
			
			nameflame.SetActive(false);
			speaktext.text ="\n　危険な終わりの時間が近づく中"
						+"\n　ミコは大切な仲間たちの元へ急ぐ…！";//99
		}

		// After the closing narration, the next tap leaves for the stage select scene.
		if (val == 23) {
			Application.LoadLevel ("Stage_select");//セレクト画面へ

		}
		
		
	}
	
	
	/// <summary>
	/// Only applies the multi-touch guard, counts val2 and plays BGM element 0; it changes no text.
	/// </summary>
	public void speaknext2 () {
		
		if (Input.touchCount > 1) {
			return;
		}
		val2++;
		print(val2+1);
		BGMplay(0);
		
	}
	
	
	
	
	/***********************************************
			ボタンアクション
		************************************************/
	public void GiveupSel () {
		BGMplay(0);
		giveup.SetActive(true);
		
	}
	
	public void GiveupOK () {
		
		BGMplay(0);
		Application.LoadLevel ("Stage_select");//セレクト画面へ
		
	}
	
	/// <summary>
	/// Plays BGM element 7 and hides the panel, leaving val untouched so the dialogue resumes where
	/// it was.
	/// </summary>
	public void GiveupNG () {
		
		BGMplay(7);
		giveup.SetActive(false);
		
	}
	
	/*----------サウンド調整*-------*/
	public void SoundONOFF () {
		
		// Flips the saved flag: 0 becomes 1 and mutes, stops and hides; any other value becomes 0
		// and restores sound. It acts on BGMONOFF and BGMBASE, not on the audioSource2 and BGMBOX
		// that Start sets.
		if(StageSaveFlag.soundONOFF == 0 ){//音有り
			
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			print("off");
		}else{
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print("on");
		}
		
	}
	
	public void TWT () {
		Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text=" + WWW.EscapeURL("１４面シナリオ中 コスプレ系脱出ゲーム「れげぶ！-結-」"));
		
		
	}
	
	//BGM
	public	void BGMplay(int BGMno){
		// There is no bounds check, so an index outside BGM throws IndexOutOfRangeException.
		// Assigning the clip and calling Play restarts audioSource from the beginning.
		audioSource.clip = BGM[BGMno];
		audioSource.Play ();
	}
	public	void BGM2play(int BGMno){
		// Replaces the clip on audioSource2 and restarts it, so the Play called just before this
		// in speaknext ends up playing the new clip.
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play ();
	}
	
	public void Main () {
		// Returns both counters to 0 so the next speaknext shows step 1 again; it does not reset
		// the text or objects.
		val = 0;
		val2 = 0;
		
		
		
	}
	
	
}
