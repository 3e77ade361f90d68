/*
 * Plays a scripted dialogue scene in which three characters face a boss, moving one numbered step
 * forward per call to speaknext and branching on a point total read from GacyaFlag counters. The
 * step counter val is the only story state. Each call increments it, then every if block whose
 * number matches runs in order, so a block that reassigns val lets a later block run in the same
 * call. Music runs on two sources, audioSource for BGM clips and audioSource2 for BGM2 clips,
 * while StageSaveFlag.soundONOFF decides the mute state and the icon. Both endings, and Select_OK,
 * reload the "Gacya_story" scene.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gacya_story_17 : MonoBehaviour {

	/// <summary>
	/// Clips played on audioSource by BGMplay, which indexes into this array with values 0, 1, 6,
	/// 7, 8 and 9.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips for audioSource2, played by BGM2play with indexes 0 to 2.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public GameObject lastmessage;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	public UILabel Moneytext;
	public GameObject nameflame;
	public UILabel nametext;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject BOMB;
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
	public GameObject belbevik;
	public GameObject takuto;
	public GameObject homare;
	public GameObject bucyo;
	public GameObject minami;
	public GameObject devil;
	public GameObject smoke;


	/// <summary>
	/// Current dialogue step. speaknext increments it before dispatching, so a value of 0 makes the
	/// first call show step 1; Main resets it to 0.
	/// </summary>
	public int val;


	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject gameclear;
	public GameObject gameend;
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject fadein2;
	public TweenAlpha ef3;


	// Use this for initialization

	public virtual void Start () {
		// Only the values 0 and 1 are handled. 0 unmutes and starts audioSource2 with BGMBOX
		// shown, and 1 mutes and stops it and hides the box. The narration set below is what the
		// screen shows before the first call to speaknext.
		if (StageSaveFlag.soundONOFF == 0){
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play ();
		}
		if (StageSaveFlag.soundONOFF == 1){
			audioSource2.mute = true;
			audioSource2.Stop ();
			BGMBOX.SetActive(false);
		}
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "気が付いたら見覚えのない空間\nよからぬ気配漂うその場所に\n男三人招かれていた…。";

	}

	// Update is called once per frame
	public virtual void Update () {
		// Refreshed every frame so the icon and the money label follow any change to the flag or
		// to GacyaFlag.money.
		if (StageSaveFlag.soundONOFF == 0)BGMicon_onoff.spriteName = "icon_sound";
		if (StageSaveFlag.soundONOFF == 1)BGMicon_onoff.spriteName = "icon_sound-";


		Moneytext.text = GacyaFlag.money.ToString();
	}

	/// <summary>
	/// Coroutine that moves the story forward one step. The blocks are checked top to bottom in a
	/// single pass, so jumps only go forward. The jumps 5→6, 19→21 or 31, 23→24 and 34→35 each run
	/// their target step in the same call. Steps 23, 25, 32, 34 and 45 pause with WaitForSeconds,
	/// so those pauses only happen when it is run as a coroutine.
	/// </summary>
	public virtual IEnumerator speaknext () { // メインストーリー
		
		// With two or more touches on screen the call returns before val changes, so a
		// multi-finger tap never skips a step.
		if (Input.touchCount > 1)yield break;
		
		val++;
		// Logs val+1, not the step now shown: after moving to step 3 it prints 4.
		print(val+1);
		
		// Restarts clip 0 on every advance. Steps that call BGMplay(7) or BGMplay(8) later in the
		// same call replace it, because the last Play on the shared source wins.
		BGMplay(0);
		
		
		if (val == 1) {
			nameflame.SetActive(true);
			belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "うわっ！？\nまた変なところに呼ばれた！？\n副会長さんにタクト先輩……？\n大丈夫ですか？";
		}
		
		if (val == 2) {
			takuto.animation.CrossFade("chara_takuto@speak",0.3f);
			belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			nametext.text = "[ffff00]タクトくん";
			speaktext.text = "お…おう\n無事は無事なんだが…\nなんなんだこりゃ？";
		}
		
		if (val == 3) {
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
			homare.animation.CrossFade("chara_homare@speak",0.3f);
			nametext.text = "[ffff00]ホマレ副部長";
			speaktext.text = "タロウマル君…それに君は…\nたしか元レトロゲーム部の\n八代君だったか？";
		}
		if (val == 4) {
			smoke.SetActive(true);
			takuto.animation.CrossFade("chara_takuto@speak",0.3f);
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			nametext.text = "[ffff00]タクトくん";
			speaktext.text = "ああ…アンタは生徒会の人だな？\n男ばかりここに集められたのか？\nなんか関連性でもあんのか？\n……ん？";
		}
		// Step 5 shows nothing of its own. It starts BGM2 clip 0 and sets val to 6, so the boss
		// entrance runs in this same call and the next call goes to 7.
		if (val == 5) {
			BGM2play(0);
			val = 6;
		}
		if (val == 6) {
			iTween.MoveTo(devil,new Vector3(0.15f,-0.8f,0.73f),2.0f);
			takuto.animation.CrossFade("chara_taromaru@action01",0.3f);
			homare.animation.CrossFade("chara_belbevik@guard",0.3f);
			belbevik.animation.CrossFade("chara_minami@panic",0.3f);
			
			
			nametext.text = "[ffff00]ルナール？";
			speaktext.text = "にゃああああああ！！\n我慢できない…！甘いものが欲しい！\nコスプレの為とはいえ\n食事制限が辛いぃぃぃ！";
		}
		
		if(val == 7){
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "ル…ルナールさん！？\nルナールさんまで暗黒面がッ！？";
		}

		if (val == 8) {
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			takuto.animation.CrossFade("chara_takuto@speak",0.3f);
			belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			nametext.text = "[ffff00]タクトくん";
			speaktext.text = "あー…なんっつーか\nなんだこりゃ…っつーか\n見ちゃあいけねぇもの見たような";
		}
		
		if (val == 9) {
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
			homare.animation.CrossFade("chara_bucyo@think",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "ううむ…やはり彼女の美しさは\n日々の努力の賜物だったか\nうむ…うむ…";
		}
		
		if (val == 10) {
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			takuto.animation.CrossFade("chara_takuto@speak",0.3f);
			nametext.text = "[ffff00]タクトくん";
			speaktext.text = "アンタ何言ってるんだ…？\nま…たしかにあの人は綺麗だけどよ\n…ってそーじゃねぇな\nおいタロマル…お前何かわかるか？";
		}
		
		if (val == 11) {
			belbevik.animation.CrossFade("chara_miko@fight",0.3f);
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "うん…僕たちの力で\nあのルナールさんを落ち着かせて\nあげないといけないんだ…と思う";
		}
		
		if (val == 12) {
			homare.animation.CrossFade("chara_miko@fight",0.3f);
			nametext.text = "[ffff00]ホマレ副部長";
			speaktext.text = "そうか…\n女性と戦うのは忍びないが\nそれが彼女の為ならば致し方ない";
		}
		
		if (val == 13) {
			takuto.animation.CrossFade("chara_miko@fight",0.3f);
			nametext.text = "[ffff00]タクトくん";
			speaktext.text = "ルナールさんには世話ンなったしな\nしかたねぇな…協力するか";
		}
		
		if (val == 14) {
			nameflame.SetActive(false);
			nametext.text = string.Empty;
			speaktext.text = "チーム参加者の合計所持キャラ数が\n力となる…魔の力を打ち破れ！\n\n　[ffff00]-クリアポイント　200Ｐ-";
		}
		
		// Steps 15 to 17 each reveal one character's total, writing it both to that character's
		// number label and to the speech text, and replay clip 8 for each reveal.
		if (val == 15) {
			BGMplay(8);
			num01.SetActive(true);
			efe01.SetActive(true);
			numtext01.text = (GacyaFlag.G_06 + GacyaFlag.G_14 + GacyaFlag.G_26 + GacyaFlag.G_34 + GacyaFlag.G_46).ToString();
			homare.animation.CrossFade("chara_homare@action01",0.3f);
			speaktext.text = "　ホマレのトータルポイント\n\n"+"　　　　　　　　[ffff00]"+(GacyaFlag.G_06 + GacyaFlag.G_14 + GacyaFlag.G_26 + GacyaFlag.G_34 + GacyaFlag.G_46).ToString();
		}
		
		if (val == 16) {
			BGMplay(8);
			belbevik.animation.CrossFade("chara_miko@action01",0.3f);
			num02.SetActive(true);
			efe02.SetActive(true);
			// Taromaru's total sums eight counters; 218 sums Takuto's three.
			numtext02.text = (GacyaFlag.G_02 + GacyaFlag.G_10 + GacyaFlag.G_22 + GacyaFlag.G_30 + GacyaFlag.G_42 + GacyaFlag.G_54 + GacyaFlag.G_59 + GacyaFlag.G_64).ToString();
			speaktext.text = "　タロウマルのトータルポイント\n\n"+"　　　　　　　　[ffff00]"+(GacyaFlag.G_02 + GacyaFlag.G_10 + GacyaFlag.G_22 + GacyaFlag.G_30 + GacyaFlag.G_42 + GacyaFlag.G_54 + GacyaFlag.G_59 + GacyaFlag.G_64).ToString();
		}
		
		if (val == 17) {
			BGMplay(8);
			num03.SetActive(true);
			efe03.SetActive(true);
			numtext03.text = (GacyaFlag.G_38 + GacyaFlag.G_40 + GacyaFlag.G_50).ToString();
			takuto.animation.CrossFade("chara_miko@china",0.3f);
			speaktext.text = "　タクトのトータルポイント\n\n"+"　　　　　　　　[ffff00]"+(GacyaFlag.G_38 + GacyaFlag.G_40 + GacyaFlag.G_50).ToString();
		}
		
		// This sums all 16 counters from steps 15 to 17. For example, 90 + 80 + 30 = 200.
		if(val == 18)speaktext.text = "　全員のトータルポイント\n\n"+"　　　　　　　　[ffff00]"+(GacyaFlag.G_02 + GacyaFlag.G_10 + GacyaFlag.G_22 + GacyaFlag.G_30 + GacyaFlag.G_42 + GacyaFlag.G_54 + GacyaFlag.G_59 + GacyaFlag.G_64 +GacyaFlag.G_06 + GacyaFlag.G_14 + GacyaFlag.G_26 + GacyaFlag.G_34 + GacyaFlag.G_46 + GacyaFlag.G_38 + GacyaFlag.G_40 + GacyaFlag.G_50).ToString();

		
		// The else belongs to the inner if, so it can only fire at step 19. The sum is compared
		// with the 200 quoted at step 14. A total of 199 sends val to 21, the failure path through
		// 25. A total of 200 or more sends it to 31, the success path through 45. Either target
		// block runs in this call.
		if (val == 19)if((GacyaFlag.G_02 + GacyaFlag.G_10 + GacyaFlag.G_22 + GacyaFlag.G_30 + GacyaFlag.G_42 + GacyaFlag.G_54 + GacyaFlag.G_59 + GacyaFlag.G_64 +
		                 GacyaFlag.G_06 + GacyaFlag.G_14 + GacyaFlag.G_26 + GacyaFlag.G_34 + GacyaFlag.G_46 + GacyaFlag.G_38 + GacyaFlag.G_40 + GacyaFlag.G_50)>=200)val = 31;
		else val = 21;
		
		
		if (val == 21) {
			// Hides the number panels before the result line; step 31 does the same.
			num01.SetActive(false);num02.SetActive(false);num03.SetActive(false);num04.SetActive(false);
			
			homare.animation.CrossFade("chara_taromaru@action01",0.3f);
			takuto.animation.CrossFade("chara_taromaru@action01",0.3f);
			belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
			speaktext.text = "\n[ffff00]　　　クリアポイント不足…\n　　　　　　　撃破失敗！！";
		}
		
		if (val == 22) {
			nameflame.SetActive(true);
			devil.animation.CrossFade("chara_taromaru@action01",0.3f);
			nametext.text = "[ffff00]ルナール？";
			speaktext.text = "え……少し太っ…て…\nうわぁぁぁぁ！\nわ…私を見ないでぇーーー！！";
		}
		
		if (val == 23) {
			// Hides the speech panel and waits 0.8 s for the attack animation. It then shows BOMB
			// with clip 7 and waits 1 s more, and step 24 brings the panel back in this same call.
			speak.SetActive(false);devil.animation.CrossFade("chara_devil@attack",0.3f);
			yield return new WaitForSeconds(0.8f);
			BOMB.SetActive(true);
			BGMplay(7);
			
			homare.animation.CrossFade("chara_miko@down02",0.3f);
			belbevik.animation.CrossFade("chara_miko@down02",0.3f);
			takuto.animation.CrossFade("chara_miko@down02",0.3f);
			yield return new WaitForSeconds(1.0f);
			val = 24;
		}
		
		if(val == 24){
			speak.SetActive(true);
			devil.animation.CrossFade("chara_miko@down01",0.3f);
			nametext.text = "[ffff00]ルナール？";
			speaktext.text = "ううう…情けないよ\n…自分が好きで始めたことだから\nやめたきゃいつでも止めればいいのに\n私は…私は…";
		}
		
		if(val == 25){
			
			speak.SetActive(false);
			// The TweenAlpha is fetched from fadein and played forward. After 0.8 s the game-end
			// object appears and clip 9 plays, and 2.5 s later the scene reloads, which ends the
			// failure path.
			ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(0.8f);
			gameend.SetActive(true);
			BGMplay(9);
			yield return new WaitForSeconds(2.5f);
			Application.LoadLevel("Gacya_story");
		}


		if (val == 31) {	BGM2play(2);
			num01.SetActive(false);num02.SetActive(false);num03.SetActive(false);num04.SetActive(false);
			speaktext.text = "\n[ffff00]　　　クリアポイント達成！\n　　　　　　　撃破成功！！";
		}
		
		if (val == 32) {
			speak.SetActive(false);
			fadein2.SetActive(true);
			// Plays the fadein2 tween forward, then after 0.4 s plays it in reverse and hides the
			// object at once, giving a short flash before the boss's line.
			ef3 = fadein2.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef3.Play(true);
			yield return new WaitForSeconds(0.4f);
			ef3.Play(false);
			fadein2.SetActive(false);
			speak.SetActive(true);
			nameflame.SetActive(true);
			iTween.MoveTo(devil,new Vector3(0.15f,-1,1),2.0f);devil.animation.CrossFade("chara_miko@down01",0.3f);
			nametext.text = "[ffff00]ルナール？";
			speaktext.text = "くっ\n…殺せ！";
		}
		
		if (val == 33) {
			nametext.text = "[ffff00]ルナール？";
			speaktext.text = "ふ…少し言ってみたかっただけだよ\nまったく自分のことなんだから\n自分でスパッと決めなくちゃ…ね\n八つ当たりはダメ絶対…だね";
		}
		
		if (val == 34) {
			speak.SetActive(false);
			devil.animation.CrossFade("chara_miko@down02",0.3f);
			// The boss and the smoke slide away over 2 s. The 0.5 s and 2 s waits let that finish
			// before step 35 runs in this call, which restores the speech panel and removes the
			// smoke.
			iTween.MoveTo(devil,new Vector3(0.15f,-1.8f,2.8f),2.0f);iTween.MoveTo(smoke,new Vector3(0.15f,-3,2.8f),2.0f);
			yield return new WaitForSeconds(0.5f);
			BGMplay(7);
			takuto.animation.CrossFade("chara_taromaru@action01",0.3f);
			homare.animation.CrossFade("chara_taromaru@action01",0.3f);
			belbevik.animation.CrossFade("chara_taromaru@action01",0.3f);
			
			yield return new WaitForSeconds(2.0f);
			val = 35;
		}
		
		 if (val == 35) {
			speak.SetActive(true);
			BGM2play(1);
			smoke.SetActive(false);
			belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "ごめん…ルナールさん\n見ちゃダメな姿を見ちゃったのかも";
		}
		
		if (val == 36) {
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "まぁ…そのなんだ…\n一見そうは見えなくても誰でも\n悩みを抱えているということだな";
		}
		
		if (val == 37) {
			takuto.animation.CrossFade("chara_takuto@idel",0.3f);
			nametext.text = "[ffff00]タクトくん";
			speaktext.text = "かわいい悩みだけどな\nま…ルナールさんには大事なこと\nなんだろ…野郎にはわかんねぇよ";
		}
		
		if (val == 38) {
			belbevik.animation.CrossFade("chara_taromaru@smile",0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text = "ルナールさん綺麗だし\nちょっとくらい変わっても大丈夫だと\n思うけどそこ厳しくしてた鬱憤が\n知らずに溜まっちゃってたのかな";
		}
		
		if (val == 39) {
			belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
			homare.animation.CrossFade("chara_miko@tere",0.3f);
			nametext.text = "[ffff00]ホマレ副会長";
			speaktext.text = "う…うむ…\n彼女の努力は美しさとなって現れてる\nたまには自分を許せばいいのだ…";
		}
		
		if (val == 40) {
			takuto.animation.CrossFade("chara_takuto@speak",0.3f);
			homare.animation.CrossFade("chara_homare@idel",0.3f);
			nametext.text = "[ffff00]タクトくん";
			speaktext.text = "そーだな…\nあの人初めて会った時から\n変わらず美人だからなー";
		}
		
		if (val == 41) {
			takuto.animation.CrossFade("chara_miko@think",0.3f);
			nametext.text = "[ffff00]タクトくん";
			speaktext.text = "（あー…ここに揃ってるヤツらって\n　あの人に魅力されたことがある\n　ヤツらだったのか……）";
		}
		
		if (val == 42) {
			nametext.text = string.Empty;
			// Starts the same fade tween as step 25, but here the dialogue continues over it for
			// steps 43 and 44.
			nameflame.SetActive(false);ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			speaktext.text = "ルナールの中にあった暴食の心を\n映しだした存在を倒した…。\n彼らは元の世界へと帰れるだろう…。";
		}
		
		
		if(val == 43)speaktext.text = "暴食にしろモノの程度は人それぞれ\nしかしあまりその制限を厳しくしては\n自分を必要以上に追い込んでしまう…\nものごとには加減が必要なのだ";
		if(val == 44)speaktext.text = "自分で自分を縛ることも大事だが\n自分で自分を許すことも大事なのだ…\nこのさじ加減が意外と難しいのだが。";
		
		
		// Success ending: shows the clear object with clip 6 and reloads "Gacya_story" after 3 s.
		if (val == 45) {
			speak.SetActive(false);
			gameclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(3.0f);
			Application.LoadLevel("Gacya_story");
		}

		yield break;
		
		
	}

	// Sound ON/OFF
	
	public virtual void SoundONOFF () {  // 放置下段の音量ボタン
		// Toggles the shared flag. 0 becomes 1, which mutes and stops BGMONOFF and hides BGMBASE.
		// Any other value becomes 0 and restarts playback. This acts on BGMONOFF and BGMBASE, not
		// on the fields Start uses, so the sources affected depend on what is assigned to these
		// two.
		if (StageSaveFlag.soundONOFF == 0){
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop ();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "icon_sound-";
			print ("off");
		}else{
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play ();
			BGMicon_onoff.spriteName = "icon_sound";
			print ("on");
		}
	}
	
	public virtual void Shutdown () {  // 右下の前の画面へボタン
		
		// Opens the leave confirmation and stores GacyaFlag.money in PlayerPrefs under a fixed key
		// before the player answers, so the amount is written even if Select_NO follows.
		lastmessage.SetActive(true);
		PlayerPrefs.SetInt("「金」",GacyaFlag.money);
		BGMplay(0);
	}
	
	public virtual void Select_OK () {
		// Confirming reloads "Gacya_story"; the money is saved in Shutdown, not here.
		Application.LoadLevel("Gacya_story");
		
	}
	
	public virtual void Select_NO () {
		// Declining plays clip 1 and hides the confirmation. val is untouched, so the dialogue
		// resumes at the same step.
		BGMplay (1);
		lastmessage.SetActive(false);
		
		
	}

	public virtual void  BGMplay (int BGMno) {
		// Replaces the clip and restarts audioSource from the start; BGMno has to be a valid index
		// into BGM. All these clips share one source, so each call cuts off whatever was playing.
		audioSource.clip = BGM[BGMno];
		audioSource.Play ();
	}

	public virtual void  BGM2play (int BGMno) {
		// Works the same way for audioSource2. If sound is off, Start left this source muted, so
		// Play runs silently.
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play ();
	}
	
	public virtual void Main () {
		// Resets the step counter; nothing in this class calls it.
		val = 0;
	}

}
