/*
 * Runs a stage as a character-identification quiz: scripted dialogue, then rounds in which one of
 * ten characters, picked at random, slides across a gap and the player must tap the matching one.
 * The step counter val drives the coroutines speaknext, speaknext2 and speaknext3, and each call
 * advances it by one. The Sel_ handlers compare the tap against chara01_num, reset val and start
 * the next coroutine. test_val counts finished follow-up rounds: a correct tap at 8 leads to the
 * clear sequence, and any wrong tap runs QUIZ_NG, which returns to the stage select scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage02nagara : MonoBehaviour {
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
	
	public GameObject miko;
	public GameObject runaru;
	public GameObject takuto;
	
	public GameObject belbevik;
	public GameObject bucyo;
	public GameObject kasumi;
	
	public GameObject minami;
	public GameObject miwa;
	public GameObject homare;
	
	public GameObject kaicyo;
	public GameObject nagara;
	
	public GameObject camera01;
	public GameObject camera02;
	
	/// <summary>
	/// Index 0 to 9 of the character that crossed the gap this round, set by Random.Range(0, 10)
	/// and compared against each Sel_ handler's own fixed number.
	/// </summary>
	public int chara01_num;
	/// <summary>
	/// val is the dialogue step of whichever speaknext coroutine is running, and the Sel_ handlers
	/// set it back to 0 before starting the next one; test_val counts finished rounds after the
	/// first, so it runs from 0 to 8 across the quiz.
	/// </summary>
	public int val;public int test_val;

	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	
	public GameObject maincamera;
	public GameObject who_chara;
	public GameObject stageclear;public GameObject gameend;
	
	public UILabel nametext;
	public GameObject nameflame;
	
	public GameObject flame_none;
	public GameObject flame01;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	
	public GameObject cicon;
	
	public GameObject fadein;
	public TweenAlpha ef2;
	
	/// <summary>
	/// Resets the shared camera point, applies the saved sound setting, then opens the dialogue box
	/// with the stage goal; val keeps its default 0, so the first speaknext call runs step 1.
	/// </summary>
	public virtual void Start () {
		CharaMainCamera.cameraPoint = 0;
		
		// soundONOFF 0 means sound on and 1 means off; any other value leaves audioSource2, BGMBOX
		// and the icon as the scene set them.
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
		
		speak.SetActive(true);
		
		BGMplay(0);
		speaktext.text = "\n[FFFF00]　ステージ02　クリア条件\n　　「人物を当てよう」";
		
	}
	
	
	public virtual void Update () 
	{
	}
	
	/// <summary>
	/// Advances the intro dialogue one step per call. Steps 1 to 5 only change the text, the name
	/// plate and the teacher's animation. Step 6 picks the character and sets val to 7 itself, so
	/// the same call falls through into steps 7 and 8: after 0.5 s the character tweens to x -1.33
	/// over 1 s, and after another 1 s who_chara is shown for the answer.
	/// </summary>
	public virtual IEnumerator speaknext () {
		// With more than one finger down the call ends before val changes, so a multi-touch press
		// does not skip a step.
		if(Input.touchCount > 1) { yield break; }
		val = val+1;print(val+1);
		if(val == 1){
		BGMplay(0);
		speaktext.text = " 誰かに出された気がしたクイズ…\n そのれげぶ！クイズに答えた途端\n 部室の一部が歪み妙な光景が浮かんできた\n 無論びっくりする大人が一人";		
		}
		if(val == 2){
		BGMplay(0);
		nameflame.SetActive(true);
		nagara.animation.CrossFade("chara_takuto@speak",0.3f);
		nametext.text = "[ffff00]ナガラ先生";
		speaktext.text = "「オイオイオイ…\n　頭がおかしくなったわ…俺…\n　いったいなんなんだよこれは…\n　夢か？夢なのか？」";		
		}
		if(val == 3){
		BGMplay(0);
		nameflame.SetActive(false);
		nagara.animation.CrossFade("chara_nagara@idel",0.3f);
		speaktext.text = "　[ffff00]…ザ…ザザ……今から…\n　この隙間を一瞬だけ人物が横切る…\n　それが誰だったか答えてもらおう\n　教師のお前になら簡単だろう？";		
		effect[1].SetActive(false);		
		}
		if(val == 4){
		BGMplay(0);
		nameflame.SetActive(true);
		nagara.animation.CrossFade("chara_takuto@speak",0.3f);
		nametext.text = "[ffff00]ナガラ先生";
		speaktext.text = "「なんなんだ…エラそうに…\n　まぁ仕方ねぇ…付き合ってやるか\n　どうせ夢なら楽しませてもらおうか\n　昔やったビデオゲームみたいだしな」";		
		}
		if(val == 5){
		BGMplay(0);
		nameflame.SetActive(false);
		nagara.animation.CrossFade("chara_nagara@idel",0.3f);
		speaktext.text = "\n　[ffff00]……では\n　　　　第１問！！";		
		effect[1].SetActive(false);
		}
		if(val == 6){
			 // The int overload of Random.Range excludes the upper bound, giving 0 to 9, one value
			 // for each Sel_ handler below.
			 chara01_num = Random.Range(0, 10);//'0"Miko","1"Belbevik","2"Runaru","3"Bucyo"
			speak.SetActive(false);
			val = 7;
			yield return new WaitForSeconds(0.5f);
		}
		
		// Exactly one branch matches, because chara01_num is always 0 to 9 here.
		if(val == 7){
		if(chara01_num == 0){iTween.MoveTo(miko, new Vector3(-1.33f, 0.3f, 2.8f),1f);}
		if(chara01_num == 1){iTween.MoveTo(belbevik, new Vector3(-1.33f, 0.3f, 2.8f),1f);}
		if(chara01_num == 2){iTween.MoveTo(runaru, new Vector3(-1.33f, 0.3f, 2.8f),1f);}
		if(chara01_num == 3){iTween.MoveTo(bucyo, new Vector3(-1.33f, 0.3f, 2.8f),1f);}
		
		if(chara01_num == 4){iTween.MoveTo(minami, new Vector3(-1.33f, 0.3f, 2.8f),1f);}
		if(chara01_num == 5){iTween.MoveTo(miwa, new Vector3(-1.33f, 0.3f, 2.8f),1f);}
		if(chara01_num == 6){iTween.MoveTo(homare, new Vector3(-1.33f, 0.3f, 2.8f),1f);}
		if(chara01_num == 7){iTween.MoveTo(kaicyo, new Vector3(-1.33f, 0.3f, 2.8f),1f);}
		
		if(chara01_num == 8){iTween.MoveTo(kasumi, new Vector3(-1.33f, 0.3f, 2.8f),1f);}
		if(chara01_num == 9){iTween.MoveTo(takuto, new Vector3(-1.33f, 0.3f, 2.8f),1f);}
		
		yield return new WaitForSeconds(1f);
			val = 8;
		}
		
		if(val == 8){
			BGMplay(1);
			who_chara.SetActive(true);
		}
	}
	
	////////////////////////////////////////////////////問題２以降
	public virtual IEnumerator speaknext2 () {
		// Runs one follow-up round the same way as speaknext. The Sel_ call that starts it runs
		// step 1, the question banner. A later call runs steps 2 to 4 in one go through the same
		// fall-through, with a faster 0.8 s tween. Multi-touch returns early here too.
		if(Input.touchCount > 1) { yield break; }

		val = val+1;print(val+1);
		if(val == 1){
		BGMplay(2);
		who_chara.SetActive(false);
		speak.SetActive(true);
		nameflame.SetActive(false);
			// The banner number is test_val plus 2, because the first question came from
			// speaknext: test_val 0 shows question 2 and 7 shows question 9. Any other value
			// leaves the previous text in place.
			if(test_val == 0){speaktext.text = "\n　[ffff00]……では\n　　　　第２問！！";}
			if(test_val == 1){speaktext.text = "\n　[ffff00]……では\n　　　　第３問！！";}
			if(test_val == 2){speaktext.text = "\n　[ffff00]……では\n　　　　第４問！！";}
			if(test_val == 3){speaktext.text = "\n　[ffff00]……では\n　　　　第５問！！";}
			
			if(test_val == 4){speaktext.text = "\n　[ffff00]……では\n　　　　第６問！！";}
			if(test_val == 5){speaktext.text = "\n　[ffff00]……では\n　　　　第７問！！";}
			if(test_val == 6){speaktext.text = "\n　[ffff00]……では\n　　　　第８問！！";}
			if(test_val == 7){speaktext.text = "\n　[ffff00]……では\n　　　　第９問！！";}
		
		effect[1].SetActive(false);
		}
		
		if(val == 2){
			val = 3;
			 chara01_num = Random.Range(0, 10);//'0"Miko","1"Belbevik","2"Runaru","3"Bucyo"
			speak.SetActive(false);
			yield return new WaitForSeconds(0.5f);
		}
		
		if(val == 3){
		if(chara01_num == 0){iTween.MoveTo(miko, new Vector3(-1.33f, 0.3f, 2.8f),0.8f);}
		if(chara01_num == 1){iTween.MoveTo(belbevik, new Vector3(-1.33f, 0.3f, 2.8f),0.8f);}
		if(chara01_num == 2){iTween.MoveTo(runaru, new Vector3(-1.33f, 0.3f, 2.8f),0.8f);}
		if(chara01_num == 3){iTween.MoveTo(bucyo, new Vector3(-1.33f, 0.3f, 2.8f),0.8f);}
		
		if(chara01_num == 4){iTween.MoveTo(minami, new Vector3(-1.33f, 0.3f, 2.8f),0.8f);}
		if(chara01_num == 5){iTween.MoveTo(miwa, new Vector3(-1.33f, 0.3f, 2.8f),0.8f);}
		if(chara01_num == 6){iTween.MoveTo(homare, new Vector3(-1.33f, 0.3f, 2.8f),0.8f);}
		if(chara01_num == 7){iTween.MoveTo(kaicyo, new Vector3(-1.33f, 0.3f, 2.8f),0.8f);}

		if(chara01_num == 8){iTween.MoveTo(kasumi, new Vector3(-1.33f, 0.3f, 2.8f),0.8f);}
		if(chara01_num == 9){iTween.MoveTo(takuto, new Vector3(-1.33f, 0.3f, 2.8f),0.8f);}
		
		yield return new WaitForSeconds(1f);
			val = 4;
		}
		
		if(val == 4){
			BGMplay(1);			
			// Counting here, after the character has crossed, means that after the ninth question
			// test_val is 8, so the next correct tap goes to speaknext3.
			test_val = test_val+1;
			who_chara.SetActive(true);
		}
	}
	
	////////////////////////////////////////////////////キャラタッチ
	public virtual void Sel_miko () {
		
        // A correct tap resets val so the started coroutine begins at step 1, and places the
        // character at x 2.38, away from the -1.33 tween target, so its next MoveTo starts from
        // there. At test_val 8 the clear sequence runs; otherwise the next round starts. Every
        // handler below follows this pattern with its own index.
        if(chara01_num == 0){
		val =0;
		miko.transform.position = new Vector3(2.38f, 0.3f, 2.8f);
			if(test_val == 8){
			flame02.SetActive(false);//backflame
			flame03.SetActive(true);
			
			StartCoroutine_Auto(speaknext3());				
			} else {
			flame01.SetActive(false);//backflame
			flame02.SetActive(true);
			
			StartCoroutine_Auto(speaknext2());	
			}
		}else{
		// Any wrong tap ends the stage at once through QUIZ_NG; no branch lets the player retry
		// the round.
		StartCoroutine_Auto(QUIZ_NG());
		}
	}
	public virtual void Sel_belbevik () {
        if(chara01_num == 1){
		val =0;
		belbevik.transform.position = new Vector3(2.38f, 0.3f, 2.8f);
			if(test_val == 8){
			flame02.SetActive(false);//backflame
			flame03.SetActive(true);
			
			StartCoroutine_Auto(speaknext3());				
			} else {
			flame01.SetActive(false);//backflame
			flame02.SetActive(true);
			
			StartCoroutine_Auto(speaknext2());	
			}
		}else{
		StartCoroutine_Auto(QUIZ_NG());
		}
	}
	public virtual void Sel_runaru () {
        if(chara01_num == 2){
		val =0;
		runaru.transform.position = new Vector3(2.38f, 0.3f, 2.8f);
			if(test_val == 8){
			flame02.SetActive(false);//backflame
			flame03.SetActive(true);
			StartCoroutine_Auto(speaknext3());				
			} else {
			flame01.SetActive(false);//backflame
			flame02.SetActive(true);
			
			StartCoroutine_Auto(speaknext2());	
			}
		}else{
		StartCoroutine_Auto(QUIZ_NG());
		}
	}
	public virtual void Sel_bucyo () {
        if(chara01_num == 3){
		val =0;
		bucyo.transform.position = new Vector3(2.38f, 0.3f, 2.8f);
			if(test_val == 8){
			flame02.SetActive(false);//backflame
			flame03.SetActive(true);
			
			StartCoroutine_Auto(speaknext3());				
			} else {
			flame01.SetActive(false);//backflame
			flame02.SetActive(true);
			StartCoroutine_Auto(speaknext2());	
			}
		}else{
		StartCoroutine_Auto(QUIZ_NG());//失敗
		}
	}
	
	public virtual void Sel_minami () {
        if(chara01_num == 4){
		val =0;
		minami.transform.position = new Vector3(2.38f, 0.3f, 2.8f);
			if(test_val == 8){
			flame02.SetActive(false);//backflame
			flame03.SetActive(true);
			
			StartCoroutine_Auto(speaknext3());				
			} else {
			flame01.SetActive(false);//backflame
			flame02.SetActive(true);
			
			StartCoroutine_Auto(speaknext2());	
			}
		}else{
		StartCoroutine_Auto(QUIZ_NG());
		}
	}
	public virtual void Sel_miwa () {
        if(chara01_num == 5){
		val =0;
		miwa.transform.position = new Vector3(2.38f, 0.3f, 2.8f);
			if(test_val == 8){
			flame02.SetActive(false);//backflame
			flame03.SetActive(true);
			
			StartCoroutine_Auto(speaknext3());				
			} else {
			flame01.SetActive(false);//backflame
			flame02.SetActive(true);
			
			StartCoroutine_Auto(speaknext2());	
			}
		}else{
		StartCoroutine_Auto(QUIZ_NG());
		}
	}
	public virtual void Sel_homare () {
        if(chara01_num == 6){
		val =0;
		homare.transform.position = new Vector3(2.38f, 0.3f, 2.8f);
			if(test_val == 8){
			flame02.SetActive(false);//backflame
			flame03.SetActive(true);
			
			StartCoroutine_Auto(speaknext3());				
			} else {
			flame01.SetActive(false);//backflame
			flame02.SetActive(true);
			
			StartCoroutine_Auto(speaknext2());	
			}
		}else{
		StartCoroutine_Auto(QUIZ_NG());
		}
	}
	public virtual void Sel_kaicyo () {
        if(chara01_num == 7){
		val =0;
		kaicyo.transform.position = new Vector3(2.38f, 0.3f, 2.8f);
			if(test_val == 8){
			flame02.SetActive(false);//backflame
			flame03.SetActive(true);
			
			StartCoroutine_Auto(speaknext3());				
			} else {
			flame01.SetActive(false);//backflame
			flame02.SetActive(true);
			
			StartCoroutine_Auto(speaknext2());	
			}
		}else{
		StartCoroutine_Auto(QUIZ_NG());
		}
	}
	public virtual void Sel_kasumi () {
        if(chara01_num == 8){
		val =0;
		kasumi.transform.position = new Vector3(2.38f, 0.3f, 2.8f);
			if(test_val == 8){
			flame02.SetActive(false);//backflame
			flame03.SetActive(true);
			
			StartCoroutine_Auto(speaknext3());				
			} else {
			flame01.SetActive(false);//backflame
			flame02.SetActive(true);
			
			StartCoroutine_Auto(speaknext2());	
			}
		}else{
		StartCoroutine_Auto(QUIZ_NG());
		}
	}
	public virtual void Sel_takuto () {
        if(chara01_num == 9){
		val =0;
		takuto.transform.position = new Vector3(2.38f, 0.3f, 2.8f);
			if(test_val == 8){
			flame02.SetActive(false);//backflame
			flame03.SetActive(true);
			
			StartCoroutine_Auto(speaknext3());				
			} else {
			flame01.SetActive(false);//backflame
			flame02.SetActive(true);
			
			StartCoroutine_Auto(speaknext2());	
			}
		}else{
		StartCoroutine_Auto(QUIZ_NG());
		}
	}

	/// <summary>
	/// Fail sequence: plays sound 3, hides the answer and dialogue panels and starts the fade
	/// tween. After 1 s it shows the game-over panel with sound 4, and after a further 2.5 s it
	/// loads the Stage_select scene.
	/// </summary>
	public virtual IEnumerator QUIZ_NG () {
		BGMplay(3);
		
		who_chara.SetActive(false);
		speak.SetActive(false);
		// The TweenAlpha is fetched from fadein on each call; Play(true) runs it forward.
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		gameend.SetActive(true);
		BGMplay(4);	
		yield return new WaitForSeconds(2.5f);
		
		Application.LoadLevel ("Stage_select");
	}
	
	////////////////////////////////////////////////////クリア処理
	public virtual IEnumerator speaknext3 () {
		// Clear sequence in two calls: the Sel_ handler's call shows the closing message. The next
		// call fades out, shows the stage-clear panel, sets StageSaveFlag.stageEDnagara to 1 and
		// loads Stage_select after 2.8 s in total (0.5 s plus 2.3 s).
		if(Input.touchCount > 1) { yield break; }

		val = val+1;print(val+1);
		if(val == 1){
		BGMplay(2);
		who_chara.SetActive(false);
		speak.SetActive(true);
		nameflame.SetActive(false);
		speaktext.text = "\n　[ffff00]お見事！！\n　　　　これにて終了！！";		
		
		effect[1].SetActive(false);
		}
		if(val == 2){
		BGMplay(0);
		speak.SetActive(false);
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		stageclear.SetActive(true);
		BGMplay(5);	
		// The flag is set before the final wait, so it already holds 1 when the 2.3 s wait begins.
		StageSaveFlag.stageEDnagara = 1;
		yield return new WaitForSeconds(2.3f);
		
		Application.LoadLevel ("Stage_select");			
		}
	}
	
	/// <summary>
	/// Shows the give-up confirmation panel; GiveupOK leaves for Stage_select without setting any
	/// stage flag, and GiveupNG only hides the panel again.
	/// </summary>
	public virtual void GiveupSel () {
		BGMplay(0);
		giveup.SetActive(true);
	}
	public virtual void GiveupOK () {
		BGMplay(0);
		Application.LoadLevel ("Stage_select");
	}
	public virtual void GiveupNG () {
		BGMplay(7);
		giveup.SetActive(false);
	}
	/// <summary>
	/// Toggles the shared sound flag: 0 switches it to 1 and mutes BGMONOFF, and any other value
	/// counts as off, so it is switched back to 0 and sound is turned on.
	/// </summary>
	public virtual void SoundONOFF () {
		if(StageSaveFlag.soundONOFF == 0){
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
	public virtual void TWT () {
		Application.OpenURL("http://twitter.com/share?url=http://game.example/regebu_app.htm&text=" + WWW.EscapeURL("現在Ｎ２面攻略中！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
	}
	/// <summary>
	/// Swaps the clip on the single audioSource and restarts it, so each call cuts off whatever was
	/// playing; BGMno must be a valid index into BGM, or an IndexOutOfRangeException is thrown.
	/// </summary>
	public virtual void BGMplay (int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Works like BGMplay, but plays the BGM2 clips on audioSource2.
	/// </summary>
	public virtual void BGM2play (int BGMno) {
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	/// <summary>
	/// Resets both quiz counters to 0; here it is a plain public method, not a program entry point.
	/// </summary>
	public virtual void Main() {
		val = 0;
		test_val = 0;
	}
}
