/*
 * Plays the true-ending dialogue. Start applies the saved sound setting, sets
 * StageSaveFlag.stage01EX to 1 and shows the first narration. Each speaknext call then raises val,
 * and a chain of if blocks sets the speaker, text, animations and visible objects for that step.
 * The shared field ef2 holds whichever TweenAlpha was last taken from fadein2, fadein3 or fadein,
 * and later steps play it backward without fetching it again, so the steps must run in order. Step
 * 40 starts the END coroutine, which fades out and returns to Stage_select.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Story_ED01 : MonoBehaviour {

	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;


	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	public GameObject[ ] effect= new GameObject[16];
	//オーディオセットここまで
	
	public  UILabel speaktext;
	public  GameObject speak;
	public  GameObject giveup;
	public  GameObject dark;
	public  GameObject miko;
	public  GameObject dornemex;
	public  GameObject runaru;
	public  GameObject takuto;
	public  GameObject lcium;
	public  GameObject belbevik;
	public  GameObject belbevik2;
	public  GameObject bucyo;
	public  GameObject kasumi;
	public  GameObject minami;
	public  GameObject miwa;
	public  GameObject homare;
	public  GameObject kaicyo;
	public  GameObject father;
	//お面アニメーションカメラ位置
	public GameObject camera01;
	public GameObject camera02;
	public GameObject camera03;
	
	/// <summary>
	/// Dialogue step counter: it is 0 during Start's narration and 1 to 40 after taps. Steps 5 and
	/// 26 only change the audioSource2 clip and jump ahead, so 6 and 27 follow in the same call.
	/// </summary>
	public  int val;
	public  int val2;
	/// <summary>
	/// obj is shown at step 18 and swapped for obj2 at step 25.
	/// </summary>
	public GameObject obj;
	public GameObject obj2;
	
	//アイテムの絵
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject maincamera;
	public GameObject EDpic;
	public UILabel nametext;
	
	public  GameObject nameflame;
	public  GameObject flame01;
	public  GameObject flame02;
	public  GameObject flame03;
	public  GameObject flame04;
	public  GameObject cicon;
	/// <summary>
	/// Shared tween handle; what it points at depends on which step last assigned it.
	/// </summary>
	public TweenAlpha ef2;
	public GameObject fadein;
	/// <summary>
	/// fadein2 and fadein3 each carry a TweenAlpha used between steps 16 and 34.
	/// </summary>
	public GameObject fadein2;
	public GameObject fadein3;
	
	public void Start () {
		
		
		// Only 0 and 1 are handled; other stored values leave audioSource2, BGMBOX and the icon as
		// placed in the scene.
		if(StageSaveFlag.soundONOFF == 0){
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		
		if (StageSaveFlag.soundONOFF == 1) {
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		
		BGMplay(0);
		// Set as soon as the scene starts, before any tap, so it holds even if the player leaves
		// through GiveupOK.
		StageSaveFlag.stage01EX=1;
		speak.SetActive(true);
		speaktext.text =" 仲間を脱出させたミコが" //0
					+"\n 何かに導かれるように向かった先には"//1
					+"\n ミコのよく知る顔ではあるが"//2
					+"\n いるはずのない人物が立っていた…";//3
	}
	
	public void speaknext () {
		
		// A tap with two or more fingers does nothing.
		if (Input.touchCount > 1) {
			return;
		}
		// Raised before the checks, so the first tap shows step 1.
		val++;
		print(val+1);
		BGMplay(0);
		
		
		if(val == 1){
			
			miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
			nameflame.SetActive(true);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「……え？"
						+"\n　……え？ええ？」";
		}
		
		if(val == 2){
			miko.animation.CrossFade("chara_miko@down01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「……お父さん？"
						+"\n　…お父さんなの？」";
		}
		
		if(val == 3){
			father.animation.CrossFade("chara_miko@speak", 0.3f);
			nametext.text = "[ffff00]ミコ父";
			speaktext.text ="「久しぶり"
						+"\n　元気そうでよかったよ…」";
		}
		
		if(val == 4){
			father.animation.CrossFade("chara_nagara@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@down01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「そんな嘘よ…"
						+"\n　だってお父さんはだいぶ前にもう…";
		}
		// Within one call, the later checks see the new value. A tap at val 4 becomes 5, restarts
		// audioSource2 with BGM2 element 1, becomes 6 and shows the step 6 text at once.
		if (val == 5) {
			audioSource2.Play();
			BGM2play(1);
			val = 6;
		}
		if(val == 6){
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「もう…"
						+"\n　死んじゃったじゃない…！」";
		}
		if(val == 7){
			father.animation.CrossFade("chara_miko@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミコ父";
			speaktext.text ="「はは…そうだな"
						+"\n　確かに…父さんは死んでるぞ"
						+"\n　ごめんな…ミコ一人残すことになって";
		}
		if(val == 8){
			father.animation.CrossFade("chara_nagara@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@speak", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「まったく…本当よ…"
						+"\n　色々大変だったんだから"
						+"\n　…………それで…"
						+"\n　これはどういうことなの？」";
		}
		if(val == 9){
			father.animation.CrossFade("chara_miko@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミコ父";
			speaktext.text ="「正直詳しいことは父さんにもわからない"
						+"\n　意識がはっきりしたのは"
						+"\n　ほんと今さっきだからね"
						+"\n　……ただ";
		}
		if(val == 10){
			father.animation.CrossFade("chara_miko@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミコ父";
			speaktext.text ="「ただずっと…ミコに会いたいと願ってた"
						+"\n　まだまだ一緒にゲームを"
						+"\n　して遊びたいと思っていた"
						+"\n　友達はできるだろうか…心配だった";
		}
		
		if(val == 11){
			father.animation.CrossFade("chara_miko@think", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミコ父";
			speaktext.text ="「気づいたら私はお前につきまとう"
						+"\n　異変そのものになっていた…んだと思う"
						+"\n　無意識だったが今の父さんの"
						+"\n　記憶としてはっきりあるからな…";
		}
		
		if(val == 12){
			father.animation.CrossFade("chara_nagara@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@yareyare", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「困った父親ねー思いが強すぎて"
						+"\n　私を閉じ込めるんだもん"
						+"\n　でもこれのおかげで私は…"
						+"\n　楽しかったし友達も…";
		}
		
		if(val == 13){
			father.animation.CrossFade("chara_miko@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミコ父";
			speaktext.text ="「ごめんな…"
						+"\n　怖い思いをさせてたかもしれないな"
						+"\n　でも父さん安心したよ…ミコは強いし"
						+"\n　友達にも恵まれたみたいだ";
		}
		
		if(val == 14){
			father.animation.CrossFade("chara_nagara@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@tere", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「………お父さん";
		}
		
		if(val == 15){
			father.animation.CrossFade("chara_miko@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミコ父";
			speaktext.text ="「あまり時間も無さそうだ…"
						+"\n　さて心残りもなくなったし"
						+"\n　父さんはそろそろいくよ"
						+"\n　ミコ…元気でな";
		}
		
		if(val == 16){
			// Fetches the tween on fadein2, plays it forward and activates the object. A missing
			// TweenAlpha gives null, and Play would then throw.
			ef2 = (TweenAlpha)fadein2.GetComponent(typeof (TweenAlpha));
			ef2.Play(true);
			fadein2.SetActive(true);
			father.animation.CrossFade("chara_nagara@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「………お父さん！！";
		}
		
		if(val == 17){
			father.animation.CrossFade("chara_miko@speak", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]ミコ父";
			speaktext.text ="「出口であの男の子が待ってる"
						+"\n　早く会いに行ってあげなさい";
		}
		
		if(val == 18){
			// From here the scene uses belbevik and obj, and father stays hidden to the end.
			father.SetActive(false);
			belbevik.SetActive(true);
			obj.SetActive(true);
			nameflame.SetActive(false);
			speaktext.text =
					"\u3000…………"
					+"\n　………"
					+"\n　……";
		}
		
		
		
		if(val == 19){
			nameflame.SetActive(true);
			// Plays in reverse the fadein2 tween stored at step 16, since steps 17 and 18 do not
			// change ef2.
			ef2.Play(false);
			belbevik.animation.CrossFade("chara_taromaru@action01", 0.3f);
			miko.animation.CrossFade("chara_miko@down01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「あれ？タロマル…？"
						+"\n　私……";
		}
		
		if(val == 20){
			belbevik.animation.CrossFade("chara_miko@action01", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text ="「あれ？…じゃないよ！"
						+"\n　心配したんだからね！"
						+"\n　さぁ早く脱出しよう";
		}
		
		if(val == 21){
			belbevik.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miko.animation.CrossFade("chara_bucyo@think", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「……ああそうか…"
						+"\n　タロマル…あんた似てんのね…"
						+"\n　だから私……";
		}
		
		if(val == 22){
			belbevik.animation.CrossFade("chara_miko@think", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text ="「…？"
						+"\n　ミコちゃん？";
		}
		
		if(val == 23){
			// ef2 now points at fadein3's tween and keeps it through step 33.
			ef2 = (TweenAlpha)fadein3.GetComponent(typeof (TweenAlpha));
			ef2.Play(true);
			fadein3.SetActive(true);
			belbevik.animation.CrossFade("chara_taromaru@action01", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「なんでもないわよ！"
						+"\n　さ…早く帰るわよ！皆のところへ";
		}
		
		if(val == 24){
			nametext.text = "[ffff00]タロウマル";
			speaktext.text ="「あっ…もう"
						+"\n　待ってよミコちゃん！";
		}
		
		
		if(val == 25){
			belbevik.animation.CrossFade("chara_taromaru@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			obj.SetActive(false);
			obj2.SetActive(true);
			nameflame.SetActive(false);
			belbevik.SetActive(false);
			// belbevik2 replaces belbevik from this step on, which is why step 32 animates belbevik2.
			belbevik2.SetActive(true);
			minami.SetActive(true);
			dornemex.SetActive(true);
			speaktext.text =
					"\u3000…………"
					+"\n　………"
					+"\n　……";
			// Moves camera01 within 0.5 seconds for the part where minami and dornemex appear.
			iTween.MoveTo(camera01 ,new Vector3 (-0.16f, 0.76f, -0.98f),0.5f);
		}
		
		// Same jump as step 5: the clip switches to BGM2 element 2 and step 27 shows in this same
		// tap.
		if(val == 26){
			audioSource2.Play();
			BGM2play(2);
			val=27;
		}
		
		if(val == 27){
			nameflame.SetActive(true);
			// Reverses the fadein3 tween taken at step 23.
			ef2.Play(false);
			minami.animation.CrossFade("chara_minami@smile", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text ="「ああーーーっ！！"
						+"\n　ミコっち！タロちゃん！"
						+"\n　二人とも帰ってきたっすー！";
		}
		
		if(val == 28){
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			dornemex.animation.CrossFade("chara_neo@speak", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text ="「二人とも無事でなにより！"
						+"\n　こっちもおかげで皆無事だぜ"
						+"\n　誰一人欠けることなく生還だ！";
		}
		
		if(val == 29){
			minami.animation.CrossFade("chara_minami@panic", 0.3f);
			dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
			nametext.text = "[ffff00]ミナミちゃん";
			speaktext.text ="「ミコっち…？"
						+"\n　どうしたすか？…泣いてるっすか？"
						+"\n　タロちゃんに何かされたんすか？";
		}
		
		if(val == 30){
			minami.animation.CrossFade("chara_minami@idel", 0.3f);
			miko.animation.CrossFade("chara_miko@action01", 0.3f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「なっ…別に"
						+"\n　泣いてないわよ！！";
		}
		
		if(val == 31){
			dornemex.animation.CrossFade("chara_neo@smile", 0.3f);
			miko.animation.CrossFade("chara_miko@idel", 0.3f);
			nametext.text = "[ffff00]シオ";
			speaktext.text ="「わはははは！"
						+"\n　それにどっちかというと"
						+"\n　泣かされるのは"
						+"\n　タロマルの方な気がするぜ";
		}
		
		if(val == 32){
			dornemex.animation.CrossFade("chara_neo@smile", 0.3f);
			belbevik2.animation.CrossFade("chara_taromaru@smile", 0.3f);
			minami.animation.CrossFade("chara_minami@smile", 0.3f);
			nametext.text = "[ffff00]タロウマル";
			speaktext.text ="「はははは"
						+"\n　そうだね！うん…そうだよ！";
		}
		
		if(val == 33){
			miko.animation.CrossFade("chara_miko@kime", 1.0f);
			nametext.text = "[ffff00]ミコ";
			speaktext.text ="「まったく…アンタたち…"
						+"\n　……ふっ…ははははは！";
		}
		
		if(val == 34){
			nameflame.SetActive(false);
			// Fetches fadein3's tween again and plays it forward for the closing narration.
			ef2 = (TweenAlpha)fadein3.GetComponent(typeof (TweenAlpha));
			ef2.Play(true);
			fadein3.SetActive(true);
			speaktext.text =
					"\u3000…………"
					+"\n　………"
					+"\n　……";
		}
		
		if(val == 35){
			speaktext.text ="\u3000ミコの周りで起こっていた異変"//0
						+"\n\u3000その正体は娘を想いながら他界した"//1
						+"\n\u3000彼女の父親の思念だった…";//2
		}
		
		if(val == 36){
			speaktext.text ="\u3000大変な目にあいもしたが"//3
						+"\n\u3000彼女は父の念を経て友を得て"//4
						+"\n\u3000人としても大きく成長した…"//5
						+"\n\u3000彼女は確かに幸せを手に入れたのだ";//6
		}
		
		if(val == 37){
			speaktext.text ="\u3000今の自分が笑っていられるのは"//7
						+"\n\u3000色んな人達が自分を思ってくれるから"//8
						+"\n\u3000自分が誰かを思えるようになったから";//9
		}
		
		if(val == 38){
			speaktext.text ="\u3000それを今ミコは強く実感している"//10
						+"\n\u3000そして心で強く皆にこう言った"//11
						+"\n\u3000ありがとう…と";//12
		}
		
		
		if(val == 39){
			// Shows the ending picture with the clear message; the next tap ends the scene.
			EDpic.SetActive(true);
			speaktext.text ="\n[FFFF00]\u3000ゲームクリア！"
						+"\n　ＥＤ-true-「ありがとう」";
		}
		
		
		
		
		
		
		
		
		if (val == 40) {
			// The coroutine is started by name, so renaming END means it can no longer be found.
			// Later taps raise val past 40 and match no block.
			StartCoroutine("END");
		}
		
		//ラスト　Stage_select
		
	}
	
	
	/// <summary>
	/// Hides the dialogue box, plays fadein's tween forward, waits 3.5 seconds and only then loads
	/// Stage_select, so the fade can finish first.
	/// </summary>
	public IEnumerator END () {
		speak.SetActive(false);
		ef2 = (TweenAlpha)fadein.GetComponent(typeof (TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		
		yield return new WaitForSeconds(3.5f);
		Application.LoadLevel ("Stage_select");//セレクト画面へ
	}
	
	
	/***********************************************
	ボタンアクション
***********************************************/
	public void GiveupSel () {
		BGMplay(0);
		giveup.SetActive(true);
		
	}
	
	public void GiveupOK () {
		BGMplay(0);
		Application.LoadLevel ("Stage_select");//セレクト画面へ
		
	}
	
	/// <summary>
	/// Hides the give-up panel and plays BGM element 7; val is untouched, so the dialogue continues
	/// from the same step.
	/// </summary>
	public void GiveupNG () {
		
		BGMplay(7);
		giveup.SetActive(false);
		
	}
	
	/*----------サウンド調整*-------*/
	public void SoundONOFF () {
		
		// 0 becomes 1, with BGMONOFF muted and stopped and BGMBASE hidden; any other value becomes
		// 0 and reverses this. Start works on audioSource2 and BGMBOX instead.
		if(StageSaveFlag.soundONOFF == 0 ){//音有り
			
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

	/// <summary>
	/// Opens the share page in the browser with this ending's message URL-escaped.
	/// </summary>
	public void TWT () {
	Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text=" + WWW.EscapeURL("ＥＤ-ＴＲＵＥ-到達！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
	
	
	}
	
	//BGM
	public	void BGMplay(int BGMno){
		// Restarts audioSource with BGM[BGMno]; an index outside the array throws
		// IndexOutOfRangeException.
		audioSource.clip = BGM[BGMno];
		audioSource.Play ();
	}
	public	void BGM2play(int BGMno){
		// Replaces the clip on audioSource2 and restarts it, so the Play called just before this
		// ends up playing the new clip.
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play ();
	}
	
	public void Main () {
		// Sets both counters back to 0; the texts, objects and ef2 keep their current state.
		val = 0;
		val2 = 0;
		
		
		
	}
	
	
}
