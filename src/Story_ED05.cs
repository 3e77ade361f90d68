/*
 * Runs a tap-advanced ending scene. Start applies the saved sound setting, starts BGM clip 0 and
 * shows the opening narration. After that, each speaknext call raises val and runs the one block
 * whose number matches, which sets the speaker name, the dialogue text and the character
 * animations. Step 7 starts a slow camera move and switches audioSource2 to its second track, step
 * 10 fades the screen, and step 14 starts END. END fades out and loads the stage select scene. The
 * give-up handlers and the sound toggle work beside the dialogue, and the toggle shares the static
 * StageSaveFlag.soundONOFF flag with Start.
 */
using UnityEngine;

using Boo.Lang.Runtime;

[System.Serializable]
public class Story_ED05 : MonoBehaviour {

	
public AudioClip[] BGM = new AudioClip[6];		//背景音楽格納用
public AudioSource audioSource;					//再生用

public AudioClip[] BGM2 = new AudioClip[3];		//背景音楽格納用
public AudioSource audioSource2;					//再生用
	
public GameObject BGMBOX;						//音楽設定用

public UISprite BGMicon_onoff;						//ＢＧＭの鳴らし方
public AudioSource BGMONOFF;					//再生用
public GameObject BGMBASE;						//細かい設定へ飛ぶ用


public GameObject[] effect = new GameObject[16];	//演出用(UI)

public UILabel speaktext;							//テキスト情報格納用
public GameObject speak;							//テキスト用

public GameObject giveup;							//ギブアップ用

public GameObject dark;								//黒幕

public GameObject miko;							//ミコ
public GameObject dornemex;							//塩川さん
public GameObject runaru;							//ルナール
public GameObject takuto;							//卓斗
public GameObject lcium;							//LCiliアーカイブ
public GameObject belbevik;							//タロウマル
public GameObject bucyo;							//部長
public GameObject kasumi;							//春日野かすみ
public GameObject minami;							//皆見ミナミ
public GameObject miwa;							//三輪
public GameObject homare;							//誉馬
public GameObject kaicyo;							//海城

public GameObject camera01;							//カメラ位置01
public GameObject camera02;							//カメラ位置02
public GameObject camera03;							//カメラ位置03


/// <summary>
/// Dialogue step counter. At 0 only the narration set by Start is showing, and speaknext raises it
/// before matching, so the first tap shows step 1.
/// </summary>
public int val;										//選択肢進行番号
public int val2;									//特殊演出発動番号



public UISprite picturesprite_item;					//アイテム画像データ
public UISprite picturesprite_chara;					//切換１用

public GameObject itempic;							//画像エフェクト用
public GameObject charapic;							//画像エフェクト用

public GameObject maincamera;						//メインカメラ

public GameObject EDpic;						//ED画像


public UILabel nametext;							//テキスト情報格納用
public GameObject nameflame;						//テキスト用

public GameObject flame01;							//顔枠01
public GameObject flame02;							//顔枠02
public GameObject flame03;							//顔枠03
public GameObject flame04;							//顔枠04

public GameObject cicon;						//文字カーソル


public GameObject fadein;							//フェードイン用
public GameObject fadein2;							//フェードイン用



/// <summary>
/// Holds whichever TweenAlpha was fetched last; it is fetched again from fadein at step 10 and in
/// END.
/// </summary>
public TweenAlpha ef2;





	
/// <summary>
/// Values of soundONOFF other than 0 and 1 match neither branch and leave audioSource2 and BGMBOX
/// as the scene set them. audioSource is started by BGMplay(0) whatever the flag says.
/// </summary>
public virtual void Start () {

	//前回スタート前の音量チェック
	if(StageSaveFlag.soundONOFF==0){
		
		//音楽BOXの有効化
		BGMBOX.SetActive(true);
		
		//戦闘曲ループ再生
		audioSource2.mute = false;
		audioSource2.Play();
		
		//ＢＧＭのＯＮ
		BGMicon_onoff.spriteName = "miniicon_sound";
	}
	
	
	//前回スタート前の音量チェック
	if(StageSaveFlag.soundONOFF==1){

		//戦闘曲ループ再生
		audioSource2.mute = true;
		audioSource2.Stop();
			
		//音楽BOXの無効化	
		BGMBOX.SetActive(false);
		//ＢＧＭのＯＦＦ
		BGMicon_onoff.spriteName = "miniicon_sound-";
	}

	//曲
	BGMplay (0);

	speak.SetActive(true);

  speaktext.text=" 思ったよりもあっさりと外に出られた\n 外は青空が広がっていて\n さっきまでの異変が嘘のように明るい";
	
}	
	
public virtual void speaknext () {
	
	
	
	// Touches with two or more fingers return before val changes, so only a single-finger tap
	// advances the dialogue.
	if(Input.touchCount>1){

		return;

	}

	
	// Incrementing before the checks means the blocks run on the new value. The checks are
	// separate ifs with distinct numbers, so at most one block runs per call.
	val++;

	// Logs one more than the step being shown, e.g. 2 while step 1 is displayed.
	print(val+1);

	
	//曲
	BGMplay (0);


	//セリフ進行

	//セリフ切り替わり演出
	if(val==1){

		nameflame.SetActive(true);
		
		miko.animation.CrossFade ("chara_miko@speak",0.3f);
		
		nametext.text="[ffff00]ミコ";
	speaktext.text="「ふー…なんとか\n　無事に出られたみたいね\n　今回のはこれで終わりなのかしら？」";
		
	}

	//立ち絵入替
	if(val==2){

		belbevik.animation.CrossFade ("chara_taromaru@speak",0.3f);
		miko.animation.CrossFade ("chara_miko@idel",0.3f);
	
		nametext.text="[ffff00]タロウマル";
		speaktext.text="「そうじゃないかな？\n　ほらミコちゃん…ここから見える\n　ショッピングモールが普通の\n　状態に戻ってるよ」"	;
		
	}


	//立ち絵入替
	if(val==3){
		belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
		miko.animation.CrossFade ("chara_miko@speak",0.3f);
		
		nametext.text="[ffff00]ミコ";
		speaktext.text="「本当ね…お客さんも戻ってきてるし\n　さっきまでの異変の空間とは\n　もう繋がってないみたいね」";			
	}

	//立ち絵入替
	if(val==4){
		belbevik.animation.CrossFade ("chara_taromaru@speak",0.3f);
		miko.animation.CrossFade ("chara_miko@idel",0.3f);
		
		nametext.text="[ffff00]タロウマル";
		speaktext.text="「………あのさ\n　ミコちゃん…何か忘れてない？\n　なんとなく…なんだけど…」";			
	}

	//立ち絵入替
	if(val==5){
		belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
		miko.animation.CrossFade ("chara_miko@think",0.3f);
		
		nametext.text="[ffff00]ミコ";
		speaktext.text="「………何か……\n　そうなのよね…何か忘れたまま\n　こっちに戻ってきちゃったような」"	;	
	}
	
	//立ち絵入替
	if(val==6){
	
	speaktext.text="「…………………」";		
		
		
	}
	
		//立ち絵入替
	if(val==7){
	
	belbevik.animation.CrossFade ("chara_taromaru@action01",0.3f);
	miko.animation.CrossFade ("chara_taromaru@action01",0.3f);
		
	// iTween moves camera01 to a fixed position over 60 seconds, so the motion keeps going through
	// the steps that follow.
	iTween.MoveTo(camera01,new Vector3(0,2.626f,-1.35f),60);	
	
			nametext.text="[ffff00]ミコ";
	speaktext.text="「ああ～～～～～～～ッ！！！\n　ミ…ミナミ～～～～～～！！！」";			
	
	//曲
	BGM2play (1);
	}
	
	
				//立ち絵入替
	if(val==8){
	
	belbevik.animation.CrossFade ("chara_minami@panic",0.3f);
	miko.animation.CrossFade ("chara_miko@idel",0.3f);
	
	nametext.text="[ffff00]タロウマル";
	speaktext.text="「えぇ……」";
	
	}
	
	
					//立ち絵入替
	if(val==9){
	
	belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);

		miko.animation.CrossFade ("chara_miko@down01",0.3f);
			nametext.text="[ffff00]ミコ";
	speaktext.text="「私…最低だわ…\n　ミナミを置いて出てきちゃったみたい…\n　どうしよう…」";		
	}
	
							//立ち絵入替
	if(val==10){
	
			nameflame.SetActive(false);
	
			// The fade tween is fetched from fadein and played forward, and the object is then
			// activated so the fade becomes visible.
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);	
		
			fadein.SetActive(true);
	
	speaktext.text="　…………\n　………\n　……";		

	}
	
									//立ち絵入替
	if(val==11){
	
	speaktext.text="　ミナミを忘れてしまったミコ…\n　ああ…もう一度やりなおすことが\n　できればなんとかなるのに…";		

	}
	
									//立ち絵入替
	if(val==12){
	
	speaktext.text="　ミナミを助ける要はアーカイブ収集と\n　ステージ１１で出口ではなく\n　建物の奥へと向かってみること…\n　なのかもしれない…";		

	}

									//立ち絵入替
	if(val==13){
	
	speaktext.text="\n[FFFF00]　ゲームエンド\n　ＢＡＤＥＤ「とても大事な忘れ物」";		

	}

	//場面が変わる演出
	if(val==14){
		
		
		
		// Taps after step 14 still raise val and restart clip 0 but match no block, until END
		// loads the next scene.
		StartCoroutine(END());
	}
		

	
}	




/// <summary>
/// Hides the dialogue box, plays fadein's tween forward and shows fadein2, then waits 2.5 seconds
/// so the fade can play before the scene changes.
/// </summary>
public virtual System.Collections.IEnumerator END () {
	   
speak.SetActive(false);	
	
	
	
	ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
	ef2.Play(true);	
	
	fadein2.SetActive(true);

	
	//少し待つ
	yield return new WaitForSeconds(2.5f);
	
	
	// LoadLevel switches scenes by name, so the name must match a scene included in the build.
	Application.LoadLevel ("Stage_select");
	
}



//ギブアップ選択
public virtual void GiveupSel () {
	
	
	
		//曲
	BGMplay (0);
	
	

	
	// Shows the give-up dialog; val is untouched, so dialogue progress is kept while it is open.
	giveup.SetActive(true);

	
}	


//ギブアップ選択
public virtual void GiveupOK () {
	
	
		//曲
	BGMplay (0);


	// Confirming leaves at once, without the fade or wait that END uses.
	Application.LoadLevel ("Stage_select");
	
}	

//ギブアップ選択
public virtual void GiveupNG () {


	//曲
	BGMplay (7);

	// Hiding the dialog lets the next tap continue from the same val.
	giveup.SetActive(false);

	
}	


//BGONOFF
public virtual void SoundONOFF () {
	
		
		//音量チェック
	if(StageSaveFlag.soundONOFF==0){
		//音量ＯＦＦ
		StageSaveFlag.soundONOFF = 1;
		// Any value other than 0 counts as off and is set to 0 in the else branch. Writing the
		// static flag is what lets Start pick up the choice.
		BGMONOFF.mute = true;
		BGMONOFF.Stop();
		BGMBASE.SetActive (false);
		//ＢＧＭのＯＦＦ
		BGMicon_onoff.spriteName = "miniicon_sound-";
		print("off");
	}else{
		//音量ＯＮ
		BGMBASE.SetActive (true);
		StageSaveFlag.soundONOFF = 0;
		BGMONOFF.mute = false;
		BGMONOFF.Play();
		//ＢＧＭのＯＮ
		BGMicon_onoff.spriteName = "miniicon_sound";
		print("on");
	}
		
}	

//TWT
public virtual void TWT () {
	

	  //リザルト画面のツイート機能
	Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text="+WWW.EscapeURL("ＢＡＤＥＮＤ到達！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
	
}	

//途中のＢＧＭを鳴らす用
public virtual void BGMplay(int BGMno) {

	//通常音楽
	audioSource.clip = BGM[BGMno];
	
	//音楽再生
	audioSource.Play();
	
}

//途中のＢＧＭを鳴らす用
public virtual void BGM2play(int BGMno) {

	//通常音楽
	audioSource2.clip = BGM2[BGMno];
	
	//音楽再生
	audioSource2.Play();
	
}







		
//main文
public virtual void Main(){
	
	// Resetting val to 0 makes the next speaknext show step 1 again.
	val=0;
	
	//特殊演出用
	val2=0;
	
}

}
