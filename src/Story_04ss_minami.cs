/*
 * Plays a scripted conversation scene driven by one step counter, val: Start applies the saved
 * sound setting, plays clip 0 and shows the opening narration, and Update then applies the name,
 * text, animations and effects for the current step on every frame. Taps routed to speaknext raise
 * val by one and play clip 0, so each tap moves the scene forward one line until step 14 loads
 * Stage_select. The give-up methods show, confirm or close a prompt. SoundONOFF flips the static
 * StageSaveFlag.soundONOFF (0 on, 1 off), the same flag Start reads.
 */
using UnityEngine;

[System.Serializable]
public class Story_04ss_minami : MonoBehaviour {
	
	/// <summary>
	/// BGMplay picks from these by index; clip 0 is the one played at scene start and on every
	/// advance tap.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Played on the second source only through BGM2play; Start resumes or stops that source
	/// according to the saved flag.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	/// <summary>
	/// Effect objects switched by index as lines change; this scene uses indices 1 to 5.
	/// </summary>
	public GameObject[] effect = new GameObject[16];
	public UILabel speaktext;
	public GameObject speak;
	public GameObject giveup;
	public GameObject dark;
	public GameObject lcium;
	public GameObject belbevik;
	public GameObject minami;
	public GameObject miwa;
	public GameObject homare;
	/// <summary>
	/// Extra character that appears in this scene; its animations are driven from steps 2, 3, 6, 7,
	/// 10 and 11.
	/// </summary>
	public GameObject kaicyo;
	public GameObject shutter;
	public GameObject camera01;
	public GameObject camera02;
	/// <summary>
	/// Current dialogue step: 0 is the narration from Start, 1 to 13 are shown lines, 14 leaves the
	/// scene.
	/// </summary>
	public int val;
	/// <summary>
	/// Raised by speaknext2 but not read by Update in this scene.
	/// </summary>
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
	
	public virtual void Start(){
		
		
		// Checked as two separate ifs, so a flag value other than 0 or 1 changes neither the
		// source nor the icon.
		if(StageSaveFlag.soundONOFF == 0){
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		if(StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop ();
			BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		

		
		
		
		
		// Clip 0 plays here as the scene opens, before the first line is shown.
		BGMplay(0);
		
		speak.SetActive(true);
		speaktext.text = " 舞台裏からエレベーターを使い\n 新しいフロアにやってきた三人\n 倉庫だろうか…静かでこもった空間があり\n そこで更に人と出会う形となった";
		belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
	}
	
	/// <summary>
	/// Every matching branch runs again each frame while val holds, so text and CrossFade calls are
	/// re-applied until the next tap. A character not named in a step keeps the animation from an
	/// earlier step.
	/// </summary>
	public virtual void Update(){
		if(val == 1){
			nameflame.SetActive(true);
			homare.animation.CrossFade("chara_homare@speak",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "「…しかし偶然ですなー生徒会長も\n　この異変に巻き込まれていたとは\n　……御無事ですか？」";
		}
		if(val == 2){
			kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			nametext.text = "[ffff00]カガミシマ会長";
			speaktext.text = "「はぁ…どうもおかしいと思ったら\n　また貴女たちの仕業ですか\n　オカルト研究同行会のお二方」";
		}
		if(val == 3){
			kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
			miwa.animation.CrossFade("chara_taromaru@action01",0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「ひいいい…生徒会の偉い人…！\n　わわわ私たちを目の敵にしてる\n　生徒会の偉い人ぉぉ…\n　この出会いはふふ…不運です…」";
			// Effect 1 lasts only for this line; step 4 hides it and shows effect 2, which step 5
			// hides.
			effect[1].SetActive(true);
		}
		
		if(val == 4){
			minami.animation.CrossFade("chara_minami@panic",0.3f);
			miwa.animation.CrossFade("chara_miwa@idel",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「別にいつもの異変も私たちのせい\n　じゃないっすよー…たぶん」";
			effect[1].SetActive(false);
			effect[2].SetActive(true);
		}
		if(val == 5){
			homare.animation.CrossFade("chara_homare@speak",0.3f);
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "「…まぁまぁ静まりたまえ\n　生徒会長もここは落ち着いて…確かに\n　生徒会と活動が不明瞭な部活とは\n　いがみ合ってきましたが…ここは…」";
			effect[2].SetActive(false);
		}
		if(val == 6){
			kaicyo.animation.CrossFade("chara_kaicyo@think",0.3f);
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			nametext.text = "[ffff00]カガミシマ会長";
			speaktext.text = "「……しかたがありませんね\n　状況が状況ですからね\n　今は我慢するとしましょう…\n　では現状の報告をお願いします」";
		}
		if(val == 7){
			kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
			homare.animation.CrossFade("chara_homare@speak",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "「話によればミナミ君と離れたミコ君が\n　また今回も異変の原因ではないかと…\n　それでとりあえず彼女と合流すべく\n　謎解きをしてここへ来ました」";
		}
		
		if(val == 8){
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			minami.animation.CrossFade("chara_minami@speak",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「なんだかんだで副会長さん\n　話を円滑に進めるのに便利な人っすね\n　少し感心したっすよ」";
		}
		if(val == 9){
			miwa.animation.CrossFade("chara_miwa@speak",0.3f);
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「ふ…ふふふ…まあそうですね…\n　以前は頭の固いザ・生徒会でしたけど\n　最近はすっかり丸くなりましたねぇ\n　ふひひひひひ…」";
		}
		if(val == 10){
			miwa.animation.CrossFade("chara_miwa@idel",0.3f);
			kaicyo.animation.CrossFade("chara_kaicyo@speak",0.3f);
			nametext.text = "[ffff00]カガミシマ会長";
			speaktext.text = "「ふむ…副会長…\n　随分たるんでいるようですね？\n　我々の敵と仲良くしているとは…」";
			// Effects 3, 4 and 5 are chained across steps 10 to 12: each step hides the previous
			// one and shows the next.
			effect[3].SetActive(true);
		}
		if(val == 11){
			homare.animation.CrossFade("chara_taromaru@action01",0.3f);
			kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "「いっ…いえ決してそのような…\n　ま…まあ今は協力が必要です\n　同舟相救う…ですな！」";
			effect[3].SetActive(false);
			effect[4].SetActive(true);
		}
		if(val == 12){
			// Minami is given a clip from another character's set here, so the animation name is
			// not her own.
			minami.animation.CrossFade("chara_miko@think",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「どーしゅうアイス食う\n　ってどういう意味っす？」";
			effect[4].SetActive(false);
			// Effect 5 is never hidden in this class, so it stays shown through the closing
			// narration.
			effect[5].SetActive(true);
		}
		if(val == 13){
			homare.animation.CrossFade("chara_miko@down01",0.3f);
			// Hiding the name frame turns the box into narration for the closing text.
			nameflame.SetActive(false);
			speaktext.text = "　雲行きの怪しい組み合わせ…\n　しかし目的を同じくする彼女たちは\n　次なる謎へと挑むのであった…";
		}
		if(val == 14){
			// One tap after the closing narration this returns to stage selection.
			Application.LoadLevel("Stage_select");
		}

	}
	
	
		
	public virtual void speaknext(){
		// Input.touchCount is the number of fingers now on screen; with two or more the tap is
		// dropped and val stays put.
		if (Input.touchCount > 1){return;}
			// The logged number runs one ahead of the new step: val 5 logs 6.
			val++;				print (val+1);
			BGMplay(0);
	}
	
	public virtual void speaknext2(){
		if (Input.touchCount > 1){return;}
			val2++;				print (val2+1);
			BGMplay(0);
	}
	
	
	/// <summary>
	/// Opens the confirmation box; GiveupOK then leaves to Stage_select and GiveupNG hides the box
	/// again.
	/// </summary>
	public virtual void GiveupSel(){
			BGMplay(0);
			giveup.SetActive(true);
	}
	
	public virtual void GiveupOK(){
			BGMplay(0);
			Application.LoadLevel("Stage_select");
	}
	
	public virtual void GiveupNG(){
			BGMplay(7);
			giveup.SetActive(false);
	}
	
	
	//音ON/OFF
	public virtual void SoundONOFF(){
		// Only 0 counts as on; any other stored value takes the else branch, which turns sound on
		// and stores 0.
		if(StageSaveFlag.soundONOFF == 0){
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			print("off");
		}
		else {
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print("on");
		}
	}
	
	//Twitter投稿ボタン
	public virtual void TWT(){
		Application.OpenURL("http://twitter.com/share?url=http://studio-site.example/game_app.htm&text="+ WWW.EscapeURL("Ｍ４面シナリオ中 コスプレ系脱出ゲーム「れげぶ！-結-」"));
	}
	
	//BGM再生
	public virtual void BGMplay(int BGMno){
		// BGMno must be a valid index into BGM; assigning the clip and calling Play restarts it
		// from the beginning.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	
	
	/// <summary>
	/// Sets both step counters back to zero; no method in this class calls it.
	/// </summary>
	public virtual void Main(){
		val = 0;
		val2 = 0;
	}
}
