/*
 * Plays a cutscene as a chain of dialogue steps. Start applies the shared sound flag, plays clip 0
 * and shows the opening narration. Each run of the speaknext coroutine raises val by one and runs
 * the block for that value. A block sets the speaker name and text, cross-fades the animations of
 * the character objects and shows or hides effect objects. Step 20 loads the stage-select scene.
 * Separate handlers cover the give-up dialog, the sound toggle and a share link, and Main resets
 * the step counters.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Story_06ss_belbevik : MonoBehaviour{
/// <summary>
/// Clips played through audioSource by BGMplay. Clip 0 is replayed at every dialogue advance and
/// every give-up button.
/// </summary>
public AudioClip[] BGM = new AudioClip[6];
public AudioSource audioSource;

/// <summary>
/// Clips for audioSource2, played by BGM2play. Start mutes or unmutes that source according to the
/// saved sound flag.
/// </summary>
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
public GameObject bucyo;
public GameObject kasumi;
public GameObject camera01;
public GameObject camera02;

/// <summary>
/// Current dialogue step. Zero at load, so the first speaknext call runs the block for step 1.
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

public GameObject flame01;
public GameObject flame02;
public GameObject flame03;
public GameObject flame04;
public GameObject cicon;

public GameObject fadein;
public TweenAlpha ef2;

public void Start () {

	// A flag of 0 turns the sound on and 1 turns it off. Any other value leaves audioSource2,
	// BGMBOX and the icon as the scene set them.
	if(StageSaveFlag.soundONOFF == 0){
	BGMBOX.SetActive(true);
		audioSource2.mute = false;
		audioSource2.Play();
		BGMicon_onoff.spriteName = "miniicon_sound"; 
	}

	if(StageSaveFlag.soundONOFF == 1){
		audioSource2.mute = true;
		audioSource2.Stop();
		BGMBOX.SetActive(false);
		BGMicon_onoff.spriteName = "miniicon_sound-";
	}

	BGMplay(0);

speak.SetActive(true);
	speaktext.text = " ゲームセンター内を探索中の三人\n …と衣装を手に入れたと同時に\n 通路へのシャッターが開き\n 外から一人の女性が入ってきた";
}


public void Update () {
}

/// <summary>
/// This is an iterator, so it must be run through StartCoroutine. Calling it as a plain method only
/// creates the iterator and none of the body runs.
/// </summary>
public IEnumerator speaknext(){
	// With more than one finger down the call returns before counting, so val stays the same.
	if (Input.touchCount > 1) yield break;
	val ++;
	// Logs one more than the new step. For example, after the first tap val is 1 and 2 is printed.
	print (val+1);
	BGMplay(0);

	if(val == 1){
			nameflame.SetActive(true);
		 bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
		nametext.text = "[ffff00]サギヤマ部長";
		speaktext.text = "「おっ！シャッターが開いたみたいや\n　これで更に先に進めるわけやなー\n　…ん？誰か来るで？」";
	}

	// The dialogue box is hidden while kasumi moves over two seconds. The one-second wait makes
	// her idle animation start halfway through the move.
	if(val == 2){
		nameflame.SetActive(false);
		speak.SetActive(false);
	
		 bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
		
			iTween.MoveTo(kasumi,new Vector3(1.115f,-0.046f,-0.191f),2);
		yield return new WaitForSeconds(1f);
		kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
	}

if(val == 3){
		nameflame.SetActive(true);
	speak.SetActive(true);

	belbevik.animation.CrossFade("chara_taromaru@action01", 0.3f);
		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "「あ…あなたはたしか\n　生徒会書記のカスミさん…\n　どうしてこんなところに？」";

	// Each effect object is shown for a single step and hidden at the next, for example effect[0]
	// at step 3 and effect[1] at step 6. effect[7], shown at step 18, stays active until the scene
	// is unloaded.
	effect[0].SetActive(true);
	}
	if(val == 4){

		belbevik.animation.CrossFade("chara_taromaru@idel", 0.3f);
		kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);

		nametext.text = "[ffff00]カスミ嬢";
		speaktext.text = "「あらあらあら\n　生徒会のお手伝いをしてくれてる\n　タロウマル君じゃない…\n　うふふ奇遇ね」";

		effect[0].SetActive(false);
	}

	if(val == 5){

		kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
		lcium.animation.CrossFade("chara_miko@think", 0.3f);

		nametext.text = "[ffff00]ルシウムさま";
		speaktext.text = "「お兄さんと知り合いですの？\n　じゃあ安心していいのかしら\n　女の人ですし…」";
	}

	if(val == 6){

		 bucyo.animation.CrossFade("chara_bucyo@think", 0.3f);
		lcium.animation.CrossFade("chara_lcium@idel", 0.3f);

		nametext.text = "[ffff00]サギヤマ部長";
		speaktext.text = "「生徒会の人か…大丈夫かいな\n　副会長とか生徒会長さんらは\n　あまり俺らをいい目で見てへんやろ？」";

		effect[1].SetActive (true);
	}

	if(val == 7){

		 bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
		kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);

		nametext.text = "[ffff00]カスミ嬢";
		speaktext.text = "「あー…うふふ\n　大丈夫ですわよ…私は別に生徒会の\n　風紀とか規律とか興味ないですし」";
		effect[1].SetActive (false);
	}



	if(val == 8){

		belbevik.animation.CrossFade("chara_taromaru@speak", 0.3f);
		kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);

		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "「まあ…なんというかカスミさんは\n　ちょっと生徒会の人っぽくないというか\n　いや仕事はできる人なんだけど\n　熱意…あ…忠誠心はないというか…」";
	}


	if(val == 9){

		belbevik.animation.CrossFade("chara_taromaru@idel", 0.3f);
		kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);

		nametext.text = "[ffff00]カスミ嬢";
		speaktext.text = "「もう…タロウマル君ひどーい\n　でもそういうのは確かに無いわねぇ\n　だから別に目の敵にしてないわ\n　それに今は困ってるし…」";
	}


	if(val == 10){

		belbevik.animation.CrossFade("chara_taromaru@speak", 0.3f);
		kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);

		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "「あっ！そうだよ！\n　カスミさんなんでここにいるんです？\n　…というか大丈夫でしたか？」";
		effect[2].SetActive (true);
	}

	if(val == 11){

		belbevik.animation.CrossFade("chara_taromaru@idel", 0.3f);
		kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);

		nametext.text = "[ffff00]カスミ嬢";
		speaktext.text = "「ショッピングに来たんだけど\n　なんか様子がおかしくなっちゃって…\n　うろうろしてたらここから\n　人の声が聞こえて…それで」";
		effect[2].SetActive (false);
	}


	if(val == 12){

		kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
		lcium.animation.CrossFade("chara_lcium@speak", 0.3f);

		nametext.text = "[ffff00]ルシウムさま";
		speaktext.text = "「このお姉さんも私たちと\n　大体同じような事情みたいですわね」";
	}

	if(val == 13){

		 bucyo.animation.CrossFade("chara_bucyo@speak", 0.3f);
		lcium.animation.CrossFade("chara_lcium@idel", 0.3f);

		nametext.text = "[ffff00]サギヤマ部長";
		speaktext.text = "「まあほっておくわけにも\n　いかへんやろなぁ…」";
	}


	if(val == 14){

		 bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
		belbevik.animation.CrossFade("chara_miko@action01", 0.3f);

		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "「そうだね…ということでカスミさん\n　今は異常現象に巻き込まれてるので\n　僕についてきてくれませんか？\n　どうにかできるよう頑張るから！」";

		effect[3].SetActive (true);
	}

	if(val == 15){

		belbevik.animation.CrossFade("chara_taromaru@idel", 0.3f);
		kasumi.animation.CrossFade("chara_kasumi@speak", 0.3f);

		nametext.text = "[ffff00]カスミ嬢";
		speaktext.text = "「うふふ～タロウマル君に？\n　いいわよ～ついてくついてく\n　珍しく強気な君も可愛いわねぇ」";
		effect[3].SetActive (false);
		effect[4].SetActive (true);
	}

	if(val == 16){

		 bucyo.animation.CrossFade("chara_miko@down01", 0.3f);
		kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);

		nametext.text = "[ffff00]サギヤマ部長";
		speaktext.text = "「……\n　大丈夫かいな…\n　なんや不安やわー」";
		effect[4].SetActive(false);
		effect[5].SetActive (true);
	}


	if(val == 17){

		lcium.animation.CrossFade("chara_miko@down01", 0.3f);

		nametext.text = "[ffff00]ルシウムさま";
		speaktext.text = "「……\n　奇遇ですわね\n　私も同じ思いですわ…」";
		effect[5].SetActive(false);
		effect[6].SetActive (true);
	}

	if(val == 18){

		 bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
		lcium.animation.CrossFade("chara_lcium@idel", 0.3f);
		belbevik.animation.CrossFade("chara_taromaru@smile", 0.3f);

		nametext.text = "[ffff00]タロウマル";
		speaktext.text = "「ま…まあまあ\n　とにかく先へ進んでみようよ」";
		effect[6].SetActive(false);
		effect[7].SetActive (true);
	}


	if(val == 19){
		nameflame.SetActive(false);
		speaktext.text = "　クセのあるチームメンバーとなった\n　タロウマルたちのグループ…\n　異変解決を目指して更に先へと進む";
	}

	// Step 20 leaves the scene. Any later value matches no block, so a call only replays clip 0.
	if(val == 20)Application.LoadLevel("Stage_select");

	
}


public void speaknext2 () {

	// Same multi-touch guard as speaknext. Here only val2 is counted and clip 0 replayed, with no
	// dialogue change.
	if (Input.touchCount > 1) return;
	val2 ++;
	print (val2+1);
	BGMplay(0);

}


public void GiveupSel () {
	BGMplay(0);
	giveup.SetActive(true);
}


/// <summary>
/// Confirming give-up loads the same scene that step 20 loads.
/// </summary>
public void GiveupOK () {
	BGMplay(0);
	Application.LoadLevel("Stage_select");
}

public void GiveupNG () {
	BGMplay(7);
	giveup.SetActive(false);
}


/// <summary>
/// Flips the shared static flag, so the choice carries over to other scenes that read
/// StageSaveFlag. Any value other than 0 falls into the else branch and becomes 0, meaning on.
/// </summary>
public void SoundONOFF () {

	if(StageSaveFlag.soundONOFF == 0){
		StageSaveFlag.soundONOFF = 1;
		BGMONOFF.mute = true;
		BGMONOFF.Stop();
		BGMBASE.SetActive(false);
		BGMicon_onoff.spriteName = "miniicon_sound-";
		print ("off");
	}else{
		BGMBASE.SetActive(true);
		StageSaveFlag.soundONOFF = 0;
		BGMONOFF.mute = false;
		BGMONOFF.Play();
		BGMicon_onoff.spriteName = "miniicon_sound";
	print ("on");
	}
}

public void TWT () {
	Application.OpenURL ("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text="+WWW.EscapeURL("６面シナリオ中 コスプレ系脱出ゲーム「れげぶ！-結-」"));
}


/// <summary>
/// Swaps the clip on the shared source and restarts it, cutting off any clip still playing. An
/// index outside the BGM array throws.
/// </summary>
public void BGMplay(int BGMno){
	audioSource.clip = (BGM[BGMno]);
	audioSource.Play ();
}

public void BGM2play(int BGMno){
	audioSource2.clip = (BGM2[BGMno]);
	audioSource2.Play ();
}

/// <summary>
/// Resetting both counters makes the next speaknext call run step 1 again.
/// </summary>
public void Main (){
val = 0;
val2 = 0;

}
}
