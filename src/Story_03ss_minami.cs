using UnityEngine;

[System.Serializable]
public class Story_03ss_minami : MonoBehaviour {
	
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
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
	public GameObject shutter;
	public GameObject camera01;
	public GameObject camera02;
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
	
	public virtual void Start(){
		
		
		// soundONOFF 0 means sound on and 1 means off; any other value matches neither branch and
		// leaves the sound and icon as they were set in the scene.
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
		

		
		
		
		
		// Slot 0 of BGM is played on every tap and menu press, so it serves as the click sound,
		// separate from the music on audioSource2.
		BGMplay(0);
		
		speak.SetActive(true);
		speaktext.text = " ループする十字路を抜けた先は\n モールが催し物などで利用するのだろう\n 小さなイベントフロアだった…\n そしてそのステージの上には人影が…";
		belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
	}
	
	public virtual void Update(){
		// Each branch re-applies its whole state every frame while val holds, so CrossFade and
		// SetActive calls repeat; a step only turns off what the step before it turned on, so
		// skipping a value leaves effects showing.
		if(val == 1){
			nameflame.SetActive(true);
			homare.animation.CrossFade("chara_homare@speak",0.3f);
			nametext.text = "[ffff00]？？？";
			speaktext.text = "「待ちたまえ！君たち！\n　君たちは我が校の生徒ではないか！\n　私の話を聞いてくれたまえ！」";
			
			camera02.SetActive(true);
			camera01.SetActive(false);
		}
		if(val == 2){
			miwa.animation.CrossFade("chara_taromaru@action01",0.3f);
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「ほひぃ！？\n　びびび…びっくりしましたよぉ…\n　え…えーっと誰でしたっけ？？」";
			effect[1].SetActive(true);
			
			camera01.SetActive(true);
			camera02.SetActive(false);
		}
		if(val == 3){
			minami.animation.CrossFade("chara_minami@speak",0.3f);
			miwa.animation.CrossFade("chara_miwa@idel",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「あれ副生徒会長のホマレさんっすよ\n　てかミワ先輩何度か会ってるはず\n　じゃないすか…」";
			effect[1].SetActive(false);
		}
		if(val == 4){
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			miwa.animation.CrossFade("chara_bucyo@think",0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「ふーぬ…そういわれれば\n　そんな気もしますねぇ…」";
		}
		
		if(val == 5){
			homare.animation.CrossFade("chara_homare@action01",0.3f);
			miwa.animation.CrossFade("chara_miwa@idel",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "「あ…あのー…おーい！！\n　話を続けてもよいかー！？」";
			effect[2].SetActive(true);
		}
		if(val == 6){
			minami.animation.CrossFade("chara_minami@speak",0.3f);
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「あ…どうぞどうぞっす」";
			effect[2].SetActive(false);
			effect[3].SetActive(true);
		}
		if(val == 7){
			homare.animation.CrossFade("chara_homare@speak",0.3f);
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "「ごほん…\n　君たちはたしかオカルト研究同好会の\n　ミナミ君とミワ君だったな\n　今おかしな状況だということには…」";
			effect[3].SetActive(false);
		}
		if(val == 8){
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			minami.animation.CrossFade("chara_minami@speak",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「もちろん気づいてるっす\n　妙な特殊空間に隔離されて\n　脱出しなきゃいけない状況っすよ」";
			effect[3].SetActive(true);
		}
		if(val == 9){
			homare.animation.CrossFade("chara_bucyo@think",0.3f);
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "「そ…そうか…\n　前にもこんなことがあったな…\n　しかし今回はあの…レトロゲーム部の\n　連中はいないのかね？」";
			camera02.SetActive(true);
			camera01.SetActive(false);
			effect[3].SetActive(false);
		}
		if(val == 10){
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			minami.animation.CrossFade("chara_minami@speak",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「いることはいるんすけど\n　はぐれちゃったんすよね…\n　だから今合流しようとしてるんす\n　今回も鍵はミコっちだと思うっす」";
		}
		if(val == 11){
			homare.animation.CrossFade("chara_bucyo@think",0.3f);
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "「ふむ…では私も同行しよう\n　我が校の生徒を守るのは\n　生徒会である私の使命でもあるしな\n　うむ…けして心細いわけではないぞ」";
		}
		if(val == 12){
			miwa.animation.CrossFade("chara_miwa@action01",0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「ふひひひひ…\n　なんか立派なこといってますよ…\n　おお…まぶしいまぶしい…」";
			
			camera01.SetActive(true);
			camera02.SetActive(false);
		}
		
		if(val == 13){
			nameflame.SetActive(false);
			speaktext.text = "　あまり接点の無い人物と合流した二人\n　これが吉とでるか凶とでるか…\n　しかし現状の確実な変化を実感しつつ\n　彼女たちは目的との合流を目指す";
		}
		// Last step: after the closing narration at 13, the next tap loads the stage menu. Adding
		// dialogue lines means moving this number up.
		if(val == 14){
			Application.LoadLevel("Stage_select");
		}

	}
	
	
		
	public virtual void speaknext(){
		// A tap with two or more fingers is ignored, so a multi-touch cannot advance the dialogue.
		if (Input.touchCount > 1){return;}
			// print shows val+1, one ahead of the step now shown; with val 3 it prints 4.
			val++;				print (val+1);
			BGMplay(0);
	}
	
	/// <summary>
	/// Same as speaknext but counts val2, which Update never reads.
	/// </summary>
	public virtual void speaknext2(){
		if (Input.touchCount > 1){return;}
			val2++;				print (val2+1);
			BGMplay(0);
	}
	
	
	public virtual void GiveupSel(){
			BGMplay(0);
			giveup.SetActive(true);
	}
	
	public virtual void GiveupOK(){
			BGMplay(0);
			Application.LoadLevel("Stage_select");
	}
	
	public virtual void GiveupNG(){
			// Index 7 lies past the six slots BGM is created with, so this line relies on the
			// array being resized in the inspector; otherwise it throws IndexOutOfRangeException.
			BGMplay(7);
			giveup.SetActive(false);
	}
	
	
	//音ON/OFF
	public virtual void SoundONOFF(){
		// Any value other than 0 counts as off here and is switched to on, so the toggle always
		// ends at 0 or 1. The state lives in the static StageSaveFlag, so it carries into later
		// scenes.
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
		// Only the post text is URL-escaped; the shared page address is placed in the query
		// unescaped.
		Application.OpenURL("http://twitter.com/share?url=http://studio-site.example/game_app.htm&text="+ WWW.EscapeURL("Ｍ３面シナリオ中！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
	}
	
	//BGM再生
	public virtual void BGMplay(int BGMno){
		// BGMno must be a valid index into BGM, and Play restarts the clip from the start even if
		// it is already playing.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	
	
	/// <summary>
	/// Resets both counters; Unity does not call a method named Main on its own, so this runs only
	/// if something invokes it.
	/// </summary>
	public virtual void Main(){
		val = 0;
		val2 = 0;
	}
}
