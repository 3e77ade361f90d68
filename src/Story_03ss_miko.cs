/*
 * Shows a dialogue scene that advances one step per tap, driven by the counter val. Start applies
 * the saved sound flag, plays clip 0 and displays the opening narration. speaknext increments val,
 * and Update re-applies on every frame the speaker name, line, animation cross-fades and effect
 * toggles for the current step. This scene runs through fourteen steps and loads Stage_select at
 * step 15. The give-up and sound handlers are independent of the dialogue, and the sound toggle
 * shares the static StageSaveFlag.soundONOFF with other scenes.
 */
using UnityEngine;

[System.Serializable]
public class Story_03ss_miko : MonoBehaviour {
	///////////////////////
	/// BGM SE 関係
	///////////////////////
	public AudioClip[] BGM = new AudioClip[6];
	
	/// <summary>
	/// Plays single clips from BGM via BGMplay; each button handler replays clip 0 here, restarting
	/// it from the beginning.
	/// </summary>
	public AudioSource audioSource;
	
	public AudioClip[] BGM2 = new AudioClip[3];
	
	/// <summary>
	/// Plays the BGM2 clips; Start starts it when the saved flag is 0 and silences it when the flag
	/// is 1.
	/// </summary>
	public AudioSource audioSource2;
	
	public GameObject BGMBOX;
	
	public UISprite BGMicon_onoff;
	
	public AudioSource BGMONOFF;
	
	public GameObject BGMBASE;
	
	/// <summary>
	/// Effects tied to steps: a step enables an entry and a later step disables it, so each entry
	/// shows only during a bounded stretch of the dialogue.
	/// </summary>
	public GameObject[] effect = new GameObject[16];

	//テキストや背景など表示の関係
	public UILabel speaktext;
	public GameObject speak;
	
	public GameObject giveup;
	

	public GameObject miko;
	public GameObject dornemex;
	public GameObject minami;
	public GameObject runaru;
	
	public GameObject shutter;
	
	public GameObject camera01;
	public GameObject camera02;
	
	/// <summary>
	/// Current dialogue step, starting at 0; speaknext raises it and Main resets it, and Update
	/// decides what is shown from it alone.
	/// </summary>
	public int val;
	public int val2;
	
	//フリック・パズルアイテム
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	
	//メインやフリックカメラなど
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
	//Start関数
	public void Start () {
	
	
		// 0 means sound on and 1 means off; any other value passes both checks untouched and
		// leaves the scene's initial audio state.
		if (StageSaveFlag.soundONOFF == 0)
		{
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";	
		}
		if (StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		BGMplay(0);
		
		// No character animation is started here, so the characters keep their default clips until
		// step 1 cross-fades the first one.
		speak.SetActive(true);
		speaktext.text = " 二人がエレベーターを降りると\n そこは２階だった…\n そして彼女たちの前には見覚えのある\n 金髪の女性が立っていた";
	}
	/// <summary>
	/// Executes each frame, so the current step's branch keeps being re-applied; the branches are
	/// exclusive, and step 0 has none, keeping Start's narration on screen.
	/// </summary>
	public void Update(){
	if(val==1){
			nameflame.SetActive(true);
			miko.animation.CrossFade("chara_miko@action01",0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「ル…ルナール先輩！？\n　先輩も来てたんですか…というか\n　なんでこんなところに…？」";
			effect[0].SetActive(true);
		}
	else if(val==2){
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "「ミコちゃん…？\n　…ということはやっぱり今\n　異変が起きてるんだね…」";
			// Hides the effect shown at step 1; this depends on val moving up one step per tap, so
			// the enabling step always comes first.
			effect[0].SetActive(false);
		}
	else if(val==3){
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			dornemex.animation.CrossFade("chara_neo@speak",0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "「そうなんだよ姐さん\n　まぁミコがいくつか謎解きしてくれて\n　ここまでこれたんだけどさ」";
		}
	else if(val==4){
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			dornemex.animation.CrossFade("chara_neo@idel",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "「君はたしかミコちゃんの幼馴染の…\n　えっと…たしか…ネオジオさん？」";
			effect[1].SetActive(true);
		}
	else if(val==5){
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			dornemex.animation.CrossFade("chara_neo@action01",0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "「シオです！根尾詩央（ねお しお）\n　…まあ学校違うから\n　うろ覚えなのも仕方ないけどさ」";
			effect[1].SetActive(false);
		}
	else if(val==6){
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			dornemex.animation.CrossFade("chara_neo@idel",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "「そうそうシオさんだったね\n　二人は異変がおこったから\n　謎を解いて下からここに上がってきた\n　ということでいいんだよね」";
		}
	else if(val==7){
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			miko.animation.CrossFade("chara_miko@speak",0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「本当はミナミもいたんだけど\n　はぐれちゃって探してるです\n　上に上がってきたのは\n　そこしか進む道が無くて」";
			effect[2].SetActive(true);
		}
	else if(val==8){
			runaru.animation.CrossFade("chara_miko@think",0.3f);
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "「…となると更に上に行くしかないか\n　ここは西館だから屋上駐車場まで出れば\n　そこでつながってる\n　南館側も調べれるかも…」";
			effect[2].SetActive(false);
		}
	else if(val==9){
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			dornemex.animation.CrossFade("chara_neo@smile",0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text = "「んじゃま行くしかねぇか\n　…っつっても進む先は私らじゃ\n　決められないんだけどな！」";
			effect[3].SetActive(true);
		}
	else if(val==10){
			dornemex.animation.CrossFade("chara_neo@idel",0.3f);
			miko.animation.CrossFade("chara_miko@speak",0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「まぁそういうことよね\n　とにかく謎を解いて進むしかないわ\n　ルナール先輩一緒に行きません？」";
			effect[3].SetActive(false);
		}
	else if(val==11){
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "「ああ…よろしくお願いするよ\n　ミコちゃん今回もコスできるんでしょ\n　私には何の力もないからね…\n　正直困ってたんだ」";
		}
	else if(val==12){
			runaru.animation.CrossFade("chara_runaru@idel",0.3f);
			miko.animation.CrossFade("chara_miko@yareyare",0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text = "「好きでコスプレしてるわけじゃ\n　ないんですけどねー…」";
			effect[4].SetActive(true);
		}
	else if(val==13){
			runaru.animation.CrossFade("chara_runaru@speak",0.3f);
			miko.animation.CrossFade("chara_miko@idel",0.3f);
			nametext.text = "[ffff00]ルナール先輩";
			speaktext.text = "「はぁ…羨ましい…\n　じゃなくて今回も期待してるよ\n　私もできるだけの協力はするから」";
			effect[4].SetActive(false);
		}
	else if(val==14){
			// Closing narration with the name frame hidden; a further tap makes val 15, and Update
			// then switches to Stage_select.
			nameflame.SetActive(false);
			speaktext.text = "\n　新たな仲間を加えたミコ一行…\n　更に歩を進めるため行動を開始する";
		}
	else if(val==15) Application.LoadLevel("Stage_select");
	}
	/// <summary>
	/// Returns early when more than one finger is down, so a multi-finger tap does not advance val.
	/// </summary>
	public void speaknext(){
		if(Input.touchCount > 1){
			return;	
		}
		val++;
		// Logs the new step plus one, for example 15 when val reaches 14.
		print(val+1);
		BGMplay(0);
	}
	//ギブアップSelectボタン
	public void GiveupSel(){
		BGMplay(0);
		giveup.SetActive(true);
	}
	//ギブアップOKボタン
	public void GiveupOK(){
		BGMplay(0);
		Application.LoadLevel("Stage_select");
	}
	//ギブアップNGボタン
	public void GiveupNG(){
		// Hides the confirmation panel and stays in the scene.
		BGMplay(7);
		giveup.SetActive(false);
	}
	/// <summary>
	/// Writes the static flag, so later scenes read this choice in their Start; any value other
	/// than 0 is handled by the else branch and turns sound on.
	/// </summary>
	public void SoundONOFF(){
		if (StageSaveFlag.soundONOFF == 0)
		{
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
	public void TWT(){
			// The share text is escaped so its full-width characters and spaces are valid inside
			// the query string.
			Application.OpenURL("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text="+WWW.EscapeURL("３面シナリオ中 コスプレ系脱出ゲーム「れげぶ！-結-」"));
		}
	/// <summary>
	/// Setting the clip and calling Play restarts playback; BGMno must be less than the BGM length
	/// configured in the Inspector.
	/// </summary>
	public void BGMplay(int BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Swaps the clip on the looping source and restarts it; BGMno must be within BGM2's length.
	/// </summary>
	public void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	/// <summary>
	/// Clears both counters; at val 0 Update matches no branch, so the current text and poses
	/// remain until the next tap shows step 1 again.
	/// </summary>
	public void Main () {
		val = 0;
		val2 = 0;
	}
        
}
