/*
 * Runs a short dialogue scene that advances one step per tap. Start applies the saved sound
 * setting, plays clip 0 and shows the opening narration. Each tap routed to speaknext raises val
 * by one. Update reads val every frame and re-applies that step's name, text, animation
 * cross-fades and effect toggles, so the screen always follows the counter rather than the tap
 * itself. At step 13 the Stage_select scene loads. The give-up buttons and the sound toggle are
 * separate handlers that share the static StageSaveFlag.soundONOFF with other scenes.
 */
using UnityEngine;

[System.Serializable]
public class Story_02ss_belbevik : MonoBehaviour {
	///////////////////////
	/// BGM SE 関係
	///////////////////////
	public AudioClip[] BGM = new AudioClip[6];
	
	/// <summary>
	/// Plays single clips picked from BGM through BGMplay; each tap handler replays clip 0 on it,
	/// which restarts that clip from the beginning.
	/// </summary>
	public AudioSource audioSource;
	
	public AudioClip[] BGM2 = new AudioClip[3];
	
	/// <summary>
	/// Plays the BGM2 clips; Start either plays or stops it depending on the saved sound flag.
	/// </summary>
	public AudioSource audioSource2;
	
	public GameObject BGMBOX;
	
	public UISprite BGMicon_onoff;
	
	/// <summary>
	/// The sound button acts on this source and on BGMBASE, which are different objects from
	/// audioSource2 and BGMBOX, the ones Start touches.
	/// </summary>
	public AudioSource BGMONOFF;
	
	public GameObject BGMBASE;
	
	/// <summary>
	/// Indexed by dialogue step: one step usually enables an entry and a later step disables it, so
	/// the entry shows only between those two steps.
	/// </summary>
	public GameObject[] effect = new GameObject[16];

	//テキストや背景など表示の関係
	public UILabel speaktext;
	public GameObject speak;
	
	public GameObject giveup;
	
	public GameObject dark;
	
	public GameObject lcium;
	public GameObject belbevik;
	
	public GameObject shutter;
	
	public GameObject camera01;
	public GameObject camera02;
	
	/// <summary>
	/// Current dialogue step, starting at 0; only speaknext and Main change it, and Update turns it
	/// into what is shown.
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
	
	
		// A flag of 0 means sound on and 1 means off; any other value matches neither branch, so
		// the source and icon keep their scene settings.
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
		
		speak.SetActive(true);
		speaktext.text = " 異変の起きたホビーショップを\n 出た通路でタロウマルは\n 一人の幼い少女に出会ったのだった";
		belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
	}
	/// <summary>
	/// Runs every frame, so the current step's branch is applied again on each frame; the chain is
	/// exclusive, and val 0 matches no branch, which keeps Start's narration on screen until the
	/// first tap.
	/// </summary>
	public void Update(){
	if(val==1){
			nameflame.SetActive(true);
			belbevik.animation.CrossFade("chara_bucyo@think",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "（誰だろう？普通に考えて迷子かな？\n　うーん…でも無関係な他人が\n　この異変に巻き込まれるかな？）";
		}
	else if(val==2){
			belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "（もしかして異変の一種…\n　幽霊とかってことはないよね！？\n　衣装も何かそれっぽいし）";
			effect[0].SetActive(true);
		}
	else if(val==3){
			lcium.animation.CrossFade("chara_lcium@speak",0.3f);
			nametext.text = "[ffff00]謎の少女";
			speaktext.text = "「お兄さん何やってますの？\n　小さな女の子が困ってますのよ？」";
			// Hides the effect that step 2 enabled; this relies on val rising by exactly one per
			// tap, so step 2 has always run first.
			effect[0].SetActive(false);
			effect[1].SetActive(true);
		}
	else if(val==4){
			lcium.animation.CrossFade("chara_lcium@idel",0.3f);
			belbevik.animation.CrossFade("chara_taromaru@speak",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「あ…あああ！ごめんねっ！\n　えっと君は…迷子かな？家族の人は？\n　あっ僕は怪しい人じゃないよ！」";
			effect[1].SetActive(false);
		}
	else if(val==5){
			belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			lcium.animation.CrossFade("chara_lcium@speak",0.3f);
			nametext.text = "[ffff00]謎の少女";
			speaktext.text = "「逆に怪しいですけどまあいいですわ\n　私は…まあ…その迷子ですわね…」";
			effect[1].SetActive(true);
		
		}
	else if(val==6){
			lcium.animation.CrossFade("chara_minami@panic",0.3f);
			nametext.text = "[ffff00]謎の少女";
			speaktext.text = "「でも迷子は私のせいではありませんわ！\n　人はいないしドアは閉まっちゃうわで…\n　もーとにかく困っていますの！」";
			effect[1].SetActive(false);
			effect[2].SetActive(true);
		}
	else if(val==7){
			lcium.animation.CrossFade("chara_lcium@idel",0.3f);
			belbevik.animation.CrossFade("chara_miko@think",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「ああ…うん…\n　説明しにくいんだけど\n　今は悪い魔法がかかってる感じかな」";
			effect[2].SetActive(false);
		}
	else if(val==8){
			belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			lcium.animation.CrossFade("chara_lcium@speak",0.3f);
			nametext.text = "[ffff00]謎の少女";
			speaktext.text = "「よく分からないですけど\n　お兄さんについていけば大丈夫？\n　慣れてそうですし良い人そうですし」";
		}
	else if(val==9){
			lcium.animation.CrossFade("chara_lcium@idel",0.3f);
			belbevik.animation.CrossFade("chara_taromaru@smile",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「良い人そうだなんて…\n　そう言われるとやっぱ嬉しいよね\n　僕頑張るからね！ついてきて！」";
			effect[3].SetActive(true);
		}
	else if(val==10){
			belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			lcium.animation.CrossFade("chara_lcium@speak",0.3f);
			nametext.text = "[ffff00]謎の少女";
			speaktext.text = "「……本当に大丈夫ですこと？\n　ふぅ…私はルシウムと申しますわ\n　よろしくお願いしますわね」";
			effect[3].SetActive(false);
			effect[1].SetActive(true);
		}
	else if(val==11){
			lcium.animation.CrossFade("chara_lcium@idel",0.3f);
			belbevik.animation.CrossFade("chara_taromaru@speak",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "「ルシウムちゃんだね\n　可愛い名前だね…外国の人かな？\n　僕はタロウマルだよ！よろしくね」";
			effect[1].SetActive(false);
		}
	
	else if(val==12){
			// Closing narration without a speaker; one more tap makes val 13, and Update then
			// loads Stage_select.
			nameflame.SetActive(false);
			speaktext.text = "　…ということで成り行きで\n　異変に巻き込まれた者同士で\n　先に進むことになったのだった…";
		}
	else if(val==13) Application.LoadLevel("Stage_select");
	}
	public void speaknext(){
		// Ignores the tap while more than one finger is down, so a multi-touch does not skip
		// steps.
		if(Input.touchCount > 1){
			return;	
		}
		val++;
		// Logs one more than the new step, for example 2 after the first tap.
		print(val+1);
		BGMplay(0);
	}
	public void speaknext2(){
		if(Input.touchCount > 1){
			return;	
		}
		// Advances the second counter behind the same multi-touch guard; Update reads only val, so
		// nothing on screen changes.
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
	/// Flips the static flag, so the choice carries into the Start of later scenes; any value other
	/// than 0 takes the else branch and turns sound on.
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
			// The share text is URL-escaped so its full-width characters and spaces survive as a
			// query parameter.
			Application.OpenURL("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text="+WWW.EscapeURL("２面シナリオ中 コスプレ系脱出ゲーム「れげぶ！-結-」"));
		}
	/// <summary>
	/// Assigning the clip and calling Play restarts playback from the start; BGMno must be below
	/// the length of BGM as set in the Inspector.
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
	/// Zeroes both counters; with val at 0 Update matches no branch, so the current text and poses
	/// stay until the next tap moves to step 1.
	/// </summary>
	public void Main () {
		val = 0;
		val2 = 0;
	}
        
}
