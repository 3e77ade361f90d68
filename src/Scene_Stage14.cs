/*
 * Runs stage 14, a timed escape in which the player switches between Miko and Taromaru, clicks
 * companions to talk them into leaving, and reaches one of three endings or a game over. Shared
 * progress lives in the gameflag, item and equipitem arrays of the Game_item_twin component that
 * Start fetches from aa. Update samples the active character's position, checks the ending
 * conditions and dispatches clicks, while FixedUpdate counts down TimeGage. CHARASTOP and
 * SpeakFalse are the paired lock and unlock of player control. SpeakFalse also hands a pending
 * companion escape to CHARAOK, which starts the matching EscapeOK coroutine by name.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage14 : MonoBehaviour {
	/// <summary>
	/// BGMplay indexes this array with values from 0 up to 32, so the array as filled in the
	/// inspector has to cover every index that is played.
	/// </summary>
	public AudioClip[] BGM=new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Read only by BGM2play, which plays on audioSource2, the same source Start mutes or starts
	/// from the saved sound setting.
	/// </summary>
	public AudioClip[] BGM2=new AudioClip[3];
	public AudioSource audioSource2;
	/// <summary>
	/// BGMBOX is switched by Start from the saved setting; BGMONOFF and BGMBASE are the ones
	/// SoundONOFF toggles at runtime.
	/// </summary>
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;

	/////////////////////////////////////////////////
	public float TimeGage;
	/// <summary>
	/// Time accumulated since the last TimeGage tick; FixedUpdate resets it to 0 on each tick.
	/// </summary>
	public float GiveP;
	public UILabel timetext;
	public UILabel helptext;
	public UILabel speaktext;

	public GameObject speak;

	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	public GameObject UIcamera;
	public GameObject help;
	public GameObject circle;
	public GameObject cicon;
	public GameObject passbord01;
	public GameObject white;

	public GameObject chara_miko;
	public GameObject chara_dornemex;
	public GameObject chara_runaru;
	public GameObject chara_takuto;
	public GameObject chara_taromaru;
	public GameObject chara_lcium;
	public GameObject chara_bucyo;
	public GameObject chara_kasumi;
	public GameObject chara_minami;
	public GameObject chara_miwa;
	public GameObject chara_homare;
	public GameObject chara_kaicyo;
	public GameObject chara_father;

	/// <summary>
	/// Number of the companion last spoken to (1 to 12, with 7 and 8 for Miko and Taromaru);
	/// SpeakFalse uses it to return that character to its idle animation.
	/// </summary>
	public int chara_val;
	/// <summary>
	/// Nonzero means the companion just agreed to leave. SpeakFalse starts CHARAOK when it is at
	/// least 1, and EscapeOK sets gameflag[10+charaOK_val] and then puts it back to 0.
	/// </summary>
	public int charaOK_val;
	/// <summary>
	/// Step counter for the closing dialogue in speaknext; the father click sets it to 0 so the
	/// first run shows step 1.
	/// </summary>
	public int val;
	public int val2;

	public UISprite[] icon_chara=new UISprite[10];
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;
	public GameObject memopic;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject charapic_face;

	public GameObject mainchara;
	public GameObject UIcamera_miko;
	public GameObject UIcamera_belbevik;
	public GameObject UIcamera2_miko;
	public GameObject UIcamera2_belbevik;
	public GameObject clickstop_miko;
	public GameObject clickstop_belbevik;
	public GameObject itemselect_miko;
	public GameObject itemselect_belbevik;
	public GameObject miko_set;
	public GameObject belbevik_set;

	/// <summary>
	/// 0 while Miko is controlled, 1 while Taromaru is. It selects which joystick component, click
	/// blocker, item panel, position sample, dialogue and ability list apply.
	/// </summary>
	public int change_val;

	public GameObject punicon;
	public GameObject action;
	public GameObject down_col;
	public GameObject shutter;
	public GameObject effect01;
	public GameObject effect02;
	public GameObject OKbox01;
	public GameObject OKbox02;
	public GameObject goal01;
	public GameObject goal02;


	public GameObject stageclear;
	public GameObject stageclear2;
	public GameObject stageend;
	public GameObject giveup;
	public GameObject iconset;
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;

	/// <summary>
	/// The three arrays are indexed by ability number, the same index as js.equipitem: Miko uses 0
	/// to 6 and Taromaru 7 to 13, so the inspector arrays must be long enough for index 13.
	/// </summary>
	public GameObject[] action_col=new GameObject[6];
	public GameObject[] action_efe=new GameObject[6];
	public GameObject[] action_ins=new GameObject[6];

	/// <summary>
	/// Update reads these transforms as the positions of Miko (efeectcol) and Taromaru
	/// (efeectcol2).
	/// </summary>
	public GameObject efeectcol;
	public GameObject efeectcol2;

	/// <summary>
	/// Only x and z of each sample are used, as the spawn point of ability effects; each ability
	/// sets its own height.
	/// </summary>
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;

	public Vector3 mainchara2PT;
	public float mainchara2X;
	public float mainchara2Z;

	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject fadein2;

	public GameObject aa;
	/// <summary>
	/// Holds the stage's shared item and progress flags; assigned in Start, so everything else
	/// relies on Start having run.
	/// </summary>
	public Game_item_twin js;

	public GameObject sc;

	public void Start () {
		//ステージスタート
		CharaMainCamera.cameraPoint=0;
		js=aa.GetComponent(typeof(Game_item_twin))as Game_item_twin;
		// soundONOFF is static, so the setting chosen in earlier scenes carries over: 0 plays the
		// background source, 1 mutes and stops it and hides BGMBOX.
		if(StageSaveFlag.soundONOFF==0){
			BGMBOX.SetActive(true);
			audioSource2.mute=false;
			audioSource2.Play();
			BGMicon_onoff.spriteName="miniicon_sound";
		}
		if(StageSaveFlag.soundONOFF==1){
			audioSource2.mute=true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName="miniicon_sound-";
		}


		// Locks the active character while the intro window is open; SpeakFalse gives control back
		// when the window is dismissed.
		CHARASTOP();
		BGMplay(0);

		//アイテム数初期数値
		js.item[0]=true;
		js.item[1]=true;
		js.item[2]=true;
		js.item[3]=true;
		js.item[4]=true;
		js.item[5]=true;
		js.item[6]=true;
		js.item[7]=true;
		js.item[8]=true;
		js.item[9]=true;
		js.item[10]=true;
		js.item[11]=true;
		//進行状況数値

		js.gameflag[0]=true;

		speak.SetActive(true);
		speaktext.text="\n[FFFF00]　ステージ14　クリア条件\n「時間以内に２人で協力して脱出しよう」";
	}

	public void FixedUpdate () {
		// The label is refreshed on every fixed step, so it shows the value even while the
		// countdown is paused.
		timetext.text=TimeGage.ToString();
		// Inside FixedUpdate, Time.deltaTime is the fixed timestep. The sum keeps growing while
		// gameflag[9] is off, so the first tick after it turns on can come on the very next step.
		GiveP+= Time.deltaTime;
		if(js.gameflag[9]){
			// With a 0.02 s step, GiveP passes 1 after 51 steps (1.02). It is set to 0 rather than
			// reduced by 1, so the 0.02 overshoot is dropped and each tick takes slightly more
			// than a second.
			if(GiveP>1){
				GiveP=0;
				TimeGage--;
			}
			// The equality holds because TimeGage only moves in whole steps from a whole start
			// value such as 500. Clearing flag 9 stops the countdown, so GAMEOVER is started once.
			if(TimeGage==0){
				StartCoroutine("GAMEOVER");
				js.gameflag[9]=false;
			}
		}
	}

	public void Update () {
		//カメラの位置取得
		if(change_val==0){
			maincharaPT=efeectcol.transform.position;
			maincharaX=maincharaPT.x;
			maincharaZ=maincharaPT.z;
			UIcamera2_miko.SetActive(true);
		}
		else{
			mainchara2PT=efeectcol2.transform.position;
			mainchara2X=mainchara2PT.x;
			mainchara2Z=mainchara2PT.z;
			UIcamera2_belbevik.SetActive(true);
		}
		// Best ending: flags 5, 6 and 7 plus 11 to 16 and 19 to 22, which are exactly the escape
		// flags EscapeOK sets for charaOK_val 1 to 6 and 9 to 12. Clearing flag 7 stops this and
		// the next check from firing again, so a single ending coroutine starts.
		if(js.gameflag[7] && js.gameflag[5] && js.gameflag[6] && js.gameflag[11] && js.gameflag[12] && js.gameflag[13] && js.gameflag[14] && js.gameflag[15] && js.gameflag[16] && js.gameflag[19] && js.gameflag[20] && js.gameflag[21] && js.gameflag[22]){
			//クリア
			CHARASTOP();
			StartCoroutine("CLEAR");
			js.gameflag[7]=false;
		}
		// Other ending when 5, 6 and 7 hold without every escape. In the full case the check above
		// has already cleared flag 7 in the same frame, so this one does not also run.
		if(js.gameflag[7] && js.gameflag[5] && js.gameflag[6]){
			//クリア
			CHARASTOP();
			StartCoroutine("CLEAR_BAD");
			js.gameflag[7]=false;
		}
		// Evaluated every frame. The father is shown only while flag 8 (set by Miko's ability 4),
		// flag 6 and all ten escape flags are true, so clearing flag 8 hides him again.
		if(js.gameflag[8] && js.gameflag[6] && js.gameflag[11] && js.gameflag[12] && js.gameflag[13] && js.gameflag[14] && js.gameflag[15] && js.gameflag[16] && js.gameflag[19] && js.gameflag[20] && js.gameflag[21] && js.gameflag[22]){
			chara_father.SetActive(true);
		}else{
			chara_father.SetActive(false);
		}
		//自キャラ移動
		if(Input.GetMouseButtonDown(0)) {
			// A null result ends Update for this frame; click handling is its last step, so
			// nothing else is skipped.
			sc=CLICK();
			if(!sc)return;
			//移動コリジョン
			if(sc.name=="Sel_col"){
				if(change_val==0){
					UIcamera2_miko.SetActive(false);
				}
				else{
					UIcamera2_belbevik.SetActive(false);
				}
			}
			if (sc.name=="obj_ice") {
				// Every branch of this chain plays sound 0, locks control with CHARASTOP and opens
				// the speak window. The matching unlock comes from SpeakFalse.
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text="\n巨大な氷柱が立っている…\n[FFFF00]中に誰か入ってるようだ…";
			}
			else if (sc.name=="obj_ofuda") {
				CHARASTOP();
				BGMplay(0);
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_kasumi00";
				charapic_face.SetActive(true);
				picturesprite_chara_face.spriteName="chara_kasumi05";
				speak.SetActive(true);
				speaktext.text="[FFFF00]ううう…体が動かないわ…\n[FFFFFF]こういうのは好きじゃないのに…";
			}
			else if (sc.name=="belbevik_col") {
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_taromaru00";
				charapic_face.SetActive(true);
				picturesprite_chara_face.spriteName="chara_taromaru05";
				speaktext.text="ううう…[FFFF00]頭が痛い…\n体が動かない…";
			}
			else if (sc.name=="chara_minami") {
				BGMplay(0);
				// Minami agrees with either character; both sub-branches set charaOK_val to 9,
				// which maps to gameflag[19].
				chara_val=9;
				CHARASTOP();
				speak.SetActive(true);
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_minami00";
				if(change_val==1){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_minami03";
					speaktext.text="あたしは先に脱出するっすけど\nその…タロちゃんは…感染というより\n[FFFF00]何かに憑依されてると思うんすよ…\nミコちゃんの力でなんとか…なるすかねぇ";
					sc.animation.CrossFade("chara_minami@speak",0.3f);
					charaOK_val=9;
				}
				else if(change_val==0){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_minami01";
					speaktext.text="よかった！ミコっち気が付いたっすね！\n…え？脱出しろって？\n……分かったっす…\nミコっちもちゃんと出てくるっすよ！";
					sc.animation.CrossFade("chara_minami@speak",0.3f);
					charaOK_val=9;
				}
			}
			else if (sc.name=="chara_dornemex") {
				BGMplay(0);
				chara_val=1;
				CHARASTOP();
				speak.SetActive(true);
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_dornemex00";
				// Dornemex agrees to leave only when Miko talks to her. Taromaru's branch leaves
				// charaOK_val unchanged.
				if(change_val==1){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_dornemex03";
					speaktext.text="おお…タロマル無事だったか…\n悪ぃ…[FFFF00]私はミコの無事が確認できるまで\n先に脱出するわけにはいかねぇぜ…";
					sc.animation.CrossFade("chara_neo@speak",0.3f);
				}
				else if(change_val==0){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_dornemex01";
					speaktext.text="おお！ミコ！無事か…よかったぜー\n先に脱出しろって？\nわかった…お前を信じるぜ\nちゃんとタロマルと一緒に戻ってこいよ";
					sc.animation.CrossFade("chara_neo@speak",0.3f);
					charaOK_val=1;
				}
			}
			else if (sc.name=="chara_runaru") {
				BGMplay(0);
				// Runaru agrees with either character. Her escape (charaOK_val 2) sets
				// gameflag[12], the flag Lcium waits for below.
				chara_val=2;
				CHARASTOP();
				speak.SetActive(true);
				picturesprite_chara.spriteName="chara_runaru00";
				charapic.SetActive(true);
				if(change_val==1){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_runaru03";
					speaktext.text="タロウマルくん…助かったよ…\nえ？脱出？………わかった\n今の私は足手まといでしかないからね…\nすまないが妹のことを頼む…！";
					sc.animation.CrossFade("chara_runaru@speak",0.3f);
					charaOK_val=2;
				}
				else if(change_val==0){
					speaktext.text="ミコちゃん…\n悪いけれど先に脱出させてもらうよ\nこの脱出劇…[FFFF00]話す順番や話す人が\nカギを握っているのかもしれないね…";
					sc.animation.CrossFade("chara_runaru@speak",0.3f);
					charaOK_val=2;
				}
			}
			else if (sc.name=="chara_takuto") {
				BGMplay(0);
				chara_val=3;
				CHARASTOP();
				speak.SetActive(true);
				picturesprite_chara.spriteName="chara_takuto00";
				charapic.SetActive(true);
				// Takuto is the reverse of Dornemex: only Taromaru can send him out.
				if(change_val==1){
					speaktext.text="タロウマル！無事だったか\nならいい…あとはミコとお前に任せる\n無事に帰ってこいよ…";
					sc.animation.CrossFade("chara_takuto@speak",0.3f);
					charaOK_val=3;
				}
				else if(change_val==0){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_takuto03";
					speaktext.text="ミコ…無事だったみたいだな\nお前は特殊な力に慣れてるだろうが\n[FFFF00]俺はアイツが心配なんだ\n悪い…まだ脱出できねぇ";
					sc.animation.CrossFade("chara_takuto@speak",0.3f);
				}
			}
			else if (sc.name=="chara_lcium") {
				BGMplay(0);
				chara_val=4;
				CHARASTOP();
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_lcium00";
				speak.SetActive(true);
				if(change_val==1){
					// gameflag[12] is set only when Runaru escapes, so Lcium refuses both
					// characters until Runaru has been sent out first.
					if(js.gameflag[12]){
						speaktext.text="えっ？お姉さまを助けて\n先に脱出させてくれましたの！？\nわかりましたわ！\nお兄さん…ありがとうですわ！";
						sc.animation.CrossFade("chara_lcium@speak",0.3f);
						charaOK_val=4;
					}else{
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName="chara_lcium03";
						speaktext.text="お兄さん\nルナールお姉さまを見かけませんでした？\n[FFFF00]お姉さまの無事が確認できるまで\n私は脱出できませんわ…";
						sc.animation.CrossFade("chara_lcium@speak",0.3f);
					}
				}
				else if(change_val==0){
					if(js.gameflag[12]){
						speaktext.text="えっ？お姉さまを助けて\n先に脱出させてくれましたの！？\nわかりましたわ！\nおねぇさんも気を付けて下さいまし";
						sc.animation.CrossFade("chara_lcium@speak",0.3f);
						charaOK_val=4;
					}else{
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName="chara_lcium03";
						speaktext.text="おねぇさん…\nルナールお姉さまを見かけませんでした？\n[FFFF00]お姉さまの無事が確認できるまで\n私は脱出できませんわ…";
						sc.animation.CrossFade("chara_lcium@speak",0.3f);
					}
				}
			}
			else if (sc.name=="chara_bucyo") {
				BGMplay(0);
				chara_val=5;
				CHARASTOP();
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_bucyo00";
				speak.SetActive(true);
				if(change_val==1){
					// gameflag[20] comes from Miwa's escape (charaOK_val 10), so Bucyo agrees only
					// after Miwa has left.
					if(js.gameflag[20]){
						speaktext.text="タロウマル君助かったわ\nまだ君が力使えて良かったわ\nんじゃ邪魔しないうちに先に出るわ\n気を付けるんやでー";
						sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						charaOK_val=5;
					}else{
						speaktext.text="タロウマル君やんか！\n[FFFF00]君の力でミカズを助けられへんか？\n頼むわ…先に逃がしたってや！";
						sc.animation.CrossFade("chara_bucyo@speak",0.3f);
					}
				}
				// This is a separate if rather than an else, but change_val is not changed above,
				// so only one of the two blocks runs per click.
				if(change_val==0){
					if(js.gameflag[20]){
						speaktext.text="ふぅ…なんとかなったみたいやな\nほんなら俺も先に出るわ…\nミコちゃん気を付けるんやで？";
						sc.animation.CrossFade("chara_bucyo@speak",0.3f);
						charaOK_val=5;
					}else{
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName="chara_bucyo03";
						speaktext.text="ミコちゃんか…\nミカズがおかしなことになってるんや\n流石に置いていけへんで\n[FFFF00]先に助けてくれへんか？";
						sc.animation.CrossFade("chara_bucyo@speak",0.3f);
					}
				}
			}
			else if (sc.name=="chara_kasumi") {
				BGMplay(0);
				chara_val=6;
				CHARASTOP();
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_kasumi00";
				speak.SetActive(true);
				if(change_val==1){
					charapic_face.SetActive(true);
					// Kasumi agrees with either character and sets charaOK_val 6, which maps to
					// gameflag[16].
					picturesprite_chara_face.spriteName="chara_kasumi01";
					speaktext.text="ああ…助かったわタロウマル君\nえ？脱出…？わかったわ\nなんか危なさそうだし…\n[FFFF00]タロウマル君も時間に気を付けるのよ";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
					charaOK_val=6;
				}else if(change_val==0){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_kasumi03";
					speaktext.text="え？出口から脱出できる？\nそうなの…じゃあ先に出るわね\n皆バラバラになってるみたいだから\n助けてあげてね…お願い";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
					charaOK_val=6;
				}
			}
			else if (sc.name=="chara_miwa") {
				BGMplay(0);
				// Miwa agrees with either character; her charaOK_val 10 sets gameflag[20], which
				// unlocks Bucyo.
				chara_val=10;
				CHARASTOP();
				speak.SetActive(true);
				picturesprite_chara.spriteName="chara_miwa00";
				charapic.SetActive(true);
				if(change_val==1){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_miwa04";
					speaktext.text="うひひひひひぃぃぃ…助かりました…\n今回の異変はなんか直接的というか…\n口惜しいですが私は先に撤退しますよぉ";
					sc.animation.CrossFade("chara_miwa@speak",0.3f);
					charaOK_val=10;
				}else if(change_val==0){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_miwa01";
					speaktext.text="タロウマルさんで助けてくれたのに\nわざわざミコさんで話すスタイル…\n好きですよ…ふひひ…\nではではお先に失礼しますよぅ";
					sc.animation.CrossFade("chara_takuto@speak",0.3f);
					charaOK_val=10;
				}
			}
			else if (sc.name=="chara_homare") {
				BGMplay(0);
				chara_val=11;
				CHARASTOP();
				speak.SetActive(true);
				picturesprite_chara.spriteName="chara_homare00";
				charapic.SetActive(true);
				if(change_val==1){
					// gameflag[22] is set by the student council president's escape (charaOK_val
					// 12), so Homare waits for that one in both branches.
					if(js.gameflag[22]){
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName="chara_homare01";
						speaktext.text="そうか！会長殿は無事か！\nこれで一安心だな…うむうむ\nでは私も脱出させてもらうとするぞ\n君も無事に脱出したまえよ";
						sc.animation.CrossFade("chara_homare@speak",0.3f);
						charaOK_val=11;
					}else{
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName="chara_homare03";
						speaktext.text="おお…タロウマル君！無事か！\nすまないが生徒会長を見なかったか？\n[FFFF00]彼女の安否確認をとりたいのだ…";
						sc.animation.CrossFade("chara_homare@speak",0.3f);
					}
				}else if(change_val==0){
					if(js.gameflag[22]){
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName="chara_homare01";
						speaktext.text="そうか…会長殿は無事だったか\nすまなかったなミコ君\nでは先に脱出させてもらうとするぞ\nいつも力になれずすまないな";
						sc.animation.CrossFade("chara_homare@speak",0.3f);
						charaOK_val=11;
					}else{
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName="chara_homare03";
						speaktext.text="おお！ミコ君！\nまずは無事でよかった…\nすまないが生徒会長を見なかったか？\n[FFFF00]彼女の無事を確認したいのだ…";
						sc.animation.CrossFade("chara_homare@speak",0.3f);
					}
				}
			}
			else if (sc.name=="chara_kaicyo") {
				BGMplay(0);
				chara_val=12;
				CHARASTOP();
				speak.SetActive(true);
				picturesprite_chara.spriteName="chara_kaicyo00";
				charapic.SetActive(true);
				// Agrees with either character; charaOK_val 12 sets gameflag[22], which unlocks
				// Homare.
				if(change_val==1){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_kaicyo05";
					speaktext.text="無事でしたか…\n何？脱出…？わかりました\n生徒会長なのに情けない話ですが\nここはあなたの指示にしたがいます…";
					sc.animation.CrossFade("chara_kaicyo@speak",0.3f);
					charaOK_val=12;
				}else if(change_val==0){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_kaicyo02";
					speaktext.text="あなたですか…\nなんです？出口から脱出しろ？\n非常時に意地を張っても仕方ないですね\nわかりました…先に脱出させてもらいます";
					sc.animation.CrossFade("chara_kaicyo@speak",0.3f);
					charaOK_val=12;
				}
			}
			else if (sc.name=="chara_miko" && change_val==1) {
				// Reachable only while Taromaru is controlled. No charaOK_val is set, so Miko
				// never leaves through EscapeOK; the line shown depends on flag 8.
				BGMplay(0);
				chara_val=7;
				CHARASTOP();
				speak.SetActive(true);
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_miko00";
				if(js.gameflag[8]){
				speaktext.text="タロマル…あんたも先に脱出しなさいよ\n[FFFF00]出口で待っててくれればいいから\n[FFFFFF]…私は…なんだろう…\n[FFFF00]もうちょっと回ってみるわ…";
				sc.animation.CrossFade("chara_miko@speak",0.3f);
				}else{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_miko01";
					speaktext.text="まったく世話がかかるわね…\nってそんな場合じゃないわ！\n[FFFF00]早く皆を確認してから脱出するわよ！";
					sc.animation.CrossFade("chara_miko@speak",0.3f);
				}
			}
			else if (sc.name=="chara_belbevik" && change_val==0) {
				// Reachable only while Miko is controlled; chara_val 8 lets SpeakFalse return
				// Taromaru to idle, and the line depends on whether flag 8 is set.
				BGMplay(0);
				chara_val=8;
				CHARASTOP();
				speak.SetActive(true);
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_taromaru00";
				if(js.gameflag[8]){
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_belbevik03";
					speaktext.text="あれ？なんか体が軽くなったけど\n[FFFF00]変身能力が使えなくなっちゃったよ？\nもう必要ないならいいんだけど…";
					sc.animation.CrossFade("chara_taromaru@speak",0.3f);
				}else{
					speaktext.text="ありがとうミコちゃん…\nおかげで助かったよ！\nさぁ早く皆を脱出させてから\n[FFFF00]僕たちも出口に向かおう！";
					sc.animation.CrossFade("chara_taromaru@speak",0.3f);
				}
			}
			else if (sc.name=="chara_father") {
				BGMplay(0);
				CHARASTOP();
				speak.SetActive(true);
				// chara_val and charaOK_val stay as they are here, so closing the window does not
				// start an escape. val is reset so speaknext begins at step 1.
				flame02.SetActive(true);
				flame.SetActive(false);
				val=0;
				StartCoroutine("speaknext");
			}
		}
	}

	/// <summary>
	/// Casts from the main camera through the mouse position for up to 100 units and returns the
	/// first collider's object, or null when nothing is hit.
	/// </summary>
	public GameObject CLICK(){
		Ray ray=new Ray();
		RaycastHit hit=new RaycastHit();

		ray=Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(ray,out hit,100))
		{return hit.collider.gameObject;}
		else{return null;}
	}

	/// <summary>
	/// Locks the controlled character: disables its joystick component, clears its flg, destroys
	/// its insObj and insObj2, shows the click blocker, hides the item panel and plays idle.
	/// SpeakFalse reverses the same steps, so every dialogue or ability calls this first.
	/// </summary>
	public void CHARASTOP(){
		iconset.SetActive(false);
		if(change_val==0){
			UIcamera2_miko.GetComponent<PuniCon_miko>().enabled=false;
			UIcamera2_miko.GetComponent<PuniCon_miko>().flg=false;

			Destroy(UIcamera2_miko.GetComponent<PuniCon_miko>().insObj);
			Destroy(UIcamera2_miko.GetComponent<PuniCon_miko>().insObj2);
			clickstop_miko.SetActive(true);
			itemselect_miko.SetActive(false);
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		}else{
			UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().enabled=false;
			UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().flg=false;

			Destroy(UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().insObj);
			Destroy(UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().insObj2);
			clickstop_belbevik.SetActive(true);
			itemselect_belbevik.SetActive(false);
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}
	}

	public IEnumerator CHARAOK(){
		// Starts only from SpeakFalse when charaOK_val is at least 1; the one-second wait lets the
		// dialogue close before the character disappears.
		yield return new WaitForSeconds(1);
		// charaOK_val 4 builds "EscapeOK4". Starting by name needs a method of exactly that name
		// here, and one exists for 1 to 6 and 9 to 12, the only values the dialogues assign.
		StartCoroutine("EscapeOK"+charaOK_val.ToString()+"");
	}
	//仲間の脱出：gameflag[10+charaOK_val]（11～16、19～22）
	public IEnumerator EscapeOK1(){ return EscapeOK(chara_dornemex); }
	public IEnumerator EscapeOK2(){ return EscapeOK(chara_runaru); }
	public IEnumerator EscapeOK3(){ return EscapeOK(chara_takuto); }
	public IEnumerator EscapeOK4(){ return EscapeOK(chara_lcium); }
	public IEnumerator EscapeOK5(){ return EscapeOK(chara_bucyo); }
	public IEnumerator EscapeOK6(){ return EscapeOK(chara_kasumi); }
	public IEnumerator EscapeOK9(){ return EscapeOK(chara_minami); }
	public IEnumerator EscapeOK10(){ return EscapeOK(chara_miwa); }
	public IEnumerator EscapeOK11(){ return EscapeOK(chara_homare); }
	public IEnumerator EscapeOK12(){ return EscapeOK(chara_kaicyo); }
	/// <summary>
	/// Lcium (4) sets gameflag[14] and the student council president (12) sets gameflag[22]. The
	/// character object is hidden so it can no longer be clicked, and sound 5 plays.
	/// </summary>
	IEnumerator EscapeOK(GameObject chara){
		js.gameflag[10+charaOK_val]=true;
		chara.SetActive(false);
		BGMplay(5);
		// Reset before SpeakFalse, so that it gives control back without starting CHARAOK again.
		charaOK_val=0;
		SpeakFalse();
		yield break;
	}

	public IEnumerator CLEAR(){
		// The fader's tween is played forward before it is shown; CHARASTOP keeps the player still
		// while the ending plays.
		ef2=fadein.GetComponent(typeof(TweenAlpha))as TweenAlpha;
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP();
		yield return new WaitForSeconds(.6f);
		stageclear.SetActive(true);
		BGMplay(6);
		yield return new WaitForSeconds(1.4f);
		//保存データ処理
		StageSaveFlag.stageED02=1;
		Application.LoadLevel("Stage_select");
	}
	/// <summary>
	/// Same timing and sequence as CLEAR, but it shows stageclear2 and records stageED03.
	/// </summary>
	public IEnumerator CLEAR_BAD(){
		ef2=fadein.GetComponent(typeof(TweenAlpha))as TweenAlpha;
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP();
		yield return new WaitForSeconds(.6f);
		stageclear2.SetActive(true);
		BGMplay(6);
		yield return new WaitForSeconds(1.4f);
		//保存データ処理
		StageSaveFlag.stageED03=1;
		Application.LoadLevel("Stage_select");
	}

	public IEnumerator speaknext(){
		// Each run advances one step: 1 shows Miko's surprise, 2 the next line, and 3 hides the
		// dialogue, fades, and records stageED01 before leaving the stage. Values above 3 only
		// play the sound.
		val++;
		print (val+1);
		BGMplay(0);
		if (val==1) {
			charapic.SetActive(true);
			charapic_face.SetActive(true);
			picturesprite_chara.spriteName="chara_miko00";
			picturesprite_chara_face.spriteName="chara_miko04";
			chara_miko.animation.CrossFade("chara_taromaru@action01",0.3f);
			speaktext.text="…え？え？\n…………そんな";
		}  else if (val==2) {
			picturesprite_chara_face.spriteName="chara_miko03";
			speaktext.text="………\nお父さん…？";
		} else if (val==3) {
			speak.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			ef2=fadein.GetComponent(typeof(TweenAlpha))as TweenAlpha;
			ef2.Play(true);
			fadein.SetActive(true);
			yield return new WaitForSeconds(.6f);
			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			//保存データ処理
			StageSaveFlag.stageED01=1;
			Application.LoadLevel("Stage_select");
		}
	}

	public IEnumerator GAMEOVER(){
		// SpeakFalse closes any open dialogue first; zeroing charaOK_val afterwards keeps later
		// SpeakFalse calls from starting CHARAOK.
		SpeakFalse();
		help.SetActive(false);
		giveup.SetActive(false);
		charaOK_val=0;
		// Uses fadein2, a separate fader from the one the endings use.
		ef2=fadein2.GetComponent(typeof(TweenAlpha))as TweenAlpha;
		ef2.Play(true);
		fadein2.SetActive(true);
		CHARASTOP();
		BGMplay(32);
		yield return new WaitForSeconds(.5f);
		// CHARASTOP is repeated so controls stay off over the three seconds (0.5 + 1 + 1.5) before
		// Stage_select loads.
		CHARASTOP();
		stageend.SetActive(true);
		yield return new WaitForSeconds(1f);
		CHARASTOP();
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("Stage_select");
	}
	public IEnumerator COMEON(){
		speak.SetActive(false);
		flame02.SetActive(false);
		ef2=fadein.GetComponent(typeof(TweenAlpha))as TweenAlpha;
		ef2.Play(true);
		fadein.SetActive(true);
		yield return new WaitForSeconds(1f);
		// The move happens while the fade covers the screen; Play(false) then runs the same tween
		// backwards to reveal the scene.
		mainchara.transform.position=new Vector3(-25.9f,0.45f,-20.4f);
		ef2.Play(false);
		yield return new WaitForSeconds(.5f);
		fadein.SetActive(false);
		flame03.SetActive(true);
		speak.SetActive(true);
	}
	/// <summary>
	/// Unlocks control after a dialogue, panel or ability: clears and hides the speak window and
	/// pictures, shows the icons, and restores the controlled character's click blocker, joystick
	/// component, item panel and idle animation.
	/// </summary>
	public void SpeakFalse(){
		speaktext.text="";
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		iconset.SetActive(true);
		if(change_val==0){
			clickstop_miko.SetActive(false);
			UIcamera2_miko.GetComponent<PuniCon_miko>().enabled=true;
			itemselect_miko.SetActive(true);

			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		}else{
			clickstop_belbevik.SetActive(false);
			UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().enabled=true;
			itemselect_belbevik.SetActive(true);

			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}

		// chara_val is not cleared here, so later SpeakFalse calls send the same companion back to
		// idle again; Dornemex uses the chara_neo clips.
		if(chara_val==1) chara_dornemex.animation.CrossFade("chara_neo@idel",0.3f);
		if(chara_val==2) chara_runaru.animation.CrossFade("chara_runaru@idel",0.3f);
		if(chara_val==3) chara_takuto.animation.CrossFade("chara_takuto@idel",0.3f);
		if(chara_val==4) chara_lcium.animation.CrossFade("chara_lcium@idel",0.3f);
		if(chara_val==5) chara_bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		if(chara_val==6) chara_kasumi.animation.CrossFade("chara_kasumi@idel",0.3f);
		if(chara_val==7) chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		if(chara_val==8) chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		if(chara_val==9) chara_minami.animation.CrossFade("chara_minami@idel",0.3f);
		if(chara_val==10) chara_miwa.animation.CrossFade("chara_miwa@idel",0.3f);
		if(chara_val==11) chara_homare.animation.CrossFade("chara_homare@idel",0.3f);
		if(chara_val==12) chara_kaicyo.animation.CrossFade("chara_kaicyo@idel",0.3f);

		// Starts a pending escape and locks control again during CHARAOK's one-second wait.
		// EscapeOK zeros charaOK_val before it calls SpeakFalse, so this block does not loop.
		if(charaOK_val>=1){
			StartCoroutine("CHARAOK");
			CHARASTOP();
		}
	}
	/// <summary>
	/// Each equipitem index has its own if, so every true flag plays its ability in turn. Each
	/// ability locks control, animates, spawns its effect at the sampled x and z with a 145 degree
	/// yaw, enables the hit collider for 0.1 s, returns to idle and calls SpeakFalse.
	/// </summary>
	public IEnumerator ACTION(){
		//ミコの能力
		if(change_val==0){
			//０：パンチ
			if(js.equipitem[0]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_miko.animation.CrossFade("chara_miko@action01",0.3f);
				yield return new WaitForSeconds(.5f);
				action_col[0].SetActive(true);
				// WakeUp makes a sleeping rigidbody take part in contacts during the 0.1 s the
				// collider is active.
				action_col[0].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[0].SetActive(false);
				yield return new WaitForSeconds(.3f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
			//１：ねこパンチ
			if(js.equipitem[1]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_miko.animation.CrossFade("chara_miko@panch",0.3f);
				yield return new WaitForSeconds(.7f);
				BGMplay(9);
				action_ins[1]=Instantiate(action_efe[1],new Vector3(maincharaX,0.6f,maincharaZ),Quaternion.Euler(0,145,0))as GameObject;
				action_ins[1].SetActive(true);
				action_col[1].SetActive(true);
				action_col[1].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[1].SetActive(false);
				yield return new WaitForSeconds(.1f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
			//２：かっとうってきたか
			if(js.equipitem[2]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_miko.animation.CrossFade("chara_miko@rappa",0.3f);
				yield return new WaitForSeconds(.2f);
				action_ins[2]=Instantiate(action_efe[2],new Vector3(maincharaX,1f,maincharaZ),Quaternion.Euler(0,145,0))as GameObject;
				action_ins[2].SetActive(true);
				BGMplay(16);
				yield return new WaitForSeconds(.2f);
				action_col[2].SetActive(true);
				action_col[2].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[2].SetActive(false);
				yield return new WaitForSeconds(.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
			//３：ナースパンチ
			if(js.equipitem[3]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_miko.animation.CrossFade("chara_miko@nurse",0.3f);
				yield return new WaitForSeconds(.1f);
				BGMplay(17);
				yield return new WaitForSeconds(.3f);
				// Sound 17 plays twice, 0.3 s apart, before the effect spawns.
				BGMplay(17);
				action_ins[3]=Instantiate(action_efe[3],new Vector3(maincharaX,.4f,maincharaZ),Quaternion.Euler(0,145,0))as GameObject;
				action_ins[3].SetActive(true);
				yield return new WaitForSeconds(.4f);
				BGMplay(18);
				action_col[3].SetActive(true);
				action_col[3].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[3].SetActive(false);
				yield return new WaitForSeconds(.6f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(.1f);
				SpeakFalse();
			}
			//４：お前を殺す
			if(js.equipitem[4]){
				// gameflag[13] comes from Takuto's escape (charaOK_val 3). After that, ability 4
				// only plays its animation and sound and no longer changes flag 8.
				if(js.gameflag[13]){
					CHARASTOP();
					yield return new WaitForSeconds(.1f);
					chara_miko.animation.CrossFade("chara_miko@yareyare",0.3f);
					yield return new WaitForSeconds(.1f);
					BGMplay(8);
					yield return new WaitForSeconds(.3f);
					yield return new WaitForSeconds(.1f);
					yield return new WaitForSeconds(.6f);
					chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
					yield return new WaitForSeconds(.3f);
					SpeakFalse();
				}else if(js.gameflag[8]){
					CHARASTOP();
					yield return new WaitForSeconds(.1f);
					chara_miko.animation.CrossFade("chara_miko@jump",0.3f);
					yield return new WaitForSeconds(.1f);
					BGMplay(26);
					// Grows Miko back from 0.7 to 1.0 in steps of 0.1 over 0.4 s, undoing the
					// shrink of the last branch.
					chara_miko.transform.localScale=new Vector3(.7f,.7f,.7f);

					yield return new WaitForSeconds(.1f);
					chara_miko.transform.localScale=new Vector3(.8f,.8f,.8f);
					yield return new WaitForSeconds(.1f);
					chara_miko.transform.localScale=new Vector3(.9f,.9f,.9f);
					yield return new WaitForSeconds(.1f);
					chara_miko.transform.localScale=new Vector3(1f,1f,1f);
					yield return new WaitForSeconds(.1f);

					chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
					yield return new WaitForSeconds(.3f);
					//タロマルの力を無くす
					js.item[0]=true;
					js.item[1]=true;
					js.item[2]=true;
					js.item[4]=true;
					js.item[5]=true;
					js.gameflag[8]=false;
					SpeakFalse();
				}else{
					CHARASTOP();
					yield return new WaitForSeconds(.1f);
					chara_miko.animation.CrossFade("chara_miko@jump",0.3f);
					yield return new WaitForSeconds(.1f);
					BGMplay(26);
					// Shrinks Miko from 0.9 to 0.6 over 0.4 s.
					chara_miko.transform.localScale=new Vector3(.9f,.9f,.9f);
					yield return new WaitForSeconds(.1f);
					chara_miko.transform.localScale=new Vector3(.8f,.8f,.8f);
					yield return new WaitForSeconds(.1f);
					chara_miko.transform.localScale=new Vector3(.7f,.7f,.7f);
					yield return new WaitForSeconds(.1f);
					chara_miko.transform.localScale=new Vector3(.6f,.6f,.6f);
					yield return new WaitForSeconds(.1f);
					chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
					yield return new WaitForSeconds(.3f);
					//タロマルの力を取り込む
					js.item[0]=false;
					js.item[1]=false;
					js.item[2]=false;
					js.item[4]=false;
					js.item[5]=false;
					js.gameflag[8]=true;
					SpeakFalse();
				}
			}
			//５：カタ●アイアスけん
			if(js.equipitem[5]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_miko.animation.CrossFade("chara_miko@swim",0.3f);
				action_ins[5]=Instantiate(action_efe[5],new Vector3(maincharaX,.5f,maincharaZ),Quaternion.Euler(0,145,0))as GameObject;
				action_ins[5].SetActive(true);
				yield return new WaitForSeconds(.2f);
				BGMplay(28);
				action_col[5].SetActive(true);
				action_col[5].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[5].SetActive(false);
				yield return new WaitForSeconds(1f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
			//６：もう舞ってます。
			if(js.equipitem[6]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_miko.animation.CrossFade("chara_miko@magic",0.3f);
				yield return new WaitForSeconds(.7f);
				action_ins[6]=Instantiate(action_efe[6],new Vector3(maincharaX,.8f,maincharaZ),Quaternion.Euler(0,145,0))as GameObject;
				action_ins[6].SetActive(true);
				BGMplay(30);
				yield return new WaitForSeconds(.5f);
				action_col[6].SetActive(true);
				action_col[6].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[6].SetActive(false);
				yield return new WaitForSeconds(.5f);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
		}
		//タロマルの能力
		else {
			//８：なぐりつける
			if(js.equipitem[7]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_taromaru.animation.CrossFade("chara_miko@action01",0.3f);
				yield return new WaitForSeconds(.5f);
				action_col[7].SetActive(true);
				action_col[7].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[7].SetActive(false);
				yield return new WaitForSeconds(.3f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
			//９：ろぼっとボム
			if(js.equipitem[8]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@robot",0.3f);
				yield return new WaitForSeconds(.3f);
				BGMplay(19);
				yield return new WaitForSeconds(.4f);
				BGMplay(20);
				// Taromaru's abilities spawn at mainchara2X and mainchara2Z, which Update
				// refreshes only while change_val is 1.
				action_ins[8]=Instantiate(action_efe[8],new Vector3(mainchara2X,.7f,mainchara2Z),Quaternion.Euler(0,145,0))as GameObject;
				action_ins[8].SetActive(true);
				action_col[8].SetActive(true);
				action_col[8].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[8].SetActive(false);
				yield return new WaitForSeconds(.1f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
			//10：おばけらんちゃおー
			if(js.equipitem[9]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@byebye",0.3f);
				yield return new WaitForSeconds(.1f);
				BGMplay(21);
				yield return new WaitForSeconds(.3f);
				action_col[9].SetActive(true);
				action_col[9].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[9].SetActive(false);
				yield return new WaitForSeconds(.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
			//11：何が出てくるかなー（省略版おばけらんちゃおー）
			if(js.equipitem[10]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@magic",0.3f);
				yield return new WaitForSeconds(.6f);
				BGMplay(22);
				action_ins[10]=Instantiate(action_efe[10],new Vector3(mainchara2X,.5f,mainchara2Z),Quaternion.Euler(0,145,0))as GameObject;
				action_ins[10].SetActive(true);
				yield return new WaitForSeconds(.1f);
				action_col[10].SetActive(true);
				action_col[10].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[10].SetActive(false);
				yield return new WaitForSeconds(.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
			//12：メガトン妹ミサイル
			if(js.equipitem[11]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@JK",0.3f);
				yield return new WaitForSeconds(.3f);
				action_ins[11]=Instantiate(action_efe[11],new Vector3(mainchara2X,.6f,mainchara2Z),Quaternion.Euler(0,145,0))as GameObject;
				action_ins[11].SetActive(true);
				BGMplay(27);
				action_col[11].SetActive(true);
				action_col[11].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[11].SetActive(false);
				yield return new WaitForSeconds(.6f);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
			//13：お祓いぱーんち
			if(js.equipitem[12]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@onmyou",0.3f);
				yield return new WaitForSeconds(.3f);
				action_ins[12]=Instantiate(action_efe[12],new Vector3(mainchara2X,.0f,mainchara2Z),Quaternion.Euler(0,145,0))as GameObject;
				action_ins[12].SetActive(true);
				BGMplay(29);
				// Here the collider is enabled 0.8 s after the effect spawns, and idle follows
				// straight after it turns off.
				yield return new WaitForSeconds(.8f);
				action_col[12].SetActive(true);
				action_col[12].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[12].SetActive(false);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
			//14：てぃんくりーん
			if(js.equipitem[13]){
				CHARASTOP();
				yield return new WaitForSeconds(.1f);
				chara_taromaru.animation.CrossFade("chara_belbevik@angel",0.3f);
				yield return new WaitForSeconds(.8f);
				action_ins[13]=Instantiate(action_efe[13],new Vector3(mainchara2X,1f,mainchara2Z),Quaternion.Euler(0,145,0))as GameObject;
				action_ins[13].SetActive(true);
				BGMplay(31);
				yield return new WaitForSeconds(.7f);
				action_col[13].SetActive(true);
				action_col[13].rigidbody.WakeUp();
				yield return new WaitForSeconds(.1f);
				action_col[13].SetActive(false);
				chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
				yield return new WaitForSeconds(.3f);
				SpeakFalse();
			}
		}
	}

	public void SoundONOFF(){
		// Flips the static setting so later scenes start with the same choice; the sprite name
		// marks the icon as muted or playing.
		if(StageSaveFlag.soundONOFF==0){
			StageSaveFlag.soundONOFF=1;
			BGMONOFF.mute=true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName="miniicon_sound-";
			print ("off");
		}else{
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF=0;
			BGMONOFF.mute=false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName="miniicon_sound";
			print ("on");
		}
	}
	public void GiveupSel(){
		// Opens the give-up confirmation and locks the character until GiveupNG closes it.
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}
	public void GiveupOK(){
		BGMplay(0);
		// Leaves the stage without setting any StageSaveFlag ending mark.
		Application.LoadLevel("Stage_select");
	}
	public void GiveupNG(){
		BGMplay(7);
		giveup.SetActive(false);
		// Closing the confirmation goes through SpeakFalse, which gives control back.
		SpeakFalse();
	}
	public void CamaraIn(){
		// Shows the zoom-out button and hides zoom-in. cameraPoint 0 is the near view;
		// CharaMainCamera reads the static value.
		BGMplay(11);
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		CharaMainCamera.cameraPoint=0;
	}
	public void CamaraOut(){
		BGMplay(10);
		ZOOMINicon.SetActive(true);
		ZOOMINicon2.SetActive(false);
		ZOOMOUTicon.SetActive(false);
		ZOOMOUTicon2.SetActive(true);
		CharaMainCamera.cameraPoint=1;
	}

	/// <summary>
	/// Switches control. The character being left becomes kinematic so physics does not push it,
	/// and the outgoing joystick's flg and insObj markers are cleared. These use UIcamera_ objects,
	/// not the UIcamera2_ ones that CHARASTOP and SpeakFalse use.
	/// </summary>
	public void CHANGE(){
		if(change_val==1){
			action.SetActive(true);
			itemselect_belbevik.SetActive(false);
			itemselect_miko.SetActive(true);
			chara_taromaru.rigidbody.isKinematic=true;
			chara_miko.rigidbody.isKinematic=false;

			UIcamera_belbevik.GetComponent<PuniCon_belbevik>().flg=false;
			Destroy(UIcamera_belbevik.GetComponent<PuniCon_belbevik>().insObj);
			Destroy(UIcamera_belbevik.GetComponent<PuniCon_belbevik>().insObj2);
			// While gameflag[0] is set, the Taromaru left behind keeps the down pose instead of
			// standing idle.
			if(js.gameflag[0]) chara_taromaru.animation.CrossFade("chara_miko@down02",0.3f);
			else chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
			belbevik_set.SetActive(false);
			miko_set.SetActive(true);
			BGMplay(23);
			change_val=0;
		}
		else{
			// While gameflag[0] is set, Taromaru can be selected but gets no joystick or action
			// button; down_col is shown instead and his item panel stays off.
			if(js.gameflag[0]){
				itemselect_miko.SetActive(false);
				chara_taromaru.rigidbody.isKinematic=false;
				chara_miko.rigidbody.isKinematic=true;
				UIcamera_miko.GetComponent<PuniCon_miko>().flg=false;
				Destroy(UIcamera_miko.GetComponent<PuniCon_miko>().insObj);
				Destroy(UIcamera_miko.GetComponent<PuniCon_miko>().insObj2);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				miko_set.SetActive(false);
				belbevik_set.SetActive(true);

				punicon.SetActive(false);
				action.SetActive(false);
				down_col.SetActive(true);
				change_val=1;
				BGMplay(23);
			}else{
				itemselect_belbevik.SetActive(true);
				itemselect_miko.SetActive(false);
				chara_taromaru.rigidbody.isKinematic=false;
				chara_miko.rigidbody.isKinematic=true;
				UIcamera_miko.GetComponent<PuniCon_miko>().flg=false;
				Destroy(UIcamera_miko.GetComponent<PuniCon_miko>().insObj);
				Destroy(UIcamera_miko.GetComponent<PuniCon_miko>().insObj2);
				chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
				miko_set.SetActive(false);
				belbevik_set.SetActive(true);

				punicon.SetActive(true);
				action.SetActive(true);
				down_col.SetActive(false);
				change_val=1;
				BGMplay(23);
			}
		}
	}
	public void HELP(){
		// Shows the stage title and goal; Back closes the panel and calls SpeakFalse to restore
		// control.
		helptext.text="[FFFF00]-ステージ14-\n[FFFFFF]「ＴＨＥ 脱出ゲーム」\n[FFFF00]-クリア条件-\n[FFFFFF]「時間以内に２人で協力して脱出しよう」";
		help.SetActive(true);
		CHARASTOP();
		BGMplay(0);
	}
	public void Back(){
		help.SetActive(false);
		SpeakFalse();
		BGMplay(7);
	}
	public void TWT(){
		Application.OpenURL ("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text="+ WWW.EscapeURL("現在14面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}
	/// <summary>
	/// Every sound effect shares audioSource, so a new clip replaces and cuts off the one playing.
	/// BGMno must be a valid index into BGM.
	/// </summary>
	public void BGMplay(int BGMno){
		audioSource.clip=BGM[BGMno];
		audioSource.Play ();
	}
	public void BGM2play(int BGMno){
		audioSource2.clip=BGM2[BGMno];
		audioSource2.Play ();
	}
	public void Main(){
		// Resets the stage counters; a start value of 500 gives 500 ticks of just over a second
		// each.
		TimeGage=500;
		chara_val=0;
		charaOK_val=0;
		val=0;
		val2=0;
		change_val=0;
	}
}
