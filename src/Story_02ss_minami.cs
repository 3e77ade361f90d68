/*
 * Plays a tap-driven dialogue scene in which the step counter val drives everything shown. Start
 * applies the stored sound flag, starts clip 0, shows the narration and sets the first pose.
 * speaknext then raises val by one per tap. Update checks val on every frame and re-applies that
 * step's speaker label, line, character cross-fades and effect toggles. Step 13 hands control to
 * the Stage_select scene. The give-up and sound-toggle handlers work independently, and the toggle
 * writes the static StageSaveFlag.soundONOFF that other scenes also read.
 */
using UnityEngine;

[System.Serializable]
public class Story_02ss_minami : MonoBehaviour {
	///////////////////////
	/// BGM SE 関係
	///////////////////////
	public AudioClip[] BGM = new AudioClip[6];
	
	/// <summary>
	/// Source for single clips from BGM; BGMplay swaps the clip in and plays it, and every button
	/// handler uses it with clip 0.
	/// </summary>
	public AudioSource audioSource;
	
	public AudioClip[] BGM2 = new AudioClip[3];
	
	/// <summary>
	/// Plays the BGM2 clips; Start decides from the stored flag whether it runs or stays stopped
	/// and muted.
	/// </summary>
	public AudioSource audioSource2;
	
	public GameObject BGMBOX;
	
	public UISprite BGMicon_onoff;
	
	/// <summary>
	/// Source and container switched by the sound button, separate from audioSource2 and BGMBOX,
	/// which Start controls.
	/// </summary>
	public AudioSource BGMONOFF;
	
	public GameObject BGMBASE;
	
	/// <summary>
	/// Effects keyed to steps: an entry switched on at one step is switched off by a later one, for
	/// example entry 0 is on only during step 1.
	/// </summary>
	public GameObject[] effect = new GameObject[16];

	//テキストや背景など表示の関係
	public UILabel speaktext;
	public GameObject speak;
	
	public GameObject giveup;
	
	public GameObject dark;
	
	public GameObject lcium;
	public GameObject belbevik;
	public GameObject minami;
	public GameObject miwa;
	
	public GameObject shutter;
	
	public GameObject camera01;
	public GameObject camera02;
	
	/// <summary>
	/// Dialogue step read by Update; starts at 0 and is changed only by speaknext and Main.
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
	
	
		// Flag value 0 is sound on and 1 is off; other values skip both branches and leave the
		// scene's own settings.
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
		// Plays clip 0 on the single-clip source when the scene opens.
		BGMplay(0);
		
		speak.SetActive(true);
		speaktext.text = " 多くの自販機に見つめられる中\n 十字路の真ん中でミナミが\n 出会ったのは毎日学校の放課後に\n 顔を合わせている人物だった";
		belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
	}
	/// <summary>
	/// Called every frame, so the matching branch keeps setting the same values each frame; only
	/// one branch runs, and step 0 has none, which leaves Start's narration in place.
	/// </summary>
	public void Update(){
	if(val==1){
			nameflame.SetActive(true);
			minami.animation.CrossFade("chara_minami@panic",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「やっぱりミワ先輩じゃないっすか！\n　いったい何があったんすか？」";
			effect[0].SetActive(true);
		}
	else if(val==2){
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			miwa.animation.CrossFade("chara_miwa@speak",0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「ふひひひひっ…\n　ミ…ミナミさん…いえ…なんだか\n　この空間から出れなくなってしまって\n　それでしばらくウロウロしてたら…」";
			// Turns off the effect enabled at step 1; this works only because each tap raises val
			// by exactly one, so no step is skipped.
			effect[0].SetActive(false);
		}
	else if(val==3){
			minami.animation.CrossFade("chara_minami@speak",0.3f);
			miwa.animation.CrossFade("chara_miwa@idel",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「疲れて倒れてしまった…って感じすね\n　まあいつもどおりっすねー」";
			
		}
	else if(val==4){
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			miwa.animation.CrossFade("chara_miwa@speak",0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「うひひひふひ…\n　相変わらずご迷惑をおかけしますぅ\n　ところでミナミさん…あの\n　これは…やっぱり…？」";
		
		}
	else if(val==5){
			minami.animation.CrossFade("chara_minami@smile",0.3f);
			miwa.animation.CrossFade("chara_taromaru@action01",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「そっすそっす！\n　おそらくはミコっちの傍にいると\n　起こるあの異変だと思うっす！」";
			effect[1].SetActive(true);
		}
	else if(val==6){
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			miwa.animation.CrossFade("chara_miwa@action01",0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「ほひほひほひひ…\n　となると我々オカ研の出番ですねぇ…\n　さぁさぁミナミさん行きますよぉ～」";
			effect[1].SetActive(false);
			effect[2].SetActive(true);
		}
	else if(val==7){
			minami.animation.CrossFade("chara_miwa@action01",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「モチのロンっす！\n　もう既にワクワクがとまらないっすよ」";
			effect[2].SetActive(false);
		}
	
	else if(val==8){
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			miwa.animation.CrossFade("chara_miwa@speak",0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「さて…ミナミさんのお話から察するに\n　ミコさんが傍にいた様子ですけど\n　今は一緒にいないんです？」";
			effect[3].SetActive(true);
		}
	else if(val==9){
			minami.animation.CrossFade("chara_bucyo@think",0.3f);
			miwa.animation.CrossFade("chara_miwa@idel",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「そうなんすよ\n　さっき道が塞がれちゃって\n　離れ離れになっちゃったんす\n　私の勘もなんだか鈍ってて…」";
			effect[3].SetActive(false);
		}
	else if(val==10){
			minami.animation.CrossFade("chara_minami@idel",0.3f);
			miwa.animation.CrossFade("chara_miwa@speak",0.3f);
			nametext.text = "[ffff00]ミワさん";
			speaktext.text = "「うう…なんだか心配ですねぇ…\n　まあミナミさんがいればなんとか\n　なるはずですよ…頼りにしてますよぉ」";
			effect[4].SetActive(true);
		}
	else if(val==11){
			minami.animation.CrossFade("chara_minami@panic",0.3f);
			miwa.animation.CrossFade("chara_miwa@idel",0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text = "「ちょっ…！\n　部長もがんばってくださいっすー」";
			effect[4].SetActive(false);
			effect[5].SetActive(true);
		}
	else if(val==12){
			// Final narration with the name frame hidden; the next tap makes val 13, and Update
			// then loads Stage_select.
			nameflame.SetActive(false);
			speaktext.text = "　…偶然出会ったオカ研の二人\n　彼女たちはこの事件を幸いと\n　自ら異変の渦中へと飛び込んでいく…";
		}
	else if(val==13) Application.LoadLevel("Stage_select");
	}
	public void speaknext(){
		// A tap with two or more fingers down returns early, so val cannot jump ahead on a
		// multi-touch.
		if(Input.touchCount > 1){
			return;	
		}
		val++;
		// Logs the new step plus one, for example 5 when val has just become 4.
		print(val+1);
		BGMplay(0);
	}
	public void speaknext2(){
		if(Input.touchCount > 1){
			return;	
		}
		// Raises the second counter behind the same guard; Update does not read val2, so the
		// display does not change.
		val2++;
		print(val2+1);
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
		BGMplay(7);
		giveup.SetActive(false);
	}
	/// <summary>
	/// Toggles the static flag so later scenes start with the same setting; any value other than 0
	/// falls to the else branch and turns sound back on.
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
			// Escapes the share text so its full-width characters form a valid query parameter.
			Application.OpenURL("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text="+WWW.EscapeURL("Ｍ２面シナリオ中 コスプレ系脱出ゲーム「れげぶ！-結-」"));
		}
	/// <summary>
	/// Replaces the clip and plays it from the beginning; BGMno must be within the BGM array's
	/// Inspector length.
	/// </summary>
	public void BGMplay(int BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	/// <summary>
	/// Resets both counters; with val at 0 no Update branch matches, so the screen keeps its
	/// current state until the next tap shows step 1.
	/// </summary>
	public void Main () {
		val = 0;
		val2 = 0;
	}
        
}
