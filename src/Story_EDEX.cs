/*
 * Runs a tap-advanced ending scene between Miko and a second Miko object, followed by a reunion.
 * Start applies the saved sound setting and shows the opening narration. Each speaknext call
 * raises val and runs the block matching it. Step 3 sets val to 4 and step 18 sets it to 27, so
 * those jumps fall straight into the next block in the same call and values 19 to 26 are never
 * shown. Fades run at steps 15 and 34, and step 27 reverses the fade from step 15 through ef2.
 * Step 40 starts END, which fades out and loads stage select.
 */
using UnityEngine;

using Boo.Lang.Runtime;

[System.Serializable]
public class Story_EDEX : MonoBehaviour {

	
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
public GameObject miko2;						//ミコドッペル
public GameObject runaru;							//ルナール
public GameObject belbevik;							//タロウマル
public GameObject bucyo;							//部長

public GameObject camera01;							//カメラ位置01
public GameObject camera02;							//カメラ位置02
public GameObject camera03;							//カメラ位置03


/// <summary>
/// Step counter. It is not strictly sequential: speaknext rewrites it at steps 3 and 18, so the
/// values 3 and 18 act only as jump points.
/// </summary>
public int val;										//選択肢進行番号
public int val2;									//特殊演出発動番号


/// <summary>
/// Kept hidden until step 17, when it appears along with the other characters for the reunion.
/// </summary>
public GameObject obj;								//ごしゅごしん


/// <summary>
/// Turned on at step 11 and off again at step 15.
/// </summary>
public GameObject kira;							//入り口燭台演出用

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
/// Third fade object, used only at step 34 to cover the screen before the closing narration.
/// </summary>
public GameObject fadein3;							//フェードイン用



/// <summary>
/// Shared between steps: step 15 stores fadein2's tween here and step 27 plays it backward.
/// Fetching a different tween in between would make step 27 reverse the wrong fade.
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

  speaktext.text=" 全ての謎を解き異変を解決したミコ\n 謎の空間で彼女はもう一人の彼女と\n 向かい合っている…"	;
	
}	
	
public virtual void speaknext () {
	
	
	
	// Touches with two or more fingers return before val changes, so only a single-finger tap
	// advances the dialogue.
	if(Input.touchCount>1){

		return;

	}

	
	// The increment comes before the checks, and the checks are separate ifs, so a block that
	// rewrites val can pass control to a later block in the same call.
	val++;

	// Logs one more than the step number, e.g. 2 while step 1 is showing.
	print(val+1);

	
	//曲
	BGMplay (0);


	//セリフ進行

	//セリフ切り替わり演出
	if(val==1){
		
		miko.animation.CrossFade ("chara_miko@action01",0.3f);	

		nameflame.SetActive(true);

		nametext.text="[ffff00]ミコ";
	speaktext.text="「えーっと…ドッペルゲンガー？\n　……まあアンタと会うのは\n　これで三度目…よね？」"	;
		
	}

	//立ち絵入替
	if(val==2){

		miko2.animation.CrossFade ("chara_nyaru@speak",0.3f);
		miko.animation.CrossFade ("chara_miko@idel",0.3f);
	
		nametext.text="[ffff00]ミコドッペル";
		speaktext.text="「そうね…\n　今日はお別れを言いにきたわ」"	;
		
	}


	//曲
	if(val==3){
		
		// Play is called here and again inside BGM2play, which first swaps the clip, so the track
		// heard is BGM2[1].
		audioSource2.Play();


		BGM2play (1);
		
		// Setting 4 makes the following val==4 check true in this same call. One tap therefore
		// changes the music and shows step 4's line, and the next tap goes to 5.
		val=4;
		
	}

	//立ち絵入替
	if(val==4){
		miko.animation.CrossFade ("chara_miko@speak",0.3f);
		miko2.animation.CrossFade ("chara_nyaru@idel",0.3f);

		nametext.text="[ffff00]ミコ";
		speaktext.text="「お別れ………\n　といってもアンタは私でしょ？\n　別れるもなにもないんじゃないの？」"	;			
	}

	//立ち絵入替
	if(val==5){
		miko2.animation.CrossFade ("chara_nyaru@speak",0.3f);
		miko.animation.CrossFade ("chara_miko@idel",0.3f);

		nametext.text="[ffff00]ミコドッペル";
		speaktext.text="「私はあなたの抑え込んでいた感情と\n　異変の力…いうなれば父さんの\n　娘の私に会いたいという\n　無意識の願いが生んだ存在なのよ」"	;			
	}

	//立ち絵入替
	if(val==6){
		miko.animation.CrossFade ("chara_miko@think",0.3f);
		miko2.animation.CrossFade ("chara_nyaru@idel",0.3f);
		
		nametext.text="[ffff00]ミコ";
		speaktext.text="「…お父さんが死んじゃった時は\n　私はボロボロだったわね…\n　転校してからは変わらなきゃ…って\n　そういうのは隠してきたけど」"	;			
	}

	//立ち絵入替
	if(val==7){
		miko2.animation.CrossFade ("chara_nyaru@speak",0.3f);
		miko.animation.CrossFade ("chara_miko@idel",0.3f);

		nametext.text="[ffff00]ミコドッペル";
		speaktext.text="「でもアンタは立ち直れた…\n　悲しみを乗り越えて強くなれたのよ\n　もちろんまわりの皆のおかげ\n　…ってのは大きいわね」"	;			
	}

	//立ち絵入替
	if(val==8){
		miko.animation.CrossFade ("chara_miko@action01",0.3f);
		miko2.animation.CrossFade ("chara_nyaru@idel",0.3f);
		
		nametext.text="[ffff00]ミコ";
		speaktext.text="「わかってるわよ…\n　皆のおかげよ…当然じゃない\n　私は強くなんかないわ」"	;			
	}

	//立ち絵入替
	if(val==9){
		miko2.animation.CrossFade ("chara_nyaru@speak",0.3f);
		miko.animation.CrossFade ("chara_miko@idel",0.3f);
		
		nametext.text="[ffff00]ミコドッペル";
		speaktext.text="「そして今回…ついに父さんと\n　向かい合ってちゃんと決別できた\n　ね…もう私の存在要因はないわ」"	;			
	}

	//立ち絵入替
	if(val==10){
		miko.animation.CrossFade ("chara_miko@think",0.3f);
		miko2.animation.CrossFade ("chara_nyaru@idel",0.3f);
		
		nametext.text="[ffff00]ミコ";
		speaktext.text="「もしかしてこれまでの異変は\n　実は父さんが私の為に\n　起こしてたものなのかしら…？」"	;			
	}

	//立ち絵入替
	if(val==11){
		miko2.animation.CrossFade ("chara_nyaru@speak",0.3f);
		miko.animation.CrossFade ("chara_miko@idel",0.3f);
		
		nametext.text="[ffff00]ミコドッペル";
		speaktext.text="「さぁ…どうかしらね\n　ふふん…それはアナタが好きに\n　とらえていいんじゃない？\n　………そろそろね」"	;			
		
		// The object appears as the second character says the time has come, and step 15 hides it
		// again.
		kira.SetActive(true);
		
	}

	//立ち絵入替
	if(val==12){
		miko.animation.CrossFade ("chara_miko@speak",0.3f);
		miko2.animation.CrossFade ("chara_nyaru@idel",0.3f);
		
		nametext.text="[ffff00]ミコ";
		speaktext.text="「そう…アンタ消えるのね\n　寂しいとは思わないわよ\n　アンタは私に帰ってくるだけだから」"	;			
	}

	//立ち絵入替
	if(val==13){
		miko2.animation.CrossFade ("chara_nyaru@speak",0.3f);
		miko.animation.CrossFade ("chara_miko@idel",0.3f);
		
		nametext.text="[ffff00]ミコドッペル";
		speaktext.text="「ふん…ちゃんと悲しみも\n　記憶として受け入れたうえで\n　生きていこうっていうのね…」"	;			
	}

	//立ち絵入替
	if(val==14){
		miko.animation.CrossFade ("chara_miko@speak",0.3f);
		miko2.animation.CrossFade ("chara_nyaru@idel",0.3f);
		
		nametext.text="[ffff00]ミコ";
		speaktext.text="「じゃあね…私」"	;			
	}

	//立ち絵入替
	if(val==15){
	// This assignment is what step 27 relies on to reverse the same fade later.
	ef2 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
ef2.Play(true);	

fadein2.SetActive(true);



		miko2.animation.CrossFade ("chara_nyaru@speak",0.3f);
		miko.animation.CrossFade ("chara_miko@idel",0.3f);

		nametext.text="[ffff00]ミコドッペル";
		// Repeats step 14's line, this time spoken by the second character as the fade starts.
		speaktext.text="「じゃあね…私」"	;	

		kira.SetActive(false);
		
	}

	//立ち絵入替
	if(val==16){
	
		nametext.text="[ffff00]ミコドッペル";
		speaktext.text="「………ありがとう」"	;	
		
	}

	//立ち絵入替
	if(val==17){
		
		// The second character leaves and the four companions appear behind the darkened screen,
		// ready for the reunion once the fade is reversed at step 27.
		miko2.SetActive(false);
		
		belbevik.SetActive(true);
		obj.SetActive(true);
		runaru.SetActive(true);
		bucyo.SetActive(true);
	
		nameflame.SetActive(false);
	
		speaktext.text="　…………\n　………\n　……";	
	
	}

	//立ち絵入替
	if(val==18){
		
		
		
		audioSource2.Play();


		// Switches audioSource2 to BGM2[2]. The Play call just above is replaced by this one after
		// the clip swap.
		BGM2play (2);
		
		// Jumping to 27 runs the step 27 block in this same call. Values 19 to 26 are skipped, and
		// the next tap goes to 28.
		val=27;
		
	}

	//立ち絵入替
	if(val==27){
		
		nameflame.SetActive(true);
		
				// Play(false) runs fadein2's tween, stored at step 15, in reverse, lifting the
				// fade so the regrouped characters become visible.
				ef2.Play(false);	
				
		belbevik.animation.CrossFade ("chara_taromaru@smile",0.3f);
		
		nametext.text="[ffff00]タロウマル";
		speaktext.text="「ミコちゃん！\n　よかった…よかった…\n　今度こそ本当に戻ってきたよ」"	;			
	}

	//立ち絵入替
	if(val==28){
		miko.animation.CrossFade ("chara_miko@speak",0.3f);
		belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
		
		nametext.text="[ffff00]ミコ";
		speaktext.text="「タロマル…ルナールさん…\n　ついでに部長まで…」"	;			
	}

	//立ち絵入替
	if(val==29){
		miko.animation.CrossFade ("chara_miko@idel",0.3f);
		bucyo.animation.CrossFade ("chara_bucyo@speak",0.3f);
		
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="「誰がついでに…やねん！\n　まぁええわ皆無事やったしな！\n　今回もお疲れミコちゃん」"	;			
	}

	//立ち絵入替
	if(val==30){
		runaru.animation.CrossFade ("chara_runaru@speak",0.3f);
		bucyo.animation.CrossFade ("chara_bucyo@idel",0.3f);
		
		nametext.text="[ffff00]ルナール先輩";
		speaktext.text="「ふふふ…それにしても\n　なんだかこうして正式れげぶ！の\n　４人だけが揃うのは久しぶりだね」"	;			
	}

	//立ち絵入替
	if(val==31){
		runaru.animation.CrossFade ("chara_runaru@idel",0.3f);
		bucyo.animation.CrossFade ("chara_bucyo@speak",0.3f);
		
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="「おっ…せやな！\n　よう考えたらこういう異変の\n　始まりも俺ら４人やったな\n　なんや懐かしいわー」"	;			
	}

	//立ち絵入替
	if(val==32){
		bucyo.animation.CrossFade ("chara_bucyo@idel",0.3f);
		belbevik.animation.CrossFade ("chara_taromaru@smile",0.3f);
		
		nametext.text="[ffff00]タロウマル";
		speaktext.text="「本当だ！！\n　あはは！色々大変だったけど…\n　でもなんだろう…楽しかったよね」"	;			
	}

	//立ち絵入替
	if(val==33){
		// Uses a 1.0-second crossfade, longer than the 0.3 seconds used elsewhere, so the pose
		// change is slower.
		miko.animation.CrossFade ("chara_miko@tere",1.0f);
		belbevik.animation.CrossFade ("chara_taromaru@idel",0.3f);
		
		nametext.text="[ffff00]ミコ";
		speaktext.text="（もう…アンタたち…\n　でもそんなアンタ達だったから\n　私はこうしてここにいるのよ…）"	;			
	}

	//立ち絵入替
	if(val==34){
		nameflame.SetActive(false);
	
	// ef2 now points at fadein3's tween, so the earlier fadein2 tween is no longer reachable
	// through it.
	ef2 = (TweenAlpha)fadein3.GetComponent(typeof(TweenAlpha));
	ef2.Play(true);	

	fadein3.SetActive(true);

	
	speaktext.text="　…………\n　………\n　……";	
	
	
	
	}

	//立ち絵入替
	if(val==35){
	
	speaktext.text="　ミコは自分の心の中にあったモノと\n　決着をつけることができた…"	;		
	
	}

	//立ち絵入替
	if(val==36){
	
	speaktext.text="　元の世界に戻った彼女を\n　迎えてくれたのはいつもと変わらない\n　しかしかけがえのない\n　大切な仲間という存在だった"	;		
	
	}

	//立ち絵入替
	if(val==37){
	
	speaktext.text="　過去は変えられない…でも\n　これから先の未来を友に進んでくれる\n　人が傍にいてくれる…\n　これはとてもありがたいことなのだ…"	;		
	
	}

	//立ち絵入替
	if(val==38){
	
	speaktext.text="　今更ながらそのことを強く感じた\n　それを気づかせてくれたのは\n　積み重ねてきた彼女の\n　過去そのものだったのだ…"	;		
	
	}

	//立ち絵入替
	if(val==39){
	
	// The ending image appears together with the clear message.
	EDpic.SetActive(true);
	
	speaktext.text="\n[FFFF00]　ゲームクリア！\n　ＥＤ-ＥＸ-「過去を経て未来へ」";		

	}

	//場面が変わる演出
	if(val==40){
		
		
		
		// Taps after step 40 still raise val and restart clip 0 but match no block, until END
		// loads the next scene.
		StartCoroutine(END());
	}
		

	
}	




/// <summary>
/// Hides the dialogue box, fades in fadein and waits 3.5 seconds before changing scenes, one second
/// longer than Story_ED05's END.
/// </summary>
public virtual System.Collections.IEnumerator END () {
	   
speak.SetActive(false);	
	
	
	
	ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
	ef2.Play(true);	

	fadein.SetActive(true);

	
	//少し待つ
	yield return new WaitForSeconds(3.5f);
	
	
	Application.LoadLevel ("Stage_select");
	
}



//ギブアップ選択
public virtual void GiveupSel () {
	
	
	
		//曲
	BGMplay (0);
	
	

	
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
		// Any value other than 0 counts as off and is set to 0 in the else branch. Start reads
		// this static flag when the next scene opens.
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
	Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text="+WWW.EscapeURL("ＥＤ-ＥＸ-到達！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
	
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
	
	// Resetting val to 0 makes the next speaknext show step 1, after which the step 3 jump applies
	// again.
	val=0;
	
	//特殊演出用
	val2=0;
	
}

}
