/*
 * Runs the stage-13 story and deduction scene: it plays dialogue step by step, switches cameras
 * and character animations, asks the player to name the culprit, and branches to a wrong-answer
 * ending, a correct-answer ending or a give-up. Each story method (speaknext, speaknext2 to
 * speaknext4, speak_NG, speak_OK, gameover) keeps its own call counter, adds one to it on each
 * call and runs the step matching the new value. speaknext to speaknext4 each end by showing one
 * question panel, select[0] to select[3]; the first step of the next method hides that panel and
 * moves the flame progress panel forward. After select[3], a select_ method stores the pick in
 * chara_val and opens a confirmation panel, and speak_NG or speak_OK then plays the ending. Sound
 * state is shared through the static StageSaveFlag.soundONOFF, and each cue goes through BGMplay.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;

[System.Serializable]
public class Scene_Stage13 : MonoBehaviour
{
/// <summary>
/// Clips are chosen by index through BGMplay, and every index passed must exist in this array as
/// assigned. This class uses indices 0, 3, 7, 9, 10, 11 and 13, with 0 on almost every ordinary
/// step.
/// </summary>
public AudioClip[] BGM = new AudioClip[6];
public AudioSource audioSource;
/// <summary>
/// Second clip set, played on audioSource2 through BGM2play. Start mutes or plays audioSource2
/// according to the saved sound setting.
/// </summary>
public AudioClip[] BGM2 = new AudioClip[3];
public AudioSource audioSource2;
/// <summary>
/// Shown or hidden together with audioSource2 in Start. SoundONOFF toggles BGMBASE and BGMONOFF
/// instead of this pair.
/// </summary>
public GameObject BGMBOX;
public UISprite BGMicon_onoff;
public AudioSource BGMONOFF;
public GameObject BGMBASE;
/// <summary>
/// Only index 1 is written here: speaknext sets it to true at step 3.
/// </summary>
public System.Boolean[] gameflag = new System.Boolean[12];
public UILabel speaktext;
public GameObject speak;
public UILabel nametext;
public GameObject nameflame;
public GameObject giveup;
public GameObject cicon;
/// <summary>
/// Progress panels. Indices 0 to 4 are used: the first step of each later scene hides the current
/// panel and shows the next one, so one panel is active at a time in the normal flow. gameover
/// hides all five.
/// </summary>
public GameObject[] flame = new GameObject[12];
public GameObject flame_none;
public GameObject flame_gameover;
public GameObject flame_last;
public GameObject miko;
public GameObject dornemex;
public GameObject runaru;
public GameObject takuto;
public GameObject belbevik;
public GameObject lcium;
public GameObject bucyo;
public GameObject kasumi;
public GameObject minami;
public GameObject miwa;
public GameObject homare;
public GameObject kaicyo;
/// <summary>
/// Index of the picked suspect, from 0 for select_miko to 11 for select_kaicyo, in the order of the
/// select_ methods. speak_NG reads it to choose every line it shows.
/// </summary>
public System.Int32 chara_val;
public UILabel sel_text;
/// <summary>
/// Camera rigs. Story steps switch between them by deactivating one and activating another. Indices
/// 0 to 4 are used.
/// </summary>
public GameObject[] cameraP = new GameObject[12];
/// <summary>
/// Question panels. speaknext to speaknext4 each show one of indices 0 to 3 on their last step, and
/// the following scene's first step hides it.
/// </summary>
public GameObject[] select = new GameObject[12];
/// <summary>
/// Step counters for speaknext (val), speaknext2 (val2), speaknext3 (val3), speaknext4 (val4),
/// speak_OK (val5) and speak_NG (val6). Each starts at 0 and counts calls, so the first call runs
/// step 1. Main resets them.
/// </summary>
public System.Int32 val;
public System.Int32 val2;
public System.Int32 val3;
public System.Int32 val4;
public System.Int32 val5;
public System.Int32 val6;
/// <summary>
/// Step counter for gameover, separate from the others, so that scene always starts at its own step
/// 1.
/// </summary>
public System.Int32 val_gameover;
public UISprite picturesprite_memo;
public UISprite picturesprite_item;
public UISprite picturesprite_chara;
public UISprite picturesprite_chara_face;
public GameObject memopic;
public GameObject itempic;
public GameObject charapic;
public GameObject charapic_face;
public GameObject fadein;
/// <summary>
/// Set at runtime from fadein's TweenAlpha component before each fade-out, so any value assigned
/// beforehand is replaced.
/// </summary>
public TweenAlpha ef2;
public GameObject stageclear;
public GameObject gameend;
/// <summary>
/// Confirmation panels. select_belbevik opens sel_OK and every other select_ method opens sel_NG.
/// NO closes both.
/// </summary>
public GameObject sel_OK;
public GameObject sel_NG;

/// <summary>
/// Starts audioSource2 according to the saved sound setting, plays clip 0, shows the stage goal
/// text, and begins a slow camera drift. The first speaknext call then replaces this text.
/// </summary>
public virtual void Start () //初期化処理
{
  // A value of 0 means sound on. Only 0 and 1 are handled, so any other value leaves audioSource2
  // and BGMBOX unchanged.
  if (StageSaveFlag.soundONOFF == (0))
  {
       BGMBOX.SetActive(true);
       audioSource2.mute = false;
       audioSource2.Play();
  }
  if (StageSaveFlag.soundONOFF == (1))
  {
       audioSource2.mute = true;
       audioSource2.Stop();
       BGMBOX.SetActive(false);
  }
 /*** 初期ストーリー ***/

	  BGMplay(0);
	  
	  /*** 初期ストーリー ***/
	  speak.SetActive(true);
	  speaktext.text = "\n[FFFF00]ステージ13　クリア条件\n「異変の元凶を見つけよう」";
	  // iTween moves cameraP[0] to the given position over 30 seconds. Step 3 of speaknext
	  // deactivates that camera, which can happen before the move ends.
	  iTween.MoveTo( cameraP[0], new Vector3( 4.08f, -2.81f + 5.62f, 9 ), 30 );
}

public virtual void Update () //アップデート
{
}
/**************************/
/*** 話しを進める処理 ***/

public virtual void speaknext () //ストーリー描写
{
  // Ignores a call made while two or more fingers touch the screen, and leaves val unchanged. Each
  // step handler in this class begins with the same guard.
  if (Input.touchCount > 1) return;

  // The counter advances before the checks, so the first call runs step 1. The printed number is
  // one ahead of the step, for example 2 on step 1.
  val = val+1;
  print(val+1);

  // The ifs are independent, so exactly one matches each value from 1 to 12. A call after step 12
  // still raises val but matches no step and changes nothing else.
  if (val == 1) // ストーリー　重要！！
  {
    BGMplay(0);
    /*** 物語のストーリー ***/
    speaktext.text = "バラバラに建物内を彷徨っていた\n者達がついに一同に会した…\n用意された椅子に着席した彼女らの\n沈黙を破ったのはミコだった…";
  }

  if (val == 2)
  {
    BGMplay(0);
    nameflame.SetActive(true);
    nametext.text = "[ffff00]ミコ";
    charapic.SetActive(true);
    picturesprite_chara.spriteName = "chara_miko00";

    miko.animation.CrossFade("chara_miko@speak",0.3f);
    speaktext.text = "「みんな指定の席に座ったみたいね\n　さて…どうすればいいのかしら？\n　おそらくここで謎か何かを明らかに\n　するんだとは思うんだけど？」";
  }

  if (val == 3)
  {
    // Step 3 switches from the opening camera to cameraP[1] and hides the name and portrait
    // panels, because this line is narration.
    gameflag[1]=true;
    BGMplay(3);
    cameraP[0].SetActive(false);
    cameraP[1].SetActive(true);

    nameflame.SetActive(false);
    charapic.SetActive(false);
    miko.animation.CrossFade("chara_miko@think",0.3f);
    speaktext.text = "…とミコの言葉を待っていたかのように\n正面に配置されているモニターに\n文字のようなものが表示された";
  }

  if (val == 4)
  {
    BGMplay(0);
    nameflame.SetActive(true);
    nametext.text = "[ffff00]タロウマル";
    charapic.SetActive(true);
    picturesprite_chara.spriteName = "chara_taromaru00";
    charapic_face.SetActive(true);
    picturesprite_chara_face.spriteName = "chara_taromaru04";

    miko.animation.CrossFade("chara_miko@idel",0.3f);
    belbevik.animation.CrossFade("chara_taromaru@speak",0.3f);
    speaktext.text = "「ミコちゃん！！\n　モニターに何かが映ったよ！」";
  }

  if (val == 5)
  {
    BGMplay(0);
    nametext.text = "[ffff00]カガミシマ会長";
    picturesprite_chara.spriteName = "chara_kaicyo00";
    picturesprite_chara_face.spriteName = "chara_kaicyo02";

    belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
    speaktext.text = "「ふむ…？\n　異変の元凶となった人物を\n　選びましょう…ですか？\n　この我々の中に犯人がいる…と？」";
  }

  if (val == 6)
  {
    BGMplay(0);
    // From here the camera hands off to cameraP[2], which iTween then moves over 50 seconds. Step
    // 9 switches to cameraP[3] in the same way.
    cameraP[1].SetActive(false);
    cameraP[2].SetActive(true);
    iTween.MoveTo( cameraP[2], new Vector3( -0.11f, 0.76f, 9.84f ), 50 );

    nametext.text = "[ffff00]サギヤマ部長";

    bucyo.animation.CrossFade("chara_taromaru@sit5",0.3f);

    picturesprite_chara.spriteName = "chara_bucyo00";
    picturesprite_chara_face.spriteName = "chara_bucyo05";
    speaktext.text = "「はぁ！？\n　また内部犯かいな…でもなー\n　見た感じ悪さしてるような人は\n　いる感じはないんやけど」";
  }


  if (val == 7)
  {
    BGMplay(0);
    nametext.text = "[ffff00]シオ";

    bucyo.animation.CrossFade("chara_bucyo@sit",0.3f);
    dornemex.animation.CrossFade("chara_miko@sit2",0.3f);

    picturesprite_chara.spriteName = "chara_dornemex00";
    charapic_face.SetActive(false);
    speaktext.text = "「何が目的かわかんないけどさ\n　仮にいたとしても犯人が\n　自白はしないだろ？…となるとだ\n　状況を整理して追い詰めるとかか？」";
  }

  if (val == 8)
  {
    BGMplay(0);
    nametext.text = "[ffff00]ミコ";

    picturesprite_chara.spriteName = "chara_miko00";
    charapic_face.SetActive(true);
    picturesprite_chara_face.spriteName = "chara_miko05";

    dornemex.animation.CrossFade("chara_miko@sit",0.3f);
    speaktext.text = "「状況整理…そうね\n　何気ないことでも積み重なれば\n　何か答えに近づけるかもね…\n　誰か何か気になることはないかしら？」";
  }

  if (val == 9)
  {
    BGMplay(0);
    cameraP[2].SetActive(false);
    cameraP[3].SetActive(true);
    iTween.MoveTo( cameraP[3], new Vector3( 4.08f, 0.76f, 15.76f ), 50 );

    nametext.text = "[ffff00]ミワさん";

    picturesprite_chara.spriteName = "chara_miwa00";
    picturesprite_chara_face.spriteName = "chara_miwa03";

    miwa.animation.CrossFade("chara_taromaru@sit3",0.3f);
    speaktext.text = "「あひひひぃ…というかですね…\n　私が学校でも見かけたことの無い\n　まったく知らない人がいるんですが\n　いったい誰なんです？」";
  }

  if (val == 10)
  {
    BGMplay(0);
    nametext.text = "[ffff00]ホマレ副会長";
    charapic_face.SetActive(false);

    picturesprite_chara.spriteName = "chara_homare00";

    miwa.animation.CrossFade("chara_taromaru@sit",0.3f);
    homare.animation.CrossFade("chara_taromaru@sit5",0.3f);
    speaktext.text = "「ふむ…そういえば\n　私も気になっていたのだ…\n　異変の経験者かつ生徒会副会長である\n　私も知らないあの者は一体誰だね？」";
  }

  if (val == 11)
  {
    BGMplay(0);
    nametext.text = "[ffff00]ミコ";
    picturesprite_chara.spriteName = "chara_miko00";
    charapic_face.SetActive(true);
    picturesprite_chara_face.spriteName = "chara_miko03";

    homare.animation.CrossFade("chara_taromaru@sit",0.3f);
    miko.animation.CrossFade("chara_miko@think",0.3f);
    speaktext.text = "「私の学校で見かけることもなく\n　これまで異変で顔を合わせたことがない\n　その人物って…つまり」";
  }

  if (val == 12)
  {
    // Last step of this scene: plays clip 9, hides every speaker panel and cicon, and shows
    // question panel select[0]. The next tap goes to speaknext2, whose first step undoes these
    // changes.
    BGMplay(9);

    nameflame.SetActive(false);
    charapic.SetActive(false);
    charapic_face.SetActive(false);

    select[0].SetActive(true);

    cicon.SetActive(false);

    /*** 自由回答タイプの問題 ***/
    speaktext.text = "\n[ffff00]　ミワやホマレが初顔合わせの人物は？[ffffff]";
  }


}

/// <summary>
/// Second story scene, driven by val2. It assumes speaknext has reached its question, since step 1
/// hides select[0], swaps flame[0] for flame[1] and returns from cameraP[3] to cameraP[1].
/// </summary>
public virtual void speaknext2 () //ストーリー展開
{
  if (Input.touchCount > 1) return;

	  val2 = val2+1;
	  print(val2+1);

	  if (val2 == 1) // ストーリー
	  {
        // Clip 10 is played on the first step of speaknext2, speaknext3 and speaknext4, right
        // after a question panel closes.
        BGMplay(10);
        cameraP[1].SetActive(true);
        cameraP[3].SetActive(false);

        flame[0].SetActive(false);
        flame[1].SetActive(true);

       	nameflame.SetActive(true);
       	charapic_face.SetActive(false);
       	select[0].SetActive(false);
       	cicon.SetActive(true);
        charapic.SetActive(true);
        miko.animation.CrossFade("chara_miko@speak",0.3f);

        nametext.text = "[ffff00]ミコ";

	    speaktext.text = "「えっとルシウムちゃん…だっけ？\n　そこの金髪のちっちゃい女の子よ！」";
	  }

	  if (val2 == 2)
	  {
      BGMplay(0);
      charapic.SetActive(true);
      charapic_face.SetActive(true);
      picturesprite_chara.spriteName = "chara_lcium00";
      picturesprite_chara_face.spriteName = "chara_lcium04";
      lcium.animation.CrossFade("chara_lcium@sit2",0.3f);
      miko.animation.CrossFade("chara_miko@idel",0.3f);

      nametext.text = "[ffff00]ルシウムさま";
	    speaktext.text = "「ええっ！？\n　私ですの！？…まぁ確かに\n　私は皆さまとは初対面ですけれど…」";
	  }

	  if (val2 == 3)
    {
      BGMplay(0);
      // Step 3 moves to cameraP[4]. Step 10 switches back to cameraP[1] before the question.
      cameraP[4].SetActive(true);
      cameraP[1].SetActive(false);

      picturesprite_chara.spriteName = "chara_runaru00";
      picturesprite_chara_face.spriteName = "chara_runaru05";
      runaru.animation.CrossFade("chara_runaru@sit2",0.3f);
      lcium.animation.CrossFade("chara_lcium@sit",0.3f);

      nametext.text = "[ffff00]ルナール先輩";
	    speaktext.text = "「ああ…そうか…そうなるね\n　彼女は私の妹なんだ…\n　少し世間知らずだが悪い子じゃない\n　異変に巻き込まれてたのは驚いたよ」";
	  }

	  if (val2 == 4)
	  {
      BGMplay(0);

      picturesprite_chara.spriteName = "chara_taromaru00";
      picturesprite_chara_face.spriteName = "chara_taromaru01";
      runaru.animation.CrossFade("chara_runaru@sit",0.3f);
      belbevik.animation.CrossFade("chara_taromaru@smile",0.3f);

      nametext.text = "[ffff00]タロウマル";
	    speaktext.text = "「悪い子じゃないのは僕も保障するよ\n　最初から傍にいたからね\n　でも…なんで部外者が\n　巻き込まれたんだろう？」";
	  }

	  if (val2 == 5)
	  {
      BGMplay(0);
      charapic_face.SetActive(false);

      picturesprite_chara.spriteName = "chara_kasumi00";

      kasumi.animation.CrossFade("chara_taromaru@sit5",0.3f);
      belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);

      nametext.text = "[ffff00]カスミ嬢";
	    speaktext.text = "「どういうことなの？タロウマル君\n　部外者は巻き込まれないものなの？\n　私もこういうの初めてなんだけど…」";
	  }

	  if (val2 == 6)
	  {
        BGMplay(0);
		charapic_face.SetActive(true);

        picturesprite_chara.spriteName = "chara_takuto00";
        picturesprite_chara_face.spriteName = "chara_takuto03";

        takuto.animation.CrossFade("chara_taromaru@sit5",0.3f);
        kasumi.animation.CrossFade("chara_taromaru@sit",0.3f);

        nametext.text = "[ffff00]タクト君";
	    speaktext.text = "「俺も初めてだぞ…こんなのは…\n　何か法則のようなものがあるなら\n　それを教えてくれ…」";
	  }

	  if (val2 == 7)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_taromaru00";
        picturesprite_chara_face.spriteName = "chara_taromaru03";

        takuto.animation.CrossFade("chara_bucyo@sit",0.3f);
        belbevik.animation.CrossFade("chara_bucyo@think",0.3f);

        nametext.text = "[ffff00]タロウマル";
	    speaktext.text = "「はっきりとはしてないけど…\n　初めて巻き込まれる人の条件は\n　ミコちゃんの傍にいたり\n　ミコちゃんと関係ある人…かな」";
	  }

	  if (val2 == 8)
	  {
        BGMplay(0);
        picturesprite_chara.spriteName = "chara_takuto00";
        picturesprite_chara_face.spriteName = "chara_takuto02";

        takuto.animation.CrossFade("chara_taromaru@sit5",0.3f);
        belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);

        nametext.text = "[ffff00]タクト君";
	    speaktext.text = "「ん…？じゃあそのミコが異変の\n　元凶なんじゃないのか？\n　いつもそいつの傍にいるか\n　関係者が巻き込まれるんだろ？」";
	  }

	  if (val2 == 9)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_miko00";
        picturesprite_chara_face.spriteName = "chara_miko05";

        takuto.animation.CrossFade("chara_bucyo@sit",0.3f);
        miko.animation.CrossFade("chara_miko@think",0.3f);

        nametext.text = "[ffff00]ミコ";
	    speaktext.text = "「う…そういわれると手厳しいわね…\n　確かに私が妙に異変に付きまとわれてる\n　ような感じはするけど」";
	  }

	  if (val2 == 10)
	  {
        BGMplay(0);
        cameraP[4].SetActive(false);
        cameraP[1].SetActive(true);

        picturesprite_chara_face.spriteName = "chara_miko03";

        nametext.text = "[ffff00]ミコ";
	    speaktext.text = "「でも今回の異変の元凶かというと…\n　今回は私が基準じゃない…\n　そんな気がするのよ\n　なぜなら…」";
	  }

	  if (val2 == 11)
	  {
        // Ends like speaknext: clip 9, speaker panels and cicon hidden, and question panel
        // select[1] shown.
        BGMplay(9);
        nameflame.SetActive(false);
        charapic.SetActive(false);
        charapic_face.SetActive(false);
        select[1].SetActive(true);
        cicon.SetActive(false);
        /*** 自由回答タイプの問題 ***/
	    speaktext.text = "\n[ffff00]　ミコが異変の元凶ではない根拠は？[ffffff]";
	  }
}

/// <summary>
/// Third story scene, driven by val3. Step 1 hides select[1] and moves the progress panel from
/// flame[1] to flame[2]. Step 9 shows select[2].
/// </summary>
public virtual void speaknext3 () //ストーリー展開
{
  if (Input.touchCount > 1) return;

	  val3 = val3+1;
	  print(val3+1);

	  if (val3 == 1) // ストーリー
	  {
        BGMplay(10);
        flame[1].SetActive(false);
        flame[2].SetActive(true);

       	nameflame.SetActive(true);
       	select[1].SetActive(false);
       	cicon.SetActive(true);
        charapic.SetActive(true);
       	// The face overlay is turned on here and hidden again at step 2. Later steps switch it on
       	// and off to match each speaker's portrait.
       	charapic_face.SetActive(true);
        picturesprite_chara.spriteName = "chara_miko00";
        picturesprite_chara_face.spriteName = "chara_miko03";
        miko.animation.CrossFade("chara_miko@speak",0.3f);

        nametext.text = "[ffff00]ミコ";

	    speaktext.text = "「巻き込まれた人たちの条件が\n　一致しないのよ…私だと…\n　傍にいなかったし…面識も無いし」";
	  }

	  if (val3 == 2)
	  {
        BGMplay(0);
        charapic_face.SetActive(false);

        picturesprite_chara.spriteName = "chara_minami00";

        miko.animation.CrossFade("chara_miko@idel",0.3f);
        minami.animation.CrossFade("chara_miko@sit2",0.3f);

        nametext.text = "[ffff00]ミナミちゃん";
	    speaktext.text = "「確かに異変がおこった時は\n　ミコっちの傍にはあたしとシオシオしか\n　いなかったっすよ！\n　それは間違いないっす！」";
	  }

	  if (val3 == 3)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_dornemex00";

        dornemex.animation.CrossFade("chara_miko@sit2",0.3f);
        minami.animation.CrossFade("chara_miko@sit",0.3f);

        nametext.text = "[ffff00]シオ";
	    speaktext.text = "「シオシオって私か…？まあいいけど\n　ううーん…そうだなぁ…\n　じゃあ巻き込まれる元になるのが\n　実はミコじゃなかったりするとか？」";
	  }

	  if (val3 == 4)
	  {
        BGMplay(0);
		charapic_face.SetActive(true);

        picturesprite_chara.spriteName = "chara_runaru00";
        picturesprite_chara_face.spriteName = "chara_runaru03";

        dornemex.animation.CrossFade("chara_miko@sit",0.3f);
        runaru.animation.CrossFade("chara_runaru@sit2",0.3f);

        nametext.text = "[ffff00]ルナール先輩";
	    speaktext.text = "「え…？それはつまり\n　今回の異変は特別だったってこと？\n　それとも遡って実は発生源は\n　ミコちゃんじゃなかったとか？」";
	  }

	  if (val3 == 5)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_dornemex00";
        picturesprite_chara_face.spriteName = "chara_dornemex03";

        dornemex.animation.CrossFade("chara_miko@sit2",0.3f);
        runaru.animation.CrossFade("chara_runaru@sit",0.3f);

        nametext.text = "[ffff00]シオ";
	    speaktext.text = "「あー…いや…\n　はっきりとは分からないぜ？\n　適当に可能性を言っただけで…」";
	  }

	  if (val3 == 6)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_taromaru00";
        picturesprite_chara_face.spriteName = "chara_taromaru05";

        dornemex.animation.CrossFade("chara_miko@sit",0.3f);
        belbevik.animation.CrossFade("chara_bucyo@think",0.3f);

        nametext.text = "[ffff00]タロウマル";
	    speaktext.text = "「でも前回異変に巻き込まれちゃった\n　シオさんはミコちゃんの幼馴染だよね\n　学校も別だし…一人で倒れてたし…\n　やっぱりミコちゃんが中心としか…」";
	  }

	  if (val3 == 7)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_miwa00";
		picturesprite_chara_face.spriteName = "chara_miwa04";


        belbevik.animation.CrossFade("chara_taromaru@idel",0.3f);
        miwa.animation.CrossFade("chara_taromaru@sit3",0.3f);

        nametext.text = "[ffff00]ミワさん";
	    speaktext.text = "「ああああ…あのあの…\n　たぶんですけど…異変の発生源が\n　増えてしまったのでは？」";
	  }

	  if (val3 == 8)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_miko00";
        picturesprite_chara_face.spriteName = "chara_miko05";

        miwa.animation.CrossFade("chara_taromaru@sit",0.3f);
        miko.animation.CrossFade("chara_miko@think",0.3f);

        nametext.text = "[ffff00]ミコ";
	    speaktext.text = "「増えた…？\n　それってつまり…？」";
	  }

	  if (val3 == 9)
	  {
        // Closes the scene with the same pattern as the other question steps, this time showing
        // select[2].
        BGMplay(9);

        nameflame.SetActive(false);
        charapic.SetActive(false);
        charapic_face.SetActive(false);
        select[2].SetActive(true);
        cicon.SetActive(false);
        /*** 自由回答タイプの問題 ***/
	    speaktext.text = "\n[ffff00]　異変の発生源が「増えた」とは？[ffffff]";
	  }
}

/// <summary>
/// Fourth story scene, driven by val4. Step 1 hides select[2] and moves from flame[2] to flame[3].
/// Step 8 shows select[3], the suspect picker whose buttons call the select_ methods.
/// </summary>
public virtual void speaknext4 () //ストーリー展開
{
  if (Input.touchCount > 1) return;

	  val4 = val4+1;
	  print(val4+1);

	  if (val4 == 1) // ストーリー
	  {
        BGMplay(10);

        flame[2].SetActive(false);
        flame[3].SetActive(true);

       	nameflame.SetActive(true);
       	select[2].SetActive(false);
       	cicon.SetActive(true);
        charapic.SetActive(true);
       	charapic_face.SetActive(true);
        picturesprite_chara.spriteName = "chara_miko00";
        picturesprite_chara_face.spriteName = "chara_miko03";
        miko.animation.CrossFade("chara_miko@speak",0.3f);

        nametext.text = "[ffff00]ミコ";
	    speaktext.text = "「感染した…ってことかしら？\n　私以外の誰かに……」";
	  }

	  if (val4 == 2)
	  {
        BGMplay(0);


        picturesprite_chara.spriteName = "chara_minami00";
        picturesprite_chara_face.spriteName = "chara_minami01";

        miko.animation.CrossFade("chara_miko@idel",0.3f);
        minami.animation.CrossFade("chara_miko@sit2",0.3f);

        nametext.text = "[ffff00]ミナミちゃん";
	    speaktext.text = "「さしずめ異変体質ってとこすかね\n　それがミコちゃんだけでなく誰かに\n　うつったことが異変の拡大化を\n　引き起こしてるっぽいっすね」";
	  }

	  if (val4 == 3)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_homare00";
        picturesprite_chara_face.spriteName = "chara_homare05";

        minami.animation.CrossFade("chara_miko@sit",0.3f);
        homare.animation.CrossFade("chara_taromaru@sit5",0.3f);

        nametext.text = "[ffff00]ホマレ副会長";
	    speaktext.text = "「ふむ…ということはその感染者が\n　今回の異変の元凶といえそうだな…\n　感染タイミングはわからないが\n　…まあ異変の前にどこかで…だろうか」";
	  }

	  if (val4 == 4)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_bucyo00";
        picturesprite_chara_face.spriteName = "chara_bucyo03";

        homare.animation.CrossFade("chara_taromaru@sit",0.3f);
        bucyo.animation.CrossFade("chara_taromaru@sit5",0.3f);

        nametext.text = "[ffff00]サギヤマ部長";
	    speaktext.text = "「まあ今回初めて巻き込まれた\n　カスミさん、タクト君、ルシウムちゃん\n　この三人は異変発生時にミコちゃんの\n　傍にいなければ面識もなかったしな」";
	  }

	  if (val4 == 5)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_takuto00";
        picturesprite_chara_face.spriteName = "chara_takuto05";

        bucyo.animation.CrossFade("chara_bucyo@sit",0.3f);
        takuto.animation.CrossFade("chara_taromaru@sit5",0.3f);

        nametext.text = "[ffff00]タクト君";
	    speaktext.text = "「……じゃあ逆に\n　その三人と面識があるか傍にいた\n　人物こそが異変体質の感染者であり\n　異変の元凶ってことじゃねぇか？」";
	  }

	  if (val4 == 6)
	  {
        BGMplay(0);
		charapic_face.SetActive(false);

        picturesprite_chara.spriteName = "chara_kaicyo00";

        takuto.animation.CrossFade("chara_bucyo@sit",0.3f);
        kaicyo.animation.CrossFade("chara_runaru@sit2",0.3f);
       
        nametext.text = "[ffff00]カガミシマ会長";
	    speaktext.text = "「ふむ…ミコさん？私は合流が\n　遅かったので情報が足りませんが…\n　どうです？心当たりありますか？」";
	  }

	  if (val4 == 7)
	  {
        BGMplay(0);

        picturesprite_chara.spriteName = "chara_miko00";

        kaicyo.animation.CrossFade("chara_runaru@sit",0.3f);
        miko.animation.CrossFade("chara_miko@think",0.3f);

        nametext.text = "[ffff00]ミコ";
	    speaktext.text = "「……ここに来るまでに皆の話とかを\n　聞いた感じだと該当者が一人いるのよね\n　まぁ…本人は無自覚…だと思うわ」";
	  }

	  if (val4 == 8)
	  {
        // Final question step. Unlike the earlier ones, it leads to a select_ call and a
        // confirmation panel instead of another story method.
        BGMplay(9);

        nameflame.SetActive(false);
        charapic.SetActive(false);
        charapic_face.SetActive(false);
        select[3].SetActive(true);
        cicon.SetActive(false);
        /*** 自由回答タイプの問題 ***/
	    speaktext.text = "\n[ffff00]　異変体質の感染者を指名しよう！！[ffffff]";
	  }
}

/**************************/

public virtual void select_miko ()
{
  BGMplay(0);
  // Each select_ method plays clip 0, records a fixed index in chara_val, puts the matching
  // confirmation text in sel_text, and opens a panel. Choosing again before confirming overwrites
  // chara_val, and sel_text shows only the latest pick.
  chara_val = 0;
  sel_text.text = "ミコでいいですか？";
  sel_NG.SetActive(true);
}

/// <summary>
/// Same pattern as select_miko, with index 1.
/// </summary>
public virtual void select_dornemex ()
{
  BGMplay(0);
  chara_val = 1;
  sel_text.text = "シオでいいですか？";
  sel_NG.SetActive(true);
}

/// <summary>
/// Same pattern with index 2. For example, speak_NG then lets this character reply at step 2, a
/// third character at step 3 and a fourth at step 4.
/// </summary>
public virtual void select_runaru ()
{
  BGMplay(0);
  chara_val = 2;
  sel_text.text = "ルナール先輩でいいですか？";
  sel_NG.SetActive(true);
}

/// <summary>
/// Same pattern with index 3.
/// </summary>
public virtual void select_takuto ()
{
  BGMplay(0);
  chara_val = 3;
  sel_text.text = "タクト君でいいですか？";
  sel_NG.SetActive(true);
}

public virtual void select_belbevik ()
{
  BGMplay(0);
  // Belbevik is the only pick that opens sel_OK, the confirmation for the correct answer.
  chara_val = 4;
  sel_text.text = "タロウマルでいいですか？";
  sel_OK.SetActive(true);
}

/// <summary>
/// Index 5. Index 4 belongs to select_belbevik, which opens sel_OK.
/// </summary>
public virtual void select_lcium ()
{
  BGMplay(0);
  chara_val = 5;
  sel_text.text = "ルシウムさまでいいですか？";
  sel_NG.SetActive(true);
}

/// <summary>
/// Same pattern with index 6.
/// </summary>
public virtual void select_bucyo ()
{
  BGMplay(0);
  chara_val = 6;
  sel_text.text = "サギヤマ部長でいいですか？";
  sel_NG.SetActive(true);
}

/// <summary>
/// Same pattern with index 7.
/// </summary>
public virtual void select_kasumi ()
{
  BGMplay(0);
  chara_val = 7;
  sel_text.text = "カスミ嬢でいいですか？";
  sel_NG.SetActive(true);
}
/// <summary>
/// Same pattern with index 8.
/// </summary>
public virtual void select_minami ()
{
  BGMplay(0);
  chara_val = 8;
  sel_text.text = "ミナミちゃんでいいですか？";
  sel_NG.SetActive(true);
}

/// <summary>
/// Same pattern with index 9.
/// </summary>
public virtual void select_miwa ()
{
  BGMplay(0);
  chara_val = 9;
  sel_text.text = "ミワさんでいいですか？";
  sel_NG.SetActive(true);
}

/// <summary>
/// Same pattern with index 10.
/// </summary>
public virtual void select_homare ()
{
  BGMplay(0);
  chara_val = 10;
  sel_text.text = "ホマレ副会長でいいですか？";
  sel_NG.SetActive(true);
}

/// <summary>
/// Same pattern with index 11, the highest value chara_val takes.
/// </summary>
public virtual void select_kaicyo ()
{
  BGMplay(0);
  chara_val = 11;
  sel_text.text = "カガミシマ会長でいいですか？";
  sel_NG.SetActive(true);
}
/// <summary>
/// Backs out of a confirmation without changing chara_val. It closes both panels, so it works
/// whichever one the last pick opened. It plays clip 7, as GiveupNG does.
/// </summary>
public virtual void NO ()
{
  BGMplay(7);
  sel_NG.SetActive(false);
  sel_OK.SetActive(false);
}

/// <summary>
/// Wrong-answer ending, driven by val6 and branching on chara_val. As an iterator it runs only when
/// it is enumerated, for example through StartCoroutine, and val6 advances only then. Steps 1 to 4
/// vary with the pick, step 5 is shared, and step 6 fades out and returns to the stage select.
/// </summary>
public virtual IEnumerator speak_NG () //誤答展開
{
  if (Input.touchCount > 1) yield break;

  val6 = val6+1;
  print(val6+1);

  // Step 1 closes the picker and sel_NG, moves from flame[3] to flame[4] and brings the speaker
  // panels back.
  if (val6 == 1) // ストーリー
  {
    BGMplay(0);

    flame[3].SetActive(false);
    flame[4].SetActive(true);

    nameflame.SetActive(true);
    select[3].SetActive(false);
    sel_NG.SetActive(false);
    cicon.SetActive(true);
    charapic.SetActive(true);
    charapic_face.SetActive(true);
    picturesprite_chara.spriteName = "chara_miko00";
    picturesprite_chara_face.spriteName = "chara_miko02";
    miko.animation.CrossFade("chara_miko@action01",0.3f);

    nametext.text = "[ffff00]ミコ";

    // There is no branch for chara_val 4, because select_belbevik opens sel_OK instead of sel_NG and
    // never reaches this scene. A value of 4 here would leave the previous text showing.
    if (chara_val == 0) speaktext.text = "「異変の感染者…今回の元凶は\n　私で間違いないわ！！」";
    if (chara_val == 1) speaktext.text = "「異変の感染者…今回の元凶は\n　シオあんたで間違いないわ！\n　私の傍にいたからうつったのね！？」";
    if (chara_val == 2) speaktext.text = "「異変の感染者…今回の元凶は\n　ルナール先輩！あなたです！\n　ルシウムちゃんのお姉さんだし！」";
    if (chara_val == 3) speaktext.text = "「異変の感染者…今回の元凶は\n　えっと…タクト先輩？あなたね！\n　なんか目つきも怪しいし！」";
    if (chara_val == 5) speaktext.text = "「異変の感染者…今回の元凶は\n　ルシウムちゃんね！\n　一人だけ随分年下で浮いてるし…」";
    if (chara_val == 6) speaktext.text = "「異変の感染者…今回の元凶は\n　部長ですね！\n　部室がどこかでうつったのかしら…」";
    if (chara_val == 7) speaktext.text = "「異変の感染者…今回の元凶は\n　カ…カスミ先輩…かなー…\n　……………たぶん」";
    if (chara_val == 8) speaktext.text = "「異変の感染者…今回の元凶は\n　ミナミ！あんたよ！！\n　異変発生時に私の傍にいたし！」";
    if (chara_val == 9) speaktext.text = "「異変の感染者…今回の元凶は\n　ミワ先輩！あなたよ！！\n　…なんか感染しそうな感じだし…」";
    if (chara_val == 10) speaktext.text = "「異変の感染者…今回の元凶は\n　ホマレ副会長さん！あんたよ！\n　生徒会なら学校の人全員知ってるはず」";
    if (chara_val == 11) speaktext.text = "「異変の感染者…今回の元凶は\n　カガミシマ会長…あなたです！\n　生徒会なら学校の人全員知ってるはず」";
  }

	  if (val6 == 2)
	  {
	    // Each of steps 2 to 4 sets the speaker name, portrait and line only inside the branch for
	    // the current chara_val. For example, with chara_val 8, step 2 shows one speaker, step 3
	    // shows Miko, and step 4 returns to the first speaker.
	    BGMplay(0);

	    if (chara_val == 0)
	    {
		    picturesprite_chara.spriteName = "chara_homare00";
			picturesprite_chara_face.spriteName = "chara_homare05";

	        nametext.text = "[ffff00]ホマレ副会長";

		    speaktext.text = "「何を言ってるのかね…ミコ君\n　せっかく進んだ話を元に戻すのかね？\n　いうなれば君は感染源だった…だろう」";
	    }

	    if (chara_val == 1)
	    {
		    picturesprite_chara.spriteName = "chara_dornemex00";
			picturesprite_chara_face.spriteName = "chara_dornemex04";

	        nametext.text = "[ffff00]シオ";

		    speaktext.text = "「はぁ！？私ぃ？\n　私はお前らとは他所の学校だから\n　三人全員と面識も無いんだぜ…？」";
	    }

	    if (chara_val == 2)
	    {
		    picturesprite_chara.spriteName = "chara_runaru00";
			picturesprite_chara_face.spriteName = "chara_runaru04";

	        nametext.text = "[ffff00]ルナール先輩";

		    speaktext.text = "「わ…私！？\n　確かにルシウムだけでなく\n　タクト君とも面識はあるけれど…」";
	    }

	    if (chara_val == 3)
	    {
		    picturesprite_chara.spriteName = "chara_takuto00";
			picturesprite_chara_face.spriteName = "chara_takuto04";

	        nametext.text = "[ffff00]タクト君";

		    speaktext.text = "「俺か？\n　俺お前のことも知らなかったんだが…\n　異変が起きた後にお前に\n　初めて会って感染も何もないだろ」";
	    }

	    if (chara_val == 5)
	    {
		    picturesprite_chara.spriteName = "chara_lcium00";
			picturesprite_chara_face.spriteName = "chara_lcium04";

	        nametext.text = "[ffff00]ルシウムさま";

		    speaktext.text = "「えええっ私ですの！？\n　ええと…でもいつお姉さんから\n　感染したんですの？」";
	    }

	    if (chara_val == 6)
	    {
		    picturesprite_chara.spriteName = "chara_bucyo00";
			picturesprite_chara_face.spriteName = "chara_bucyo04";

	        nametext.text = "[ffff00]サギヤマ部長";

		    speaktext.text = "「なんやて！？\n　でもなぁミコちゃん…\n　ルシウムちゃんを知らんかったで？」";
	    }

	    if (chara_val == 7)
	    {
		    picturesprite_chara.spriteName = "chara_kasumi00";
			picturesprite_chara_face.spriteName = "chara_kasumi04";

	        nametext.text = "[ffff00]カスミ嬢";

		    speaktext.text = "「あらあら…！？\n　私をご指名するなんて…？\n　あなたとは今回が初対面なのに？」";
	    }

	    if (chara_val == 8)
	    {
		    picturesprite_chara.spriteName = "chara_minami00";
		    picturesprite_chara_face.spriteName = "chara_minami04";

	        nametext.text = "[ffff00]ミナミちゃん";

		    speaktext.text = "「えええ～～！！あたしっすか！？\n　うーん…でもあたし今回異変に\n　巻き込まれた三人と面識ないっすよ？」";
	    }

	    if (chara_val == 9)
	    {
		    picturesprite_chara.spriteName = "chara_miwa00";
			picturesprite_chara_face.spriteName = "chara_miwa04";

	        nametext.text = "[ffff00]ミワさん";

		    speaktext.text = "「ふひひひひひ…！？\n　まさか私に感染していたなんて！\n　これは自分を研究してみなければ…」";
	    }

	    if (chara_val == 10)
	    {
		    picturesprite_chara.spriteName = "chara_homare00";
		    picturesprite_chara_face.spriteName = "chara_homare04";

	        nametext.text = "[ffff00]ホマレ副会長";

		    speaktext.text = "「ぬっ…！まあそれはそうだが\n　冒頭に会長もおっしゃったが\n　ルナール君の妹のことは\n　全然知らなかったのだ…」";
	    }

	    if (chara_val == 11)
	    {
		    picturesprite_chara.spriteName = "chara_kaicyo00";
		    picturesprite_chara_face.spriteName = "chara_kaicyo04";

	        nametext.text = "[ffff00]カガミシマ会長";

		    speaktext.text = "「ふむ…私…ですか\n　冒頭に私はいいましたよね\n　ルシウムさんのことを知らないと…」";
	    }
	  }


  if (val6 == 3)
  {
    // Step 3 sets a different responder for each pick, so the speaker and portrait change
    // together.
    BGMplay(0);

    if (chara_val == 0)
    {
        picturesprite_chara.spriteName = "chara_minami00";
        picturesprite_chara_face.spriteName = "chara_minami03";

        nametext.text = "[ffff00]ミナミちゃん";

	    speaktext.text = "「どのみちミコっちは\n　被害者の条件が不一致だから\n　発生源じゃないって\n　さっき言ったじゃないすか～」";
    }

    if (chara_val == 1)
    {
        picturesprite_chara.spriteName = "chara_minami00";
        picturesprite_chara_face.spriteName = "chara_minami05";

        nametext.text = "[ffff00]ミナミちゃん";

	    speaktext.text = "「ミコっち…\n　もう一つの異変発生者の傍にいたら…\n　というのは無いっすよ？最初あたしら\n　三人以外誰もいなかったっすから」";
    }

    if (chara_val == 2)
    {
        picturesprite_chara.spriteName = "chara_kasumi00";
        picturesprite_chara_face.spriteName = "chara_kasumi05";

        nametext.text = "[ffff00]カスミ嬢";

	    speaktext.text = "「そうですわね\n　彼女は私と面識がありませんわ\n　よほど生徒会に用事がなければ\n　会う機会もないでしょうね」";
    }

    if (chara_val == 3)
    {
        picturesprite_chara.spriteName = "chara_runaru00";
        picturesprite_chara_face.spriteName = "chara_runaru05";

        nametext.text = "[ffff00]ルナール先輩";

	    speaktext.text = "「タクト君は私の妹のことも知らないし\n　たぶん違うと思うよ\n　ふふ…確かに目つきは悪いけどね」";
    }

    if (chara_val == 5)
    {
        picturesprite_chara.spriteName = "chara_taromaru00";
        picturesprite_chara_face.spriteName = "chara_taromaru05";

        nametext.text = "[ffff00]タロウマル";

	    speaktext.text = "「ルシウムちゃんは僕の方…\n　東館にいたから西館のミコちゃんとは\n　立体駐車場で会った形になるよね」";
    }

    if (chara_val == 6)
    {
        picturesprite_chara.spriteName = "chara_lcium00";
        picturesprite_chara_face.spriteName = "chara_lcium05";

        nametext.text = "[ffff00]ルシウムさま";

	    speaktext.text = "「そのお兄さんとは初対面で\n　ちょっとした口喧嘩をしましたわ…\n　同じ東館でも階数も違いましたし」";
    }

    if (chara_val == 7)
    {
        picturesprite_chara.spriteName = "chara_kaicyo00";
        picturesprite_chara_face.spriteName = "chara_kaicyo05";

        nametext.text = "[ffff00]カガミシマ会長";

	    speaktext.text = "「感染するとすれば異変が起こる前\n　…あなたと会ったことが無い\n　カスミさんが感染するのですか？」";
    }

    if (chara_val == 8)
    {
        picturesprite_chara.spriteName = "chara_miko00";
        picturesprite_chara_face.spriteName = "chara_miko03";

        nametext.text = "[ffff00]ミコ";

	    speaktext.text = "「そ…それは…あれよ！\n　例のアンタの予知能力で…\n　とかは……でき…ない？」";
    }

    if (chara_val == 9)
    {
        picturesprite_chara.spriteName = "chara_minami00";
        picturesprite_chara_face.spriteName = "chara_minami04";

        nametext.text = "[ffff00]ミナミちゃん";

	    speaktext.text = "「ちょっとちょっと先輩！\n　先輩は一人で倒れてたじゃないすか！\n　それにミワ先輩があの三人に\n　面識があるとも思えないっす」";
    }

    if (chara_val == 10)
    {
        picturesprite_chara.spriteName = "chara_kaicyo00";
        picturesprite_chara_face.spriteName = "chara_kaicyo02";

        nametext.text = "[ffff00]カガミシマ会長";

	    speaktext.text = "「その通りです…\n　生徒会といえど全生徒の親族までは\n　流石に把握してませんが…？」";
    }

    if (chara_val == 11)
    {
        picturesprite_chara.spriteName = "chara_homare00";
        picturesprite_chara_face.spriteName = "chara_homare05";

        nametext.text = "[ffff00]ホマレ副会長";

	    speaktext.text = "「それに会長は割と奥の方に\n　一人で閉じ込められていたからな…」";
    }
  }


  if (val6 == 4)
  {
    BGMplay(0);

    if (chara_val == 0)
    {
        picturesprite_chara.spriteName = "chara_taromaru00";
        picturesprite_chara_face.spriteName = "chara_taromaru03";

        nametext.text = "[ffff00]タロウマル";

  	    speaktext.text = "「ミ…ミコちゃん…\n　ここまでに数人は除外されてるから\n　もう一度考えてみよう」";
    }

    if (chara_val == 1)
    {
        picturesprite_chara.spriteName = "chara_takuto00";
        picturesprite_chara_face.spriteName = "chara_takuto03";

        nametext.text = "[ffff00]タクト君";

	    speaktext.text = "「おいおい…\n　本当にお前に任せて大丈夫なのか？」";
    }

    if (chara_val == 2)
    {
        picturesprite_chara.spriteName = "chara_lcium00";
        picturesprite_chara_face.spriteName = "chara_lcium02";

        nametext.text = "[ffff00]ルシウムさま";

	    speaktext.text = "「もう！お姉さん何やってますの！？\n　お姉さまに謝ってくださいませ！」";
    }

    if (chara_val == 3)
    {
        picturesprite_chara.spriteName = "chara_taromaru00";
        picturesprite_chara_face.spriteName = "chara_taromaru03";

        nametext.text = "[ffff00]タロウマル";

  	    speaktext.text = "「ミコちゃん…\n　さっき名前があがった三人は\n　除外していいと思うよ」";
    }

    if (chara_val == 5)
    {
        picturesprite_chara.spriteName = "chara_bucyo00";
        picturesprite_chara_face.spriteName = "chara_bucyo05";

        nametext.text = "[ffff00]サギヤマ部長";

  	    speaktext.text = "「異変起きてから\n　ミコちゃんが初めて会った人は\n　今回の異変の元凶ちゃうやろ」";
    }

    if (chara_val == 6)
    {
        picturesprite_chara.spriteName = "chara_kasumi00";
        picturesprite_chara_face.spriteName = "chara_kasumi05";

        nametext.text = "[ffff00]カスミ嬢";

	    speaktext.text = "「まぁ私もたぶん初対面ですわ\n　こんな地味な人は…」";
    }

    if (chara_val == 7)
    {
        picturesprite_chara.spriteName = "chara_homare00";
        picturesprite_chara_face.spriteName = "chara_homare05";

        nametext.text = "[ffff00]ホマレ副会長";

	    speaktext.text = "「まぁルナール君の妹さんのことも\n　彼女は知らないだろうしな\n　考え直したまえ…」";
    }

    if (chara_val == 8)
    {
        picturesprite_chara.spriteName = "chara_minami00";
        picturesprite_chara_face.spriteName = "chara_minami05";

        nametext.text = "[ffff00]ミナミちゃん";

	    speaktext.text = "「残念っすけどあたしの予知能力\n　そこまで万能じゃないっすよ…\n　なんか今回なんか調子悪いっすし…」";
    }

    if (chara_val == 9)
    {
        picturesprite_chara.spriteName = "chara_runaru00";
        picturesprite_chara_face.spriteName = "chara_runaru05";

        nametext.text = "[ffff00]ルナール先輩";

	    speaktext.text = "「うーん…タクト君とは顔を\n　合わせたことはあるかもだけど\n　私の妹や生徒会のカスミさんとは\n　今回が初対面じゃないかな…？」";
    }

    if (chara_val == 10)
    {
        picturesprite_chara.spriteName = "chara_dornemex00";
        picturesprite_chara_face.spriteName = "chara_dornemex05";

        nametext.text = "[ffff00]シオ";

	    speaktext.text = "「ミコ…\n　ルシウムを知ってる人は\n　かなり限られるんじゃないか？\n　逆に異変発生時に傍にいた人間も…」";
    }

    if (chara_val == 11)
    {
        picturesprite_chara.spriteName = "chara_takuto00";
        picturesprite_chara_face.spriteName = "chara_takuto03";

        nametext.text = "[ffff00]タクト";

	    speaktext.text = "「この異変…全員被害者のようなもんだ\n　嘘をつく必要性もないだろうしな」";
    }
  }


 if (val6 == 5)
 {
    // Step 5 is the same for every pick and plays Miko's down animation before the fade-out.
    BGMplay(0);

      picturesprite_chara.spriteName = "chara_miko00";
      picturesprite_chara_face.spriteName = "chara_miko05";

      miko.animation.CrossFade("chara_miko@down01",0.3f);

     nametext.text = "[ffff00]ミコ";

     speaktext.text = "「あ…そ…そうだったわね！\n　ごめん…もう一度最初から\n　話を整頓してみるわ…」";
 }

  if (val6 == 6) // ストーリー
  {

    // Step 6 hides the dialogue and portraits first, so nothing shows over the fade.
    speak.SetActive(false);

    charapic.SetActive(false);
    charapic_face.SetActive(false);

    // Fetches the fade tween, plays it forward and then activates fadein, so the fade starts from
    // its beginning.
    ef2 = (TweenAlpha)fadein.GetComponent( typeof( TweenAlpha ));
    ef2.Play(true);
    fadein.SetActive(true);

    // Waits 0.8 seconds, shows gameend with clip 13, waits 2 more seconds, and then leaves the
    // stage. A tap during these waits can start another enumeration that moves val6 to 7, which
    // matches no step.
    yield return new WaitForSeconds(0.8f);
    gameend.SetActive(true);
    BGMplay(13);
    yield return new WaitForSeconds(2);

    // Loads Stage_select without writing any stage flag, so a wrong answer leaves progress
    // unchanged.
    Application.LoadLevel("Stage_select");
  }
}
/**************************/

public virtual IEnumerator speak_OK () //正解展開
{
  // Correct-answer ending, driven by val5. Like speak_NG it runs only as a coroutine, and the same
  // multi-touch guard returns at once without advancing the counter.
  if (Input.touchCount > 1) yield break;

  val5 = val5+1;
  print(val5+1);

  /*** 正解ルート1 ***/
  if (val5 == 1) // ストーリー
  {
    BGMplay(11);

    // Step 1 shows the stinger text with clip 11, waits 2 seconds inside the same step, then plays
    // clip 0 and replaces the text, all without another tap.
    speaktext.text = "\n[ffff00]{　しゅ　く　せ　い　}[ffffff]";

    yield return new WaitForSeconds(2);
    BGMplay(0);

    speaktext.text = "…「…ゃん…にゃん…てば…」";
  }

  if (val5 == 2)
  {
    BGMplay(0);
    // Step 2 shows flame_none, the only place this panel is activated.
    flame_none.SetActive(true);

    speaktext.text = "…「アリスちゃん！」\n「ハッ…！」";
  }

  if (val5 == 3)
  {
    // Step 3 hides the dialogue and shows gameend and stageclear. BGMplay(0) is called and then
    // replaced by clip 13 right away, because each call restarts audioSource with a new clip.
    speak.SetActive(false);
    BGMplay(0);
    gameend.SetActive(true);
    stageclear.SetActive(true);
    BGMplay(13);
    yield return new WaitForSeconds(2);

    // The flag is written before the scene load, so the value is already set when the stage select
    // scene loads.
    StageSaveFlag.stage14 = 1;
    Application.LoadLevel("stage_select");

  }
}

/// <summary>
/// The gameover scene runs in 5 steps. Like the other step handlers it ignores a multi-touch.
/// </summary>
public virtual IEnumerator gameover () //不正解アイテム画面
{
  if (Input.touchCount > 1) yield break;
  val_gameover = val_gameover+1;
  print(val_gameover+1);

  // Step 1 can start from any point in the story: it hides flame[0] to flame[4] and select[0] to
  // select[3] without checking which are active, then shows flame_gameover.
  if (val_gameover == 1) // ストーリー
  {
    BGMplay(11);

    cicon.SetActive(true);
    flame_gameover.SetActive(true);
    flame[0].SetActive(false);
    flame[1].SetActive(false);
    flame[2].SetActive(false);
    flame[3].SetActive(false);
    flame[4].SetActive(false);
    select[0].SetActive(false);
    select[1].SetActive(false);
    select[2].SetActive(false);
    select[3].SetActive(false);
    charapic.SetActive(true);
    charapic_face.SetActive(true);

    nameflame.SetActive(true);
    nametext.text = "[ffff00]ミナミちゃん";
	picturesprite_chara.spriteName = "chara_minami00";
    picturesprite_chara_face.spriteName = "chara_minami04";
    minami.animation.CrossFade("chara_miko@sit3",0.3f);

    speaktext.text = "「…ちょっ！？\n　ミコっちミコっち！\n　それたぶん違うっすよ！」";
  }

  if (val_gameover == 2)
  {
    BGMplay(0);
    // Step 2 switches to cameraP[1] and turns off cameraP[0], cameraP[2] and cameraP[3].
    // cameraP[4] is not changed here.
    cameraP[0].SetActive(false);
    cameraP[1].SetActive(true);
    cameraP[2].SetActive(false);
    cameraP[3].SetActive(false);

    nametext.text = "[ffff00]ミコ";

    picturesprite_chara.spriteName = "chara_miko00";
    picturesprite_chara_face.spriteName = "chara_miko04";

    miko.animation.CrossFade("chara_taromaru@action01",0.3f);

    speaktext.text = "「え…ええっ！？\n　あれ？もしかして間違えた？」";
  }

  if (val_gameover == 3)
  {
    BGMplay(0);
    nametext.text = "[ffff00]カガミシマ会長";

    picturesprite_chara.spriteName = "chara_kaicyo00";
    picturesprite_chara_face.spriteName = "chara_kaicyo02";

    speaktext.text = "「…ミコさん？\n　こんなことでは困りますよ…\n　もう一度考え直してください」";
  }

  if (val_gameover == 4)
  {
    BGMplay(0);
    nametext.text = "[ffff00]ミコ";

    picturesprite_chara.spriteName = "chara_miko00";
    picturesprite_chara_face.spriteName = "chara_miko03";

    miko.animation.CrossFade("chara_miko@down01",0.3f);

    speaktext.text = "「ううう…\n　なんでこんなことに…くやしい…」";
  }

  // Step 5 runs the same fade-out and exit as speak_NG step 6, with waits of 0.5 and 2.3 seconds
  // in place of 0.8 and 2.
  if (val_gameover == 5) // ストーリー
  {

    speak.SetActive(false);
    charapic.SetActive(false);
    charapic_face.SetActive(false);

    ef2 = (TweenAlpha)fadein.GetComponent( typeof( TweenAlpha ));
    ef2.Play(true);
    fadein.SetActive(true);

    yield return new WaitForSeconds(0.5f);
    gameend.SetActive(true);
    BGMplay(13);
    yield return new WaitForSeconds(2.3f);
    Application.LoadLevel("Stage_select");
  }
}

/// <summary>
/// Opens the give-up dialog. GiveupOK leaves the stage from it, and GiveupNG closes it.
/// </summary>
public virtual void GiveupSel () //ギブアップ
{
    BGMplay(0);
    giveup.SetActive(true);
}

/// <summary>
/// Loads Stage_select right away with no fade and no flag written, so quitting this way saves
/// nothing for the stage.
/// </summary>
public virtual void GiveupOK () //全ステージ中断
{
    BGMplay(0);

    Application.LoadLevel("Stage_select");
}

/// <summary>
/// Closes the give-up dialog and plays clip 7, the same cue NO uses. The story counters do not
/// change, so play resumes at the same step.
/// </summary>
public virtual void GiveupNG ()
{
    BGMplay(7);

    giveup.SetActive(false);
}

/// <summary>
/// Toggles the shared sound setting: 0 becomes 1 and mutes and stops BGMONOFF, and any other value
/// becomes 0 and restarts it. The icon sprite name and BGMBASE follow the new state.
/// </summary>
public virtual void SoundONOFF () //オーディオ有効、無効
{
  // Writes straight into the static StageSaveFlag.soundONOFF, the same value Start reads.
  if (StageSaveFlag.soundONOFF == (0))
  {
        StageSaveFlag.soundONOFF = 1;
        BGMONOFF.mute = true;
        BGMONOFF.Stop();
        BGMBASE.SetActive(false);
        BGMicon_onoff.spriteName = "miniicon_sound-";
        print("off");
  } else {
        BGMBASE.SetActive(true);
        StageSaveFlag.soundONOFF = 0;
        BGMONOFF.mute = false;
        BGMONOFF.Play();
        BGMicon_onoff.spriteName = "miniicon_sound";
        print("on");
  }
}

public virtual void TWT () //ツイート
{
  Application.OpenURL ("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text="+WWW.EscapeURL("現在13面攻略中！ コスプレ系脱出ゲーム「れげぶ！-結-」"));
}

/************/
public virtual void BGMplay (int BGMno) //BGM再生
{
  // Replacing the clip and calling Play restarts audioSource from the beginning, so each call cuts
  // off the cue before it. BGMno must index an existing entry of BGM.
  audioSource.clip = BGM[BGMno];
  audioSource.Play();
}

public virtual void BGM2play (int BGMno) //BGM再生
{
  // Works like BGMplay, but on audioSource2 with the BGM2 clips, so it does not interrupt cues on
  // audioSource.
  audioSource2.clip = BGM2[BGMno];
  audioSource2.Play();
}

public virtual void Main () //初期化
{
	// Sets every story counter back to 0 so the next call to each story method runs its step 1.
	// chara_val, the panels and the cameras are not reset.
	val=0;
	val2=0;
	val3=0;
	val4=0;
	val5=0;
	val6=0;
	val_gameover=0;
}


}
