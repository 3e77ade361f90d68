/*
 * Runs a click-driven story scene in which an integer step counter selects which dialogue,
 * animation, camera and music changes to apply. Start sets the scenario track's mute state from
 * StageSaveFlag.soundONOFF, plays BGM clip 0 and shows the opening text, while Update redraws the
 * sound icon and money label every frame. Each speaknext coroutine call increments val and then
 * runs whichever step blocks match, and some blocks reassign val so that a later block runs in the
 * same call. Step 23 compares a sum of eight GacyaFlag counters with 111, sending the story down a
 * losing path or a clearing path, and both paths end by loading the Gacya_story scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gacya_story_19 : MonoBehaviour
{
	//BGM変数
	public AudioClip[] BGM = new AudioClip[6];
    //BGM制御変数
    public AudioSource audioSource;
	//シナリオ用BGM変数
	public AudioClip[] BGM2 = new AudioClip[3];
	//シナリオ用BGM制御変数
	public AudioSource audioSource2;
    //BGMOFF
    public GameObject BGMBOX;
    //終了変数
    public GameObject lastmessage;
    //BGMON/OFFアイコン
    public UISprite BGMicon_onoff;
    /// <summary>
    /// BGMONOFF and BGMBASE are what the SoundONOFF button mutes and hides, whereas Start applies
    /// the saved setting to audioSource2 and BGMBOX instead.
    /// </summary>
    public AudioSource BGMONOFF;
    public GameObject BGMBASE;
    public GameObject ENDicon_on;
	public GameObject ENDicon_off;
    //持ち金
    public UILabel Moneytext;
    //会話枠
    public GameObject nameflame;
    public UILabel nametext;
	public UILabel speaktext;
    public GameObject speak;
    //結果表記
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
	//キャラカメラ
	public GameObject camera01;
    public GameObject camera02;
	public GameObject camera03;
	//背景
	public GameObject BG01;
	public GameObject BG02;
	public GameObject ENDpic;
	//演出パーツ
	public GameObject BOMB;
    public GameObject efe_ase;
    public GameObject efe_bikkuri;
    public GameObject efe_wai1;
    public GameObject efe_wai2;
    public GameObject efe_wai3;
    //キャラ
    public GameObject miko;
	public GameObject devil;
    //演出
    public GameObject smoke;
    public GameObject kagami;
    public GameObject miko2;
    public GameObject dornemex2;
    public GameObject minami2;
    public GameObject taromaru2;
    //進行変数
    public int val;
	//画面変数
	public GameObject gameclear;
	public GameObject gameend;
	/// <summary>
	/// Each fade object is paired with the tween field that follows it: fadein with ef2 (steps 35
	/// and 66), fadein2 with ef3 (33 and 42), fadein3 with ef4 (58) and fadein4 with ef5 (70).
	/// </summary>
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject fadein2;
	public TweenAlpha ef3;
	public GameObject fadein3;
	public TweenAlpha ef4;
	public GameObject fadein4;
	public TweenAlpha ef5;
	

	//BGM再生-------------------------
	//ストーリー開始・進行用

	public void Start ()
	{
        //音楽
        if (StageSaveFlag.soundONOFF == 0)
        {
          // Only 0 and 1 are handled; any other soundONOFF value leaves audioSource2 and BGMBOX as
          // the scene set them up.
          BGMBOX.SetActive(true);
            audioSource2.mute = false;
			audioSource2.Play();
        }
        if (StageSaveFlag.soundONOFF == 1)
        {
            audioSource2.mute = true;
            audioSource2.Stop();
          BGMBOX.SetActive(false);
        }
		// BGM[0] on audioSource is started whatever the sound setting, because the setting is
		// applied only to audioSource2 here.
		BGMplay(0);
		speak.SetActive(true);
        speaktext.text = "色を失ったかのような空間\nそこにミコはただ一人きり\n招かれる形となっていた…。";
    }

	//---持ち金更新

	public void Update ()
	{
        // The icon is rewritten every frame from the static flag, so a change made anywhere,
        // including by SoundONOFF, shows up within one frame.
        if (StageSaveFlag.soundONOFF == 0) { BGMicon_onoff.spriteName = "icon_sound"; }
        if (StageSaveFlag.soundONOFF == 1) { BGMicon_onoff.spriteName = "icon_sound-"; }
		Moneytext.text = GacyaFlag.money.ToString();
	}
	//---クリック
	
	public IEnumerator speaknext ()
	{
		// With two or more touches on screen the call ends before val changes, so a multi-touch
		// tap does not advance the story.
		if(Input.touchCount>1) yield break;
		val++;
		// Logs val plus one, so after the first click (val 1) the console shows 2.
		print(val+1);
		// Restarts BGM[0] on audioSource at every step; blocks further down may replace it with
		// another clip in the same call.
		BGMplay(0);

		// The steps are separate if statements rather than else-if, so when a block assigns val,
		// any later block whose number matches the new value also runs during this call.
		if(val==1){
            nameflame.SetActive (true);
            miko.animation.CrossFade ("chara_miko@action01", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "…え？\n……ええ！？";
		}
		if(val==2){
			//カメラ切り替え
			camera01.SetActive(false);
            camera02.SetActive (true);
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "あれ…今回の異変は\n終わったんじゃなかったの！？\n…というか私一人！？\nむ…無理無理無理無理！！";
		}
		if(val==3){
            miko.animation.CrossFade ("chara_miko@down01", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "それにここ何処なのよぉ…\n流石に私でもちょっと怖いんだけど";
		}
		if(val==4){
            nametext.text = "[ffff00]？？？";
            speaktext.text = "今回アンタを呼んだのは私よ";
		}
		if(val==5){
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "うっ！？誰…？\n…というかこの声は…！！";
		}
		//シナリオ２に変更
        if(val==6){
			BGM2play(0);
			val=10;
		}
		if(val==10){
			//カメラ切り替え
			camera01.SetActive(true);
			camera02.SetActive(false);
            smoke.SetActive(true);
            iTween.MoveTo(devil, new Vector3(0.15f, 0.65f, 0.73f), 2.0f);
            miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
            nametext.text = "[ffff00]ミコ？";
			speaktext.text = "私よ\nま…アンタ自身というか\nあんたの潜在意識というか\nドッペルゲンガーでいいわよ";
		}
		if(val==11){
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "なんだ…アンタか…\nアンタ全ての異変に顔出すわよね\n実はアンタが全ての元凶？";
		}
		if(val==12){
            devil.animation.CrossFade ("chara_nyaru@speak", 0.3f);
            miko.animation.CrossFade ("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "そんなワケないじゃない\n私はアンタなのよ？\nアンタがいるところには出てくるわよ";
		}
		if(val==13){
            devil.animation.CrossFade("chara_nyaru@idel", 0.3f);
            miko.animation.CrossFade ("chara_miko@yareyare", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "迷惑な存在ねー…\nでも来るのは異変の時だけじゃない\n普段の日常で出てこないのは\n感心なことねー";
		}
		if(val==14){
            devil.animation.CrossFade("chara_nyaru@speak", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "私もあくまで怪現象だからね\n異変の世界の方が\nこの姿で具現化しやすいのよ…";
		}
		if(val==15){
            devil.animation.CrossFade("chara_nyaru@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@think", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "んでアンタ今回は何の用なのよ？\nこんな暗い変なとこに呼び出して…";
		}
		if(val==16){
            devil.animation.CrossFade ("chara_nyaru@speak", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "そうね…まぁ色々話して\nおきたいことはあるんだけど\nとりあえず私と戦わない？\n折角だから…";
		}
        if (val==17){
            devil.animation.CrossFade("chara_nyaru@idel", 0.3f);
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "折角だから…ってのが適当だけど\nいいわよ…というか\nどうせ戦わなきゃ帰れないんでしょ";
        }
        if (val == 18)
        {
            devil.animation.CrossFade("chara_nyaru@speak", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "さすが私！おもいきりがいいわ！\n人は誰しも自分自身と向き合って\n戦わなきゃいけない時がくるのよ！";
        }
        if (val == 19)
        {
            devil.animation.CrossFade("chara_nyaru@idel", 0.3f);
            miko.animation.CrossFade("chara_miko@fight", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "昔に比べて随分ノリノリね\n…まるで誰かさんたちみたい\nふ……んじゃあ私も行くわよ！！";
        }
        //戦闘開始
        if (val==20){
            devil.animation.CrossFade("chara_nyaru@speak", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "さあ！ミコ！\nアンタの持つ全ての力を\nぶつけてみなさいよ！！";
        }
            //戦闘ルール説明へ
        if (val==21){
            devil.animation.CrossFade("chara_nyaru@idel", 0.3f);
            nameflame.SetActive(false);
            nametext.text = "";
			// The 111 shown here is only text; the threshold actually tested is the literal at
			// step 23, so both need changing together.
			speaktext.text = "チーム参加者の合計所持キャラ数が\n力となる…魔の力を打ち破れ！\n\n　[ffff00]-クリアポイント　111Ｐ-";
		}
		if(val==22){
            BGMplay(8);
            miko.animation.CrossFade("chara_homare@action01", 0.3f);
			num01.SetActive(true);
			efe01.SetActive(true);
            // The same eight-counter sum is built twice here and again at step 23; each expression
            // must list the same counters for the displayed total to match the test.
            numtext01.text = (GacyaFlag.G_01 + GacyaFlag.G_09 + GacyaFlag.G_21 + GacyaFlag.G_29+GacyaFlag.G_41+GacyaFlag.G_53+GacyaFlag.G_56+GacyaFlag.G_61).ToString();
			speaktext.text = "　ミコのトータルポイント\n\n　　　　　　　　[ffff00]"+(GacyaFlag.G_01 + GacyaFlag.G_09 + GacyaFlag.G_21 + GacyaFlag.G_29+GacyaFlag.G_41+GacyaFlag.G_53+GacyaFlag.G_56+GacyaFlag.G_61).ToString();
		}
		if(val==23){
            // For example, a sum of 120 sets val to 41 and the clear block runs now, while a sum
            // of 110 sets val to 31 and the failure block runs now; step 23 therefore never shows
            // text of its own.
            if (GacyaFlag.G_01 + GacyaFlag.G_09 + GacyaFlag.G_21 + GacyaFlag.G_29 + GacyaFlag.G_41 + GacyaFlag.G_53 + GacyaFlag.G_56 + GacyaFlag.G_61 >= 111)
            { val = 41; }//クリア
            else { val = 31; }//撃破失敗
		}
		if(val==31){
            num01.SetActive(false);
            num02.SetActive(false);
            num03.SetActive(false);
            num04.SetActive(false);
            miko.animation.CrossFade ("chara_taromaru@action01", 0.3f);
            speaktext.text = "\n[ffff00]　　　クリアポイント不足…\n　　　　　　　撃破失敗！！";
		}
		if(val==32){
            nameflame.SetActive(true);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "そんなもんなの！？\nそんなんじゃ私に……\nアンタ自身に勝てないわよ！";
		}
		//演出
		if(val==33){
            speak.SetActive(false);
            devil.animation.CrossFade("chara_nyaru@attack", 0.3f);
			//画面切り替え
			yield return new WaitForSeconds(0.8f);
			fadein2.SetActive (true);
			// The tween is fetched from the object each time rather than kept from an earlier
			// step.
			ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
			ef3.Play (true);
			yield return new WaitForSeconds(0.4f);
			ef3.Play (false);
			fadein2.SetActive (false);
			BOMB.SetActive(true);
            BGMplay(7);
            miko.animation.CrossFade ("chara_miko@down02", 0.3f);
		
			//画面切り替え
			yield return new WaitForSeconds(0.8f);
			// Setting val to 34 after the last wait lets the step 34 block run straight away, so
			// the click that reached 33 also shows the next line.
			val=34;
		}
		//最後
		if(val==34){
            speak.SetActive (true);
            devil.animation.CrossFade ("chara_nyaru@idel", 0.3f);
            nametext.text = "[ffff00]？？？";
            speaktext.text = "そんな強さじゃ先が心配よ\nまだまだ強くなってもらうわ…";
		}
		if(val==35){
			//最後
			speak.SetActive(false);
			// The fade is started before fadein is activated, and the game-over object and music
			// follow 0.8 seconds later.
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play (true);
			fadein.SetActive (true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
            BGMplay (9);
			yield return new WaitForSeconds(2.5f);
			// Loading the scene unloads this object, which ends the coroutine; the losing path
			// stops here.
			Application.LoadLevel ("Gacya_story");
		}
		//クリア
		if(val==41){
            BGM2play(2);
            num01.SetActive(false);
            num02.SetActive(false);
            num03.SetActive(false);
            num04.SetActive(false);
            speaktext.text = "\n[ffff00]　　　クリアポイント達成！\n　　　　　　　撃破成功！！";
			//クリアフラグにALLクリアNo.を代入
			GacyaFlag.G_CLEAR =1;
			PlayerPrefs.SetInt ("「クリア」", GacyaFlag.G_CLEAR);
		}
		//演出
		if(val==42){
			speak.SetActive(false);
			fadein2.SetActive (true);
			// Same short flash as step 33 but with no pause before it, after which the dialogue
			// box returns with the devil's hit animation.
			ef3 = (TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
			ef3.Play (true);
			yield return new WaitForSeconds(0.4f);
			ef3.Play (false);
			fadein2.SetActive (false);
			speak.SetActive(true);
            nameflame.SetActive(true);
            devil.animation.CrossFade("chara_nyaru@damege", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "うわっ！？\nおっとっと…\nふふ…強くなったわね\n流石よ私！";
		}
		if(val==43){
            miko.animation.CrossFade ("chara_miko@speak", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "アンタどうしたの？\n昔はもうちょっとテンション\n低めだったじゃないのよ";
		}
		if(val==44){
            devil.animation.CrossFade ("chara_nyaru@down", 0.3f);
            miko.animation.CrossFade ("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "ふふ…まぁそうね…\nでもそれはアンタ自身もでしょ？\n私はアンタなんだから…";
		}
		if(val==45){
            miko.animation.CrossFade ("chara_miko@speak", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "…それもそうね\nんで？さっき言ってた\n色々話したいことっていったい何よ？";
		}
		if(val==46){
            devil.animation.CrossFade ("chara_nyaru@idel", 0.3f);
            miko.animation.CrossFade ("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "ああ…それね\nうん…アンタもだいぶ強くなったし\n話しておくわね";
		}
		if(val==47){
            // Step 47 only switches the scenario track to BGM2[3] and moves on to 48, whose line
            // is shown during this call.
            BGM2play (3);
            val=48;
        }
		if(val==48){
            devil.animation.CrossFade ("chara_nyaru@speak", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "私なんだけど…たぶん次あたりで\nもう消えると思うわ…";
		}
		if(val==49){
            devil.animation.CrossFade ("chara_nyaru@idel", 0.3f);
            miko.animation.CrossFade ("chara_miko@speak", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "え…あ…そうなの？\nべ…別に私自身なんだし…\n寂しくは……なんか変な感じね";
		}
		if(val==50){
            devil.animation.CrossFade ("chara_nyaru@speak", 0.3f);
            miko.animation.CrossFade ("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "アンタ自身に隠す影が\n無くなってきたのが大きな要因ね\nでも嬉しいことなのよ？\nふふん…喜びなさいよ";
		}
		if(val==51){
            devil.animation.CrossFade ("chara_nyaru@idel", 0.3f);
            miko.animation.CrossFade ("chara_miko@tere", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "私が変われたのは…その\nあいつらのおかげなのよ…\n私の力じゃないわ…";
		}
		if(val==52){
            devil.animation.CrossFade ("chara_nyaru@speak", 0.3f);
            miko.animation.CrossFade ("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "お！わかってるじゃない！\n私も成長したものねーうんうん\nそれと今後の異変だけど…";
		}
		if(val==53){
            devil.animation.CrossFade ("chara_nyaru@idel", 0.3f);
            miko.animation.CrossFade ("chara_miko@speak", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "え？\nなにがおこるか教えてくれるの？\n次回予告みたいねー";
		}
		if(val==54){
            devil.animation.CrossFade ("chara_nyaru@speak", 0.3f);
            miko.animation.CrossFade ("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "あんたが私を生んだ…\n影を抱えてしまった事柄が\n関係してるかもしれないわ\n心を強く持ちなさいよ…";
		}
		if(val==55){
            devil.animation.CrossFade ("chara_nyaru@idel", 0.3f);
            miko.animation.CrossFade ("chara_miko@think", 0.3f);
            nametext.text = "[ffff00]ミコ";
			speaktext.text = "………アンタそれで\n私を強くしておこうとして\nここに呼んだの？";
		}
		if(val==56){
            devil.animation.CrossFade ("chara_nyaru@speak", 0.3f);
            miko.animation.CrossFade ("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミコ？";
            speaktext.text = "そうかもしれないわね\nでもまあ今のアンタには\n仲間がいるわ…\nいらぬお節介だったわね…";
            // The smoke is moved to the given position over 2 seconds by iTween while the dialogue
            // continues.
            iTween.MoveTo(smoke, new Vector3(0.15f, -3, 2.8f), 2.0f);
        }
        if(val==57){
            devil.animation.CrossFade ("chara_nyaru@idel", 0.3f);
            miko.animation.CrossFade ("chara_taromaru@action01", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "ふん\n………あれ…？\n体が…そう…もう時間なのね？\nんじゃまた次…会いましょ";
		}
		if(val==58){
			speak.SetActive(false);
			// The whole set change happens behind fadein3: background, camera and cast are swapped
			// after 1.5 seconds, then the fade is reversed and the object hidden a second later.
			ef4 = (TweenAlpha)fadein3.GetComponent(typeof(TweenAlpha));
			ef4.Play (true);
			fadein3.SetActive (true);
			yield return new WaitForSeconds(1.5f);
			BG01.SetActive(false);
			BG02.SetActive(true);
			camera01.SetActive(false);
            camera03.SetActive(true);
            miko.SetActive(false);
            miko2.SetActive(true);
            minami2.SetActive(true);
            dornemex2.SetActive(true);
            taromaru2.SetActive(true);
			devil.SetActive(false);
			ef4.Play (false);
			yield return new WaitForSeconds(1.0f);
            fadein3.SetActive(false);
            // Chains through step 59, which starts BGM2[1], into step 60 in the same call, so the
            // player sees the new scene's first line without clicking again.
            val=59;
		}
		if(val==59){
            BGM2play(1);
            val=60;
        }
		//出現演出
		if(val==60){
			// The exclamation effect shown here is hidden again at step 61, while the effects
			// switched on at step 65 stay on until the scene ends.
			efe_bikkuri.SetActive(true);
			speak.SetActive (true);
            miko2.animation.CrossFade ("chara_taromaru@action01", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "はっ！！\nここはッ！？";
		}
		if(val==61){
			efe_bikkuri.SetActive(false);
            miko2.animation.CrossFade ("chara_miko@idel", 0.3f);
            dornemex2.animation.CrossFade ("chara_neo@speak", 0.3f);
            nametext.text = "[ffff00]シオ";
            speaktext.text = "おい大丈夫か？ミコ\nつーかお前一瞬消えなかったか？";
		}
		if(val==62){
            taromaru2.animation.CrossFade ("chara_taromaru@speak", 0.3f);
            dornemex2.animation.CrossFade ("chara_neo@idel", 0.3f);
            nametext.text = "[ffff00]タロウマル";
            speaktext.text = "ミコちゃんが何を起こしても\nもはや不思議じゃないけど\nそれでもやっぱり心配だよ…";
		}
		if(val==63){
            taromaru2.animation.CrossFade ("chara_taromaru@idel", 0.3f);
            minami2.animation.CrossFade ("chara_minami@speak", 0.3f);
            nametext.text = "[ffff00]ミナミちゃん";
            speaktext.text = "ふっふっふ…\nたぶんミコっちは一瞬の間に\n何か大変な経験をしてきたっすね\nあたしにはわかるっすー";
		}
		if(val==64){
            miko2.animation.CrossFade("chara_miko@speak", 0.3f);
            minami2.animation.CrossFade ("chara_minami@idel", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "あー…あんたら見てると\n戻ってきたって実感できるわ\nそれに…かなり安心できるわね";
		}
		//ゲーム終了
		if(val==65){
			efe_ase.SetActive(true);
			efe_wai1.SetActive(true);
			efe_wai2.SetActive(true);
			efe_wai3.SetActive(true);
            miko2.animation.CrossFade ("chara_miko@tere", 0.3f);
            taromaru2.animation.CrossFade ("chara_taromaru@smile", 0.3f);
            minami2.animation.CrossFade ("chara_minami@smile", 0.3f);
            dornemex2.animation.CrossFade ("chara_neo@smile", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "…私また照れくさいこと\n言っちゃったわよね…\n今度こそ帰るわよ！アンタ達";
		}
		if(val==66){
            nametext.text = "";
			nameflame.SetActive (false);
			//画面切り替え
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play (true);
			fadein.SetActive (true);
			speaktext.text = "異変解決後にたった一人で\nもう一人の自分…自身と戦い勝利した\nミコは再び元の世界へと帰り\n今度こそ今回の異変は幕を閉じた";
		}
		if(val==67){speaktext.text = "自分自身に打ち勝つということ\nそれは自分と向き合うこと…\nそして自分自身を受け入れること";}
		if(val==68){speaktext.text = "そして残された言葉…\n一抹の不安を抱えながらもミコは\n何も心配はいらないと信じている\n私には私と私の仲間がいる…！";}
		if(val==69){
            speaktext.text = "\n[FFFF00]　ゲームクリア！\n　 ＥＤ「自分に勝利っ！」";
			ENDpic.SetActive(true);
		}
		//ED
		if(val==70){
            // Both tracks are restarted with new clips for the ending, and the scene reloads after
            // 6 seconds of the fadein4 tween.
            BGM2play(2);
            BGMplay (6);
			speak.SetActive(false);
			//画面切り替え
			ef5 = (TweenAlpha)fadein4.GetComponent(typeof(TweenAlpha));
			ef5.Play (true);
			fadein4.SetActive (true);
			yield return new WaitForSeconds (6.0f);
			Application.LoadLevel ("Gacya_story");
		}

	}
	//----------サウンドON/OFF切り替え
    public void SoundONOFF()
    {
        // Any value other than 0 is treated as off and switched on, so the toggle always leaves
        // the flag at 0 or 1.
        if (StageSaveFlag.soundONOFF == 0)
        {
            StageSaveFlag.soundONOFF = 1;
            BGMONOFF.mute = true;
            BGMONOFF.Stop();
            BGMBASE.SetActive(false);
            BGMicon_onoff.spriteName = "icon_sound-";
            print("off");
        }
        else
        {
            BGMBASE.SetActive(true);
            StageSaveFlag.soundONOFF = 0;
            BGMONOFF.mute = false;
            BGMONOFF.Play();
            BGMicon_onoff.spriteName = "icon_sound";
            print("on");
        }
    }

    /// <summary>
    /// Shows the lastmessage panel and stores GacyaFlag.money under its own PlayerPrefs key before
    /// either choice is made; Select_OK then leaves for Gacya_story and Select_NO hides the panel
    /// again.
    /// </summary>
    public void Shutdown()
	{
		lastmessage.SetActive(true);
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		BGMplay (0);
	}
	//選択肢1での挙動、終了
	public void Select_OK() { Application.LoadLevel("Gacya_story"); }
	//選択肢2での挙動、終了-----------------------------
	public void Select_NO() { BGMplay (1); lastmessage.SetActive(false); }
	/// <summary>
	/// Replacing the clip and calling Play restarts playback from the beginning even when the same
	/// clip is already playing; BGMno must be a valid index of BGM or an IndexOutOfRangeException
	/// is thrown.
	/// </summary>
	public void BGMplay(int BGMno)
	{
	//BGM変更
	audioSource.clip = BGM[BGMno];
	//BGM再生
	audioSource.Play();
	}
	/// <summary>
	/// Same as BGMplay but for BGM2 on audioSource2, the source whose mute state Start sets from
	/// the sound flag.
	/// </summary>
	public void BGM2play(int BGMno)
	{
	//BGM変更
	audioSource2.clip = BGM2[BGMno];
	//BGM再生
	audioSource2.Play();
	}
	
	/// <summary>
	/// Only val is reset, so the next speaknext call runs step 1 again while cameras, characters
	/// and panels keep their current state.
	/// </summary>
	public void Main ()
	{
		val=0;
	}
}
