/*
 * Runs one scripted story scene as a tap-driven dialogue, where the counter val picks which line,
 * character animations and sounds are shown on each call to speaknext. Start sets the music state
 * from StageSaveFlag.soundONOFF and shows the opening narration, and Update refreshes the sound
 * icon and money label every frame. Partway through, the summed GacyaFlag counts are shown and
 * compared with 100, which sends val to either the failure branch (21–25) or the success branch
 * (31–45). Both branches end by loading the "Gacya_story" scene. The sound toggle and the quit
 * dialog share the same audio sources and flags as the story.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gacya_story_15 : MonoBehaviour {
	///////////UNITY設定項目//////////

	//BGM再生
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	
	/// <summary>
	/// Background music for audioSource2 through BGM2play: index 0 when the enemy appears, 2 on
	/// success and 1 for the ending talk.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;

	//BGM
	public GameObject BGMBOX;
	/// <summary>
	/// Quit confirmation panel, shown by Shutdown and hidden again by Select_NO.
	/// </summary>
	public GameObject lastmessage;
	public UISprite BGMicon_onoff;
	/// <summary>
	/// Source muted and stopped or unmuted and played by SoundONOFF, separate from the audioSource2
	/// handled in Start.
	/// </summary>
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	
	//金表示
	public UILabel Moneytext;

	//メッセージ枠
	public GameObject nameflame;
	public UILabel nametext;
	public UILabel speaktext;
	public GameObject speak;

	//ビックリマーク
	public GameObject BOMB;

	//クリアポイント
	public GameObject num01;
	/// <summary>
	/// Only num02/num03 and their labels are filled in (steps 15 and 16); all four num objects are
	/// hidden when the outcome is shown.
	/// </summary>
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
	
	public GameObject homare;
	public GameObject kasumi;
	public GameObject devil;
	public GameObject smoke;

	/// <summary>
	/// Dialogue step counter: speaknext increments it before choosing a step, so 0 means nothing
	/// has been shown past the opening narration.
	/// </summary>
	public int val;
	
	//GO
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject gameclear;
	public GameObject gameend;
	public GameObject fadein;
	/// <summary>
	/// Fade tweens fetched from fadein/fadein2 when a step needs them, so any value set in the
	/// Inspector is replaced.
	/// </summary>
	public TweenAlpha ef2;
	public GameObject fadein2;
	public TweenAlpha ef3;
	///////////UNITY設定項目/////

	public void Start(){
		// Only the values 0 (on) and 1 (off) are handled; the music object and audioSource2 follow
		// the saved flag.
		if (StageSaveFlag.soundONOFF == 0) {
			this.BGMBOX.SetActive (true);
			audioSource2.mute = false;
			audioSource2.Play(); 
		}
		if (StageSaveFlag.soundONOFF == 1) {
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive (false);
		}

		// BGM[0] is the same clip each dialogue advance plays, so the scene opens with the advance
		// sound.
		BGMplay (0);
		
		speak.SetActive (true);
		speaktext.text = "気が付いたら見覚えのない空間\nよからぬ気配漂うその場所に\n二人は招かれていた…。";
	}

	/// <summary>
	/// The icon is set again every frame, so it stays in step with the flag even if something other
	/// than SoundONOFF changes it.
	/// </summary>
	public void Update(){
		if (StageSaveFlag.soundONOFF == 0) {
			BGMicon_onoff.spriteName = "icon_sound";
		}
		if (StageSaveFlag.soundONOFF == 1) {
			BGMicon_onoff.spriteName = "icon_sound-";
		}
		Moneytext.text = GacyaFlag.money.ToString ();

	}

	/// <summary>
	/// The ifs are not chained with else, so a step that reassigns val (5→6, 18→21/31, 23→24,
	/// 34→35) also runs the target step in the same call. Steps 19–20 and 26–30 are never reached.
	/// </summary>
	public IEnumerator  speaknext(){
		// A multi-touch tap is ignored before val changes, so pinches do not advance the story.
		if (Input.touchCount > 1) yield break;
		// The increment happens before any yield, so the step is committed even while the waits
		// inside steps 23, 25, 32, 34 and 45 are still running.
		val ++;
		print (val+1);
		BGMplay(0);
		
		if(val == 1){
			nameflame.SetActive(true);
			homare.animation.CrossFade ("chara_taromaru@action01" , 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "…ッ！？\nこ…ここは一体……？\n異変は解決したのではないのか？";
		}
		if(val == 2){
			homare.animation.CrossFade ("chara_homare@idel" , 0.3f);
			kasumi.animation.CrossFade ("chara_kasumi@speak" , 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "あらあら～？\nここはどこ？私はわたしです～";
		}
		if(val == 3){
			kasumi.animation.CrossFade ("chara_kasumi@idel" , 0.3f);
			homare.animation.CrossFade ("chara_homare@speak" , 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "カスミくん！\n君も巻き込まれてしまったのか！\nしかし今回は我々二人だけ…\nく…大丈夫なのだろうか…";
		}
		if(val == 4){
			smoke.SetActive(true);
			kasumi.animation.CrossFade ("chara_runaru@speak" , 0.3f);
			homare.animation.CrossFade ("chara_homare@idel" , 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "うふふ…ホマレ君\n私のこと守ってくださいね\n何か嫌なものが来る気がするの";
		}
		// Step 5 has no text of its own: it starts the enemy music and goes straight into step 6,
		// so one tap moves from step 4 to the enemy's entrance.
		if(val == 5){
			BGM2play(0);
			val = 6;
		}
		if(val == 6){
			iTween.MoveTo(devil, new Vector3(0.15f, -0.8f, 0.73f), 2f);
			homare.animation.CrossFade ("chara_taromaru@action01" , 0.3f);
			kasumi.animation.CrossFade ("chara_belbevik@guard" , 0.3f);
			nametext.text = "[ffff00]生徒会長？";
			speaktext.text = "ああああああああああ！！\n厄介事ばっかりで上手くいきません！\nなぜ私の大義を邪魔するのです！？\n皆好き勝手なことばかり…！";
		}
		if(val == 7){
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "せ…生徒会長…！？\nまさか君まで…？\n君ほどの人間にも弱さはあったのか…";
		}
		if(val == 8){
			homare.animation.CrossFade ("chara_homare@idel" , 0.3f);
			kasumi.animation.CrossFade ("chara_runaru@speak" , 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "ホマレ君もまだまだね\nあの人分かりやすいくらいに\nすごく弱い女性じゃない…";
		}
		if(val == 9){
			homare.animation.CrossFade ("chara_bucyo@think" , 0.3f);
			kasumi.animation.CrossFade ("chara_kasumi@idel" , 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "む…そうなのか？\n迷いがないというか…\n何を言われても曲げないというか\n意志の固いお方だと思っていたが";
		}
		if(val == 10){
			homare.animation.CrossFade ("chara_homare@idel" , 0.3f);
			kasumi.animation.CrossFade ("chara_kasumi@speak" , 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "意志を貫くって大変なことよ\nましてあの人は柔軟性が無いから…\n生きづらそうな人なのよねぇ";
		}
		if(val == 11){
			homare.animation.CrossFade ("chara_homare@speak" , 0.3f);
			kasumi.animation.CrossFade ("chara_kasumi@idel" , 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "流石はカスミ君\n…よく見ているものだな\n私は傍にいたのに気が付かなかった";
		}
		if(val == 12){
			homare.animation.CrossFade ("chara_homare@idel" , 0.3f);
			kasumi.animation.CrossFade ("chara_kasumi@speak" , 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "まぁ付き合いは長いからね～";
		}
		if(val == 13){
			homare.animation.CrossFade ("chara_miko@fight" , 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "ともあれ！\n今はこの生徒会長を倒すことで\n彼女を苦しみから解放してあげねば！";
		}
		if(val == 14){
			nameflame.SetActive(false);
			nametext.text = string.Empty;
			speaktext.text = "チーム参加者の合計所持キャラ数が\n力となる…魔の力を打ち破れ！\n\n　[ffff00]-クリアポイント　100Ｐ-";
		}
		// Homare's total is the sum of five GacyaFlag counters, used again in steps 17 and 18.
		if(val == 15){
			BGMplay(8);
			num02.SetActive(true);
			efe02.SetActive(true);
			numtext02.text = (GacyaFlag.G_06 + GacyaFlag.G_14 + GacyaFlag.G_26 + GacyaFlag.G_34 + GacyaFlag.G_46).ToString ();
			homare.animation.CrossFade ("chara_homare@action01" , 0.3f);
			speaktext.text = "　ホマレのトータルポイント\n\n　　　　　　　　[ffff00]" + (GacyaFlag.G_06 + GacyaFlag.G_14 + GacyaFlag.G_26 + GacyaFlag.G_34 + GacyaFlag.G_46).ToString ();
		}
		if(val == 16){
			BGMplay(8);
			num03.SetActive(true);
			efe03.SetActive(true);
			numtext03.text = GacyaFlag.G_55.ToString ();
			kasumi.animation.CrossFade ("chara_runaru@action01" , 0.3f);
			speaktext.text = "　カスミのトータルポイント\n\n　　　　　　　　[ffff00]" + GacyaFlag.G_55.ToString ();
		}
		// The combined total adds G_55 (Kasumi's only counter) to Homare's five.
		if(val == 17) speaktext.text = "　全員のトータルポイント\n\n　　　　　　　　[ffff00]" + (GacyaFlag.G_06 + GacyaFlag.G_14 + GacyaFlag.G_26 + GacyaFlag.G_34 + GacyaFlag.G_46 + GacyaFlag.G_55).ToString ();
		// Branch point: a total of 100 or more jumps to 31, anything less to 21. Example: 70 + 30
		// = 100 succeeds, while 70 + 29 = 99 fails. The target block runs in this same call.
		if(val == 18) if (GacyaFlag.G_06 + GacyaFlag.G_14 + GacyaFlag.G_26 + GacyaFlag.G_34 + GacyaFlag.G_46 + GacyaFlag.G_55 >= 100) val = 31; else val = 21;
		// Failure branch: the point displays are hidden, and the next taps show the enemy's reply,
		// the attack and the game-over screen.
		if(val == 21){
			num01.SetActive(false);
			num02.SetActive(false);
			num03.SetActive(false);
			num04.SetActive(false);
			homare.animation.CrossFade ("chara_taromaru@action01" , 0.3f);
			kasumi.animation.CrossFade ("chara_taromaru@action01" , 0.3f);
			speaktext.text = "\n[ffff00]　　　クリアポイント不足…\n　　　　　　　撃破失敗！！";
		}
		if(val == 22){
			nameflame.SetActive(true);
			devil.animation.CrossFade ("chara_kaicyo@think" , 0.3f);
			nametext.text = "[ffff00]生徒会長？";
			speaktext.text = "ほ…ほほーう…\nあなた達も私の邪魔をするのですね\nまったくどいつもこいつも…\nうわああああああああん！";
		}
		// The 0.8 s wait lets the attack animation play before the explosion object and sound
		// appear.
		if(val == 23){
			speak.SetActive(false);
			devil.animation.CrossFade ("chara_devil@attack" , 0.3f);
			yield return new WaitForSeconds(0.8f);
			BOMB.SetActive (true);
			BGMplay(7);
			homare.animation.CrossFade ("chara_miko@down02" , 0.3f);
			kasumi.animation.CrossFade ("chara_miko@down02" , 0.3f);
			yield return new WaitForSeconds(1f);
			// Setting 24 here makes the next block run at once, so the enemy's line follows the
			// attack without another tap.
			val = 24;
		}
		if(val == 24){
			speak.SetActive(true);
			devil.animation.CrossFade ("chara_kaicyo@think" , 0.3f);
			nametext.text = "[ffff00]生徒会長？";
			speaktext.text = "ふふふ…\n私は…私の大義を貫きます…\n苛立たしい邪魔者は許しません！";
		}
		// Fades out, shows the game-over object and its sound, then loads the story select scene
		// after 2.5 s; val is not reset because the scene is replaced.
		if(val == 25){
			speak.SetActive(false);
			ef2 = (TweenAlpha)fadein.GetComponent (typeof (TweenAlpha));
			ef2.Play (true);
			fadein.SetActive (true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2.5f);
			Application.LoadLevel("Gacya_story");
		}
		// Success branch: switches to the victory music and hides the point displays before the
		// defeat cutscene.
		if(val == 31){
			BGM2play(2);
			num01.SetActive(false);
			num02.SetActive(false);
			num03.SetActive(false);
			num04.SetActive(false);
			speaktext.text = "\n[ffff00]　　　クリアポイント達成！\n　　　　　　　撃破成功！！";
		}
		// A short flash: fadein2 tweens forward, then after 0.4 s is played in reverse and
		// deactivated, and the dialogue returns with the defeated enemy.
		if(val == 32){
			speak.SetActive(false);
			fadein2.SetActive (true);
			ef3 = (TweenAlpha)fadein2.GetComponent (typeof (TweenAlpha));
			ef3.Play (true);
			yield return new WaitForSeconds(0.4f);
			ef3.Play (false);
			fadein2.SetActive (false);
			speak.SetActive(true);
			nameflame.SetActive(true);
			iTween.MoveTo(devil, new Vector3(0.15f, -1, 1), 2f);
			devil.animation.CrossFade ("chara_miko@down01" , 0.3f);
			nametext.text = "[ffff00]生徒会長？";
			speaktext.text = "うう…私は…生徒会長…\n人に弱い姿など見せられません";
		}
		if(val == 33){
			nametext.text = "[ffff00]生徒会長？";
			speaktext.text = "……しかし\n私が一番腹立たしいのは…\nこんな私自身…なのです\n…ああ…もどかしい…";
		}
		// The enemy and smoke slide away over 2 s while the dialogue is hidden; the waits keep the
		// next text back until the move and reactions have started.
		if(val == 34){
			speak.SetActive(false);
			devil.animation.CrossFade ("chara_miko@down02" , 0.3f);
			iTween.MoveTo(devil, new Vector3(0.15f, -1.8f, 2.8f), 2f);
			iTween.MoveTo(smoke, new Vector3(0.15f, -3, 2.8f), 2f);
			yield return new WaitForSeconds(0.5f);
			BGMplay(7);
			homare.animation.CrossFade ("chara_taromaru@action01" , 0.3f);
			kasumi.animation.CrossFade ("chara_taromaru@action01" , 0.3f);
			yield return new WaitForSeconds(2f);
			// Chains into step 35 in the same call, which restores the dialogue, switches to
			// BGM2[1] and removes the smoke.
			val = 35;
		}
		if(val == 35){
			speak.SetActive(true);
			BGM2play(1);
			smoke.SetActive(false);
			homare.animation.CrossFade ("chara_homare@idel" , 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "生徒会長…";
		}
		if(val == 36){
			kasumi.animation.CrossFade ("chara_kasumi@idel" , 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "あの人昔からあんななのよね～\nもどかしいのは見てるこっちの方よ\nだから私あまり好きじゃないの";
		}
		if(val == 37){
			kasumi.animation.CrossFade ("chara_kasumi@speak" , 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "…ま\n嫌いってわけでもないけど";
		}
		if(val == 38){
			homare.animation.CrossFade ("chara_homare@speak" , 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "カスミ君…私は決めたぞ！\n私はこれまで以上に\n生徒会長を手助けしていくつもりだ！\nたとえ誰かと敵対しようとも";
		}
		if(val == 39){
			homare.animation.CrossFade ("chara_homare@idel" , 0.3f);
			kasumi.animation.CrossFade ("chara_kasumi@speak" , 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "ふふ…素敵よホマレ君\nでも私の為にも頑張ってね\nじゃないと嫉妬しちゃうわよ～";
		}
		if(val == 40){
			homare.animation.CrossFade ("chara_miko@down01" , 0.3f);
			kasumi.animation.CrossFade ("chara_kasumi@idel" , 0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "うっ…困らせないでくれ…\nそれに君が異変に取り込まれて\n嫉妬の化け物になったら\n私は倒せる自信がないぞ…";
		}
		if(val == 41){
			kasumi.animation.CrossFade ("chara_kasumi@speak" , 0.3f);
			nametext.text = "[ffff00]カスミ嬢";
			speaktext.text = "うふふ";
		}
		// Starts the closing fade and switches to unnamed narration for steps 42–44.
		if(val == 42){
			nametext.text = string.Empty;
			nameflame.SetActive(false);
			ef2 = (TweenAlpha)fadein.GetComponent (typeof (TweenAlpha));
			ef2.Play (true);
			fadein.SetActive (true);
			speaktext.text = "生徒会長の中にあった憤怒の心を\n映しだした存在を倒した…。\n彼らは元の世界へと帰れるだろう…。";
		}
		if(val == 43) speaktext.text = "だが今回の異変で気づいた\n生徒会長が隠し持っていた弱さ…\nそれはまたいつ異変に取り込まれても\nおかしくない不安定なものだった。";
		if(val == 44) speaktext.text = "しかし彼女を支える仲間がいる…\n生徒会は仲間がいてくれれば\n決して崩壊することはないだろう。";
		// Shows the clear screen and sound, then returns to "Gacya_story" after 3 s.
		if(val == 45){
			speak.SetActive(false);
			gameclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(3f);
			Application.LoadLevel("Gacya_story");
		}
	}

	/// <summary>
	/// Flips the saved flag between 0 and 1 and updates BGMONOFF, BGMBASE and the icon together, so
	/// all three stay in line with the flag.
	/// </summary>
	public void SoundONOFF(){
 		if (StageSaveFlag.soundONOFF == 0) {
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);

			BGMicon_onoff.spriteName = "icon_sound-";
			print ("off");
		} else {
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();

			BGMicon_onoff.spriteName = "icon_sound";
			print ("on");
		}
	}

	/// <summary>
	/// Opens the quit confirmation and stores the current money under a fixed PlayerPrefs key
	/// before the player chooses.
	/// </summary>
	public void Shutdown(){
		lastmessage.SetActive (true);
		PlayerPrefs.SetInt ("「金」", GacyaFlag.money);
		BGMplay (0);
	}

	public void Select_OK(){
		Application.LoadLevel ("Gacya_story");
	}
		
	/// <summary>
	/// Cancelling the quit plays BGM[1] and hides the confirmation panel, leaving the story where
	/// it was.
	/// </summary>
	public void Select_NO(){
		BGMplay (1);
		lastmessage.SetActive (false);
	}

		#region BGM
	/// <summary>
	/// Replaces whatever clip audioSource is playing, so a new sound cuts off the previous one.
	/// </summary>
	public void BGMplay(int BGMno){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
		
	/// <summary>
	/// Same as BGMplay but for the music source, so changing tracks stops the current music.
	/// </summary>
	public void BGM2play(int BGMno){
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
		#endregion

	/// <summary>
	/// Resets the step counter so that the next speaknext call shows step 1 again.
	/// </summary>
	public void Main() {val = 0;}
}
