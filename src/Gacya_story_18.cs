/*
 * Runs a tap-driven dialogue scene in which each call to speaknext raises the step counter val and
 * the matching if-block sets the speaker label, message text, animations, moves and sounds for
 * that step. At step 20 the sum of GacyaFlag.G_16 to G_19 is compared with 40 and val jumps to 31
 * (success path) or 21 (failure path). Both paths end by loading the "Gacya_story" scene after a
 * timed wait. Start and Update read the shared StageSaveFlag.soundONOFF flag, which SoundONOFF
 * toggles. BGMplay and BGM2play swap clips on two separate audio sources.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SocialPlatforms;
using Social = UnityEngine.Social;
using System.Collections.Generic;

[System.Serializable]
public class Gacya_story_18:MonoBehaviour {
	
	/// <summary>
	/// BGMplay indexes this array with 0, 1, 6, 7, 9 and 10, reading from audioSource.
	/// </summary>
	public AudioClip[] BGM=new AudioClip[6];
	public  AudioSource audioSource;
	/// <summary>
	/// BGM2play indexes this array with 0, 1 and 2, reading from audioSource2.
	/// </summary>
	public AudioClip[] BGM2=new AudioClip[3];
	public  AudioSource audioSource2;
	
	public GameObject BGMBOX;
	public GameObject lastmessage;

	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	public UILabel Moneytext;
	
	public GameObject nameflame;
	public UILabel nametext;//名前テキスト
	public UILabel speaktext;//メッセージテキスト
	public GameObject speak;
	public GameObject BOMB;

	/// <summary>
	/// Each of these four counters is shown during steps 15–18, one per tap, with its label and
	/// effect object below, and all four are hidden again at step 21 or 31.
	/// </summary>
	public GameObject num01;
	public GameObject num02;
	public GameObject num03;
	public GameObject num04;

	public UILabel numtext01;
	public UILabel numtext02;
	public UILabel numtext03;
	public UILabel numtext04;

	public GameObject efe01;
	public GameObject efe02;
	public GameObject efe03;
	public GameObject efe04;

	public GameObject cat01;
	public GameObject cat02;
	public GameObject cat03;
	public GameObject cat04;
	public GameObject devil;
	public GameObject smoke;

	/// <summary>
	/// Current dialogue step. speaknext increments it before checking it, so from 0 the first tap
	/// shows step 1. Some blocks reassign it so that a later block runs in the same call.
	/// </summary>
	public int val;

	
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;



	public GameObject gameclear;
	public GameObject gameend;
	public GameObject fadein;
	public TweenAlpha ef2;//フェードインを呼び出す処理
	public GameObject fadein2;
	public TweenAlpha ef3;//フェードインを呼び出す処理


		//--------------ここから始める処理----------------------------
		public void Start ()
	{
		// Only the values 0 and 1 are handled. Any other value leaves audioSource2 and BGMBOX as
		// they are.
		if (StageSaveFlag.soundONOFF==0) {
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}

		if (StageSaveFlag.soundONOFF==1) {
			audioSource2.mute = true;
			audioSource2.Stop();			
			BGMBOX.SetActive(false);
		}


		// Step 0's text is set here rather than in speaknext, because speaknext increments val
		// before choosing what to show.
		BGMplay (0);

		speak.SetActive(true);
		speaktext.text="明らかに異質な謎の空間\nそこに……そこに…？\n猫が４匹いる…？？\nどういうことなんですかね？これは…";//本文

	}




		public void Update()
	{
		// Re-applied every frame, so the icon follows the flag even when it is changed outside
		// SoundONOFF.
		if (StageSaveFlag.soundONOFF==0) BGMicon_onoff.spriteName="icon_sound";
		if (StageSaveFlag.soundONOFF==1) BGMicon_onoff.spriteName="icon_sound-";
		
		Moneytext.text=GacyaFlag.money.ToString();
	
		
		
	}


	public IEnumerator speaknext(){
		// Returns before the increment, so a touch with two or more fingers never advances a step.
		if (Input.touchCount >= 2) yield break;//マルチタッチする（処理中の連続呼び出し）対策

		val++;
		print (val+1);
		// Restarts clip 0 on every advance. Steps that call BGMplay themselves replace it
		// immediately, because both calls use the same source.
		BGMplay (0);

		if (val == 1) {
			nameflame.SetActive(true);
			cat02.animation.CrossFade ("chara_cat@speak", 0.3f);
			
			nametext.text="[ffff00]クロ猫";//名前
			speaktext.text="にゃあ…\nにゃんかおかしくにゃいか？";//本文
		}
		if (val == 2) {
			cat04.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat02.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]シロ猫";//名前
			speaktext.text="まぁもともと私たち猫は\n割と霊的なモノと近しいものが\n見える存在ではあるけどにゃ";//本文
		}
		if (val == 3) {
			cat03.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat04.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]トラ猫";//名前
			speaktext.text="うにゃーーー！\nにゃんで僕たちがこんにゃとこに\nどうでもいいから早く帰りたいにゃ！";//本文
		}
		if (val == 4) {
			smoke.SetActive (true);//モブ表示

			cat01.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat03.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]ハイ猫";//名前
			speaktext.text="待つにゃ…にゃ～んか\n嫌な予感がするにゃ";//本文
		}
		
		// Step 5 has no text of its own. It starts BGM2 clip 0 and sets val to 6, so the block
		// below shows step 6's line in this same call.
		if (val == 5) {
			BGM2play(0);
			val = 6;

		}
			
		if (val == 6) {
			iTween.MoveTo(devil,new Vector3(0.15f,0.6f,0.59f),1.0f);

			cat01.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]化け猫";//名前
			speaktext.text="にゃはははははは！！\n諸君…吾輩は化け猫である！\n今こそこの力をもって\n人間界を征服する時が来たのだ！";//本文
		}
		if (val == 7) {
			cat03.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat02.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]トラ猫";//名前
			speaktext.text="変なヤツが降ってきたにゃ…";//本文
		}
		
		if (val == 8) {
			cat02.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat03.animation.CrossFade ("chara_cat@idel", 0.3f);
			
			nametext.text="[ffff00]クロ猫";//名前
			speaktext.text="一応オレ達と同じ猫種みたいだぞ？\n言ってることおかしいけど";//本文
		}
		if (val == 9) {
			cat01.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat02.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]ハイ猫";//名前
			speaktext.text="誰かにそそのかされたんじゃにゃい？\nそういうの迷惑にゃんだよねー\nうちらにそんな気にゃいから";//本文
		}
		if (val == 10) {
			cat04.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat01.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]シロ猫";//名前
			speaktext.text="ふう…とりあえずコイツには\nお帰りいただいて\n何事もなかったことにしようにゃ";//本文
		}
		
		if (val == 11) {
			cat04.animation.CrossFade("chara_cat@idel" , 0.3f);
			devil.animation.CrossFade("chara_miko@kime" , 0.3f);

			nametext.text = "[ffff00]化け猫";//名前
			speaktext.text = "猫界の先を見ることが出来ぬとは…\n志を持たぬ者を導こうとした\n我が考えの愚かであったか…\nその身に教え込むしかにゃいようだ！";//本文
		}
		if (val == 12) {
			cat02.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat01.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]クロ猫";//名前
			speaktext.text="にゃんか偉そうなこといってて\n腹立つにゃあ…\nやっちゃいますかにゃ？";//本文
		}
		if (val == 13) {
			cat04.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat02.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]シロ猫";//名前
			speaktext.text="やってしまいましょうにゃ！";//本文
		}
		
		// The 40 points announced here match the threshold tested at step 20.
		if (val == 14) {
			nameflame.SetActive(false);
			nametext.text=string.Empty;//名前
			speaktext.text="チーム参加者の合計所持キャラ数が\n力となる…魔の力を打ち破れ！\n\n　[ffff00]-クリアポイント　40Ｐ-";//本文
		}


		if (val == 15) {
			BGMplay(10);
			cat01.animation.CrossFade ("chara_cat@speak", 0.3f);

			num01.SetActive(true);
			efe01.SetActive(true);
			numtext01.text=GacyaFlag.G_16.ToString();
			speaktext.text="　ハイ猫のトータルポイント\n\n　　　　　　　　[ffff00]"+GacyaFlag.G_16.ToString();//本文
		}
		if (val == 16) {
			BGMplay(10);
			cat02.animation.CrossFade ("chara_cat@speak", 0.3f);

			num02.SetActive(true);
			efe02.SetActive(true);
			numtext02.text=GacyaFlag.G_17.ToString();
			speaktext.text="　クロ猫のトータルポイント\n\n　　　　　　　　[ffff00]"+GacyaFlag.G_17.ToString();//本文
		}
		if (val == 17) {
			BGMplay(10);
			cat03.animation.CrossFade ("chara_cat@speak", 0.3f);

			num03.SetActive(true);
			efe03.SetActive(true);
			numtext03.text=GacyaFlag.G_18.ToString();
			speaktext.text="　トラ猫のトータルポイント\n\n　　　　　　　　[ffff00]"+GacyaFlag.G_18.ToString();//本文
		}
		if (val == 18) {
			BGMplay(10);
			cat04.animation.CrossFade ("chara_cat@speak", 0.3f);

			num04.SetActive(true);
			efe04.SetActive(true);
			numtext04.text=GacyaFlag.G_19.ToString();
			speaktext.text="　シロ猫のトータルポイント\n\n　　　　　　　　[ffff00]"+GacyaFlag.G_19.ToString();//本文
		}

		// Example: with G_16..G_19 equal to 12, 10, 9 and 8, this shows 39.
		if (val == 19) {
			speaktext.text="　全員のトータルポイント\n\n　　　　　　　　[ffff00]"+(GacyaFlag.G_16+GacyaFlag.G_17+GacyaFlag.G_18+GacyaFlag.G_19).ToString();//本文
		}



		if (val == 20) {
			// Since the target blocks come later in this method, they run in the same call. A sum
			// of 39 goes to 21 (failure), while 10+10+10+10=40 goes to 31 (success). Steps 26–30
			// are never reached.
			if ((GacyaFlag.G_16+GacyaFlag.G_17+GacyaFlag.G_18+GacyaFlag.G_19)>=40) {val=31;} else {val=21;}//トータル得点がクリア
		}




			
		if (val == 21) {
			num01.SetActive(false);
			num02.SetActive(false);
			num03.SetActive(false);
			num04.SetActive(false);

			cat01.animation.CrossFade ("chara_cat@idel", 0.3f);
			cat02.animation.CrossFade ("chara_cat@idel", 0.3f);
			cat03.animation.CrossFade ("chara_cat@idel", 0.3f);
			cat04.animation.CrossFade ("chara_cat@idel", 0.3f);

			speaktext.text="\n[ffff00]　　　クリアポイント不足…\n　　　　　　　撃破失敗！！";//本文
		}

		if (val == 22) {
			nameflame.SetActive(true);
			devil.animation.CrossFade("chara_miko@action01" , 0.3f);

			nametext.text = "[ffff00]化け猫";//名前
			speaktext.text ="笑止だにゃ！！\n諸君ら…出直してくるにゃ！！";//本文
		}
		
		
		// The bubble is hidden for the 0.8 s windup and the 1 s knockback. val is then set to 24,
		// so step 24's line appears once this coroutine resumes, without another tap.
		if (val == 23) {
			speak.SetActive(false);
			devil.animation.CrossFade("chara_homare@action01" , 0.3f);
			yield return new WaitForSeconds (0.8f);
			BGMplay(7);
			BOMB.SetActive(true);
			iTween.MoveTo(cat01,new Vector3(-1.59f,0.44f,-1.75f),1.0f);
			iTween.MoveTo(cat02,new Vector3(-0.66f,0.44f,-2.91f),1.0f);
			iTween.MoveTo(cat03,new Vector3(1.01f,0.44f,-2.83f),1.0f);
			iTween.MoveTo(cat04,new Vector3(1.81f,0.44f,-1.96f),1.0f);
			yield return new WaitForSeconds (1.0f);
			val=24;

		}	
		if (val == 24) {
			speak.SetActive(true);
			devil.animation.CrossFade("chara_miko@kime" , 0.3f);

			nametext.text = "[ffff00]化け猫";//名前
			speaktext.text ="にゃはははー！！\nさあ人間ども…見ているがいい！\n吾輩は…猫であるッ！！！";//本文
		}
		if (val == 25) {
			speak.SetActive(false);
			// The TweenAlpha is fetched from fadein here and played forward; fadein is then
			// activated.
			ef2= (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds (0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			// Including the earlier 0.8 s, the failure ending shows for about 3.3 s before the
			// scene is reloaded.
			yield return new WaitForSeconds (2.5f);//ｎ秒後に実行
			Application.LoadLevel("Gacya_story");
		}


		// Success branch entered from step 20. BGM2 switches to clip 2, and the counters are
		// hidden while the result text is shown.
		if (val == 31) {
			BGM2play(2);
			num01.SetActive(false);
			num02.SetActive(false);
			num03.SetActive(false);
			num04.SetActive(false);
			speaktext.text="\n[ffff00]　　　クリアポイント達成！\n　　　　　　　撃破成功！！";//本文
		}
		// Short flash: the fade tween plays forward, then after 0.4 s plays in reverse and its
		// object is deactivated, before the dialogue returns.
		if (val == 32) {
			speak.SetActive(false);
			fadein2.SetActive(true);
			ef3= (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
			ef3.Play(true);
			yield return new WaitForSeconds (0.4f);
			ef3.Play(false);
			fadein2.SetActive(false);

			speak.SetActive(true);
			nameflame.SetActive(true);
			devil.animation.CrossFade("chara_miko@down01" , 0.3f);
			nametext.text = "[ffff00]化け猫";//名前
			speaktext.text ="…………………\n　…………………\n……にゃん……\n　……だと……";//本文
		}

		if (val == 33) {
			nametext.text = "[ffff00]化け猫";//名前
			speaktext.text ="ばかにゃーーーー！！\n折角手に入れた力にゃのにー\nこんにゃはずじゃにゃいのにぃー！！";//本文
		}

		// The smoke object is moved for 2 s while the bubble is hidden. A hit sound plays after
		// 0.5 s, and after 2 more seconds val is set to 35, so step 35 runs in the same call and
		// deactivates the smoke.
		if (val == 34) {
			speak.SetActive(false);
			devil.animation.CrossFade("chara_miko@down02" , 0.3f);
			iTween.MoveTo(smoke,new Vector3(0.15f,-3f,2.8f),2.0f);
			yield return new WaitForSeconds (0.5f);
			BGMplay(7);

			yield return new WaitForSeconds(2.0f);
			val = 35;
			

		}
		if (val == 35) {
			speak.SetActive(true);
			// BGM2 changes to clip 1 for the closing conversation.
			BGM2play(1);
			smoke.SetActive(false);//モブ
			cat01.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat03.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]ハイ猫";//名前
			speaktext.text="アイツいったいにゃんだったんだ？";//本文
		}

		if (val == 36) {
			cat04.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat01.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]シロ猫";//名前
			speaktext.text="知らにゃいよ…\n異変の一種ってことじゃにゃいか？";//本文
		}
		
		if (val == 37) {
			cat02.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat04.animation.CrossFade ("chara_cat@idel", 0.3f);
		
			nametext.text="[ffff00]クロ猫";//名前
			speaktext.text="…このことはオレ達だけの\n秘密でいいよにゃあ…\nというか何もみにゃかった…\nということで";//本文
		}
		if (val == 38) {
			cat03.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat02.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]トラ猫";//名前
			speaktext.text="異変か…\nそんなことよりも今晩のご飯の方が\n僕たちには大事にゃー";//本文
		}
		
		if (val == 39) {
			cat01.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat03.animation.CrossFade ("chara_cat@idel", 0.3f);
	

			nametext.text="[ffff00]ハイ猫";//名前
			speaktext.text="にゃははは\nそうだにゃー";//本文
		}
		if (val == 40) {
			cat04.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat01.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]シロ猫";//名前
			speaktext.text="異変の元凶退治は人間に任せとくにゃ\nその為の人間にゃ…共存共栄";//本文
		}
		if (val == 41) {
			cat02.animation.CrossFade ("chara_cat@speak", 0.3f);
			cat04.animation.CrossFade ("chara_cat@idel", 0.3f);

			nametext.text="[ffff00]クロ猫";//名前
			speaktext.text="よしじゃあ帰ろうにゃ\nこっちから帰れそうな気がするにゃー";//本文
		}

		// Starts the fade-in on fadein and clears the name. Steps 43 and 44 only change the
		// narration text on top of it.
		if (val == 42) {
			nametext.text=string.Empty;
			nameflame.SetActive(false);
			ef2= (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			speaktext.text="かくして！！\n人知れず起こった\n異変が解決していた…のだった！";//本文
		}
		
		if (val == 43) {
			speaktext.text="自分たちの知らぬ所で\n想像もし得ない出来事が\n日々起こっては終わっていっている\n…そういうことなのだろう";//本文
		}
		if (val == 44) {
			speaktext.text="えっーと……\nこれでいいんですかね？";//本文
		}
		
		// Clear screen, clip 6, then after 3 s the same scene as the failure ending is loaded.
		if (val == 45) {
			speak.SetActive(false);
			gameclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds (3);//n秒後に実行
			Application.LoadLevel("Gacya_story");
		}



	}		


	/// <summary>
	/// Flips the shared flag between 0 and 1, and any non-zero value counts as "on" here and is
	/// switched to 0. It drives BGMONOFF and BGMBASE, which are different fields from the
	/// audioSource2 and BGMBOX used in Start.
	/// </summary>
	public void SoundONOFF () {
		if (StageSaveFlag.soundONOFF==0) {
			StageSaveFlag.soundONOFF=1;
			BGMONOFF.mute = true;
			//停止時
			BGMONOFF.Stop();	
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName="icon_sound-";
			print ("off");
		}
		else {
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF=0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();	
			BGMicon_onoff.spriteName="icon_sound";
			print ("on");
		}
		
	}
	
	

	/// <summary>
	/// Opens the lastmessage dialog and saves GacyaFlag.money to PlayerPrefs under a fixed key.
	/// Select_OK or Select_NO then answers it.
	/// </summary>
	public void Shutdown () {
		lastmessage.SetActive(true);
		PlayerPrefs.SetInt("「金」" , GacyaFlag.money);
		BGMplay(0);
	}
	
	public void Select_OK () {
		Application.LoadLevel("Gacya_story");//Okボタンクリック時
	}
	/// <summary>
	/// Closes the dialog opened by Shutdown and plays clip 1.
	/// </summary>
	public void Select_NO () {BGMplay(1);lastmessage.SetActive(false);}//Noボタンクリック時
	
	
	/// <summary>
	/// Setting the clip and calling Play restarts audioSource from the beginning of the new clip,
	/// cutting off whatever it was playing. An index outside BGM throws.
	/// </summary>
	public void BGMplay (int BGMno) {
		//引数で受け取ったBGMを変更して再生する
		audioSource.clip = BGM [BGMno];
		//BGMを再生
		audioSource.Play ();
	}	
	/// <summary>
	/// Same as BGMplay, but on audioSource2 with the BGM2 array, so the two sources can play at the
	/// same time.
	/// </summary>
	public void BGM2play (int BGMno) {
		//引数で受け取ったBGMを変更して再生する
		audioSource2.clip = BGM2 [BGMno];
		//BGMを再生
		audioSource2.Play ();
	}

	/// <summary>
	/// Resets the step counter so the next speaknext call shows step 1 again.
	/// </summary>
	public void Main () {
		val = 0;
	}
	
	
}
