/*
 * Runs a hide-and-seek stage. Start unlocks items, applies the saved sound setting and shows the
 * goal. Each Update checks the found-character flags to open the exit or the warp, and turns a
 * left click into a raycast; the name of the object it hits picks a dialogue, a switch or a hint.
 * Each dialogue locks player control through CHARASTOP, and SpeakFalse gives it back. When a found
 * character is pending in charaOK_val, SpeakFalse starts CHARAOK, which fades out, sets that
 * character's flag in js.gameflag, hides it and calls SpeakFalse again. ACTION plays the equipped
 * item's move, and OnTriggerEnter ends the stage with one of two clear sequences before loading
 * Stage_select.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]

public class Scene_StageEX : MonoBehaviour {
 
 
 /// <summary>
 /// Sounds played through audioSource by BGMplay, picked by index. There is only one source, so
 /// each call replaces whatever clip was playing on it.
 /// </summary>
 public AudioClip[] BGM = new AudioClip[6];
 public AudioSource audioSource;
 
 /// <summary>
 /// Second channel: Start plays or mutes audioSource2 according to the saved sound setting, and
 /// BGM2play uses it for the alternate clear.
 /// </summary>
 public AudioClip[] BGM2 = new AudioClip[3];
 public AudioSource audioSource2;
 
 public GameObject BGMBOX;
 /// <summary>
 /// The sound icon's sprite switches between the on and off names, both here and in SoundONOFF;
 /// BGMONOFF is the source that SoundONOFF mutes or plays.
 /// </summary>
 public UISprite BGMicon_onoff;
 public AudioSource BGMONOFF;
 public GameObject BGMBASE;

 public UILabel helptext;
 public UILabel speaktext;
 
 public GameObject speak;
 public GameObject flame;
 public GameObject flame02;
 public GameObject UIcamera;
 public GameObject UIcamera2;
 
 public GameObject help;
 public GameObject circle;
 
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
 public GameObject chara_miko2;
 
 /// <summary>
 /// Number of the character last talked to. SpeakFalse uses it to choose which idle animation to
 /// restore. It is not reset after use, so later SpeakFalse calls replay that same character's
 /// idle.
 /// </summary>
 public int chara_val;
 
 public int val;
 
 public UISprite[] icon_chara = new UISprite[10];
 
 /// <summary>
 /// Nonzero means a found character is waiting for CHARAOK. Used values are 1–6 and 9–13, and each
 /// maps to one gameflag index: 1 gives flag 11, 9 gives flag 19 and 13 gives flag 23.
 /// </summary>
 public int charaOK_val;
 
 public UISprite picturesprite_memo;
 public UISprite picturesprite_item;
 public UISprite picturesprite_chara;
 public UISprite picturesprite_chara_face;
 
 public GameObject memopic;
 public GameObject itempic;
 public GameObject charapic;
 public GameObject charapic_face;
 public GameObject clickstop;
 public GameObject mainchara;
 public GameObject itemselect;
 
 public GameObject EV01;
 public GameObject EV02;
 public GameObject mikomiko;
 public GameObject tarobox;
 public GameObject exitcol;
 public GameObject warp01;
 public GameObject root;
 public GameObject boxcol;
 
 public GameObject stageclear;
 public GameObject stageclear2;
 public GameObject anotheropen;
 
 public GameObject giveup;
 
 public GameObject iconset;
 public GameObject ZOOMINicon;
 public GameObject ZOOMOUTicon;
 public GameObject ZOOMINicon2;
 public GameObject ZOOMOUTicon2;
 
 /// <summary>
 /// Per-item hit colliders, effect prefabs and spawned effect instances. The index matches the
 /// equipitem slot that ACTION checks.
 /// </summary>
 public GameObject[] action_col = new GameObject[6];
 public GameObject[] action_efe = new GameObject[6];
 public GameObject[] action_ins = new GameObject[6];
 
 public GameObject efeectcol;
 
 /// <summary>
 /// Sampled from efeectcol every Update; ACTION spawns its effects at this x and z.
 /// </summary>
 public Vector3 maincharaPT;
 public float maincharaX;
 public float maincharaZ;
 
 public GameObject fadein;
 
 public TweenAlpha ef2;

 public GameObject aa;
 /// <summary>
 /// Game_item_miko component taken from aa in Start. It holds the item, equipitem and gameflag
 /// arrays that nearly every method reads or writes.
 /// </summary>
 public Game_item_miko js;
 
 /// <summary>
 /// Object hit by the latest click raycast, or null when nothing was hit.
 /// </summary>
 public GameObject sc;
 
 
 public void Start () {

 // Camera point 0 is the same state that CamaraIn sets.
 CharaMainCamera.cameraPoint = 0;
 
 // Must be assigned before anything below, because Update and every handler dereference js.
 js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;

 // soundONOFF 0 means sound on and 1 means off. Any other value leaves both audioSource2 and the
 // icon untouched.
 if (StageSaveFlag.soundONOFF == 0) {
 BGMBOX.SetActive(true);
 audioSource2.mute = false;
 audioSource2.Play();
 BGMicon_onoff.spriteName = "miniicon_sound";
}
 if (StageSaveFlag.soundONOFF == 1) {
 audioSource2.mute = true;
 audioSource2.Stop();
 BGMBOX.SetActive(false);
 BGMicon_onoff.spriteName = "miniicon_sound-";
}

 // Locks movement while the intro line is shown; the player regains control only when SpeakFalse
 // runs.
 CHARASTOP ();
 
 BGMplay(0);
 
 // Items 0 through 5 are all marked available at the start of the stage.
 js.item[0] = true;
 
 js.item[1] = true;
 
 js.item[2] = true;
 
 js.item[3] = true;
 
 js.item[4] = true;
 
 js.item[5] = true;
 
 
 speak.SetActive (true);
 // Intro line; the leading bracketed hex code is an NGUI color tag read by the label.
 speaktext.text = "\n[FFFF00]　ステージEX　クリア条件\n　「隠れている仲間を探そう」";
  
 }

 
 public void Update () {
 
 // Flags 11–16 and 19–23 are the eleven flags that CHARAOK sets, one per found character. Once all
 // are true, the exit blocker is disabled on every frame.
 if(js.gameflag[11] &&js.gameflag[12] &&js.gameflag[13] &&js.gameflag[14] &&js.gameflag[15] &&js.gameflag[16] &&js.gameflag[19] &&js.gameflag[20] &&js.gameflag[21] &&js.gameflag[22] &&js.gameflag[23]){exitcol.SetActive (false);}
 
 // If all twelve archives are also at 1, the route object is hidden as well and the warp is shown.
 // Because this is checked every frame, the state stays in place once it is met.
 if(js.gameflag[11] &&js.gameflag[12] &&js.gameflag[13] &&js.gameflag[14] &&js.gameflag[15] &&js.gameflag[16] &&js.gameflag[19] &&js.gameflag[20] &&js.gameflag[21] &&js.gameflag[22] &&js.gameflag[23] && StageSaveFlag.archives01 == 1 && StageSaveFlag.archives02 == 1 && StageSaveFlag.archives03 == 1 && StageSaveFlag.archives04 == 1 && StageSaveFlag.archives05 == 1 && StageSaveFlag.archives06 == 1 && StageSaveFlag.archives07 == 1 && StageSaveFlag.archives08 == 1 && StageSaveFlag.archives09 == 1  && StageSaveFlag.archives10 == 1  && StageSaveFlag.archives11 == 1  && StageSaveFlag.archives12 == 1){exitcol.SetActive (false); root.SetActive (false); warp01.SetActive (true);}

 // Sampled before click handling, so an ACTION started afterwards uses this frame's position.
 maincharaPT = efeectcol.transform.position;
 
 maincharaX = maincharaPT.x;
 
 maincharaZ = maincharaPT.z;
 
 // Re-enabled on every frame, so a click on Sel_col below turns it off only until the next Update.
 UIcamera2.SetActive (true);
 
 if (Input.GetMouseButtonDown(0)) 
 
 {
 
 // CLICK returns null when nothing within 100 units is hit. The check that follows stops the name
 // comparisons from running on null.
 sc = CLICK();
 
 if(!sc){return;}
 
 if (sc.name == "Sel_col") {UIcamera2.SetActive (false);}
 
 // Every character branch plays click sound 0, records chara_val for the idle restore, locks
 // control, shows a portrait and a line, then sets charaOK_val so that closing the dialogue
 // removes that character. For example, clicking chara_minami sets both values to 9; CHARAOK then
 // sets gameflag[19] and changes icon_chara[0].
 if (sc.name == "chara_minami") {
 
 BGMplay(0);
 
 chara_val = 9;
 CHARASTOP ();
 speak.SetActive (true);
 charapic.SetActive (true);
 picturesprite_chara.spriteName = "chara_minami00";
   charapic_face.SetActive(true);
   picturesprite_chara_face.spriteName = "chara_minami01";
 speaktext.text = "あーよかったっす！\nちゃんと見つけてもらえて…\n出れなくなっちゃったんすよ…\nどうにも最近勘が冴えないんすよね";

   sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
 
 charaOK_val = 9;
 
}
 
 
 if (sc.name == "chara_dornemex") {
 
 BGMplay(0);
 
 chara_val = 1;
 CHARASTOP ();
 speak.SetActive (true);
 charapic.SetActive (true);
 picturesprite_chara.spriteName = "chara_dornemex00";
   charapic_face.SetActive(true);
   picturesprite_chara_face.spriteName = "chara_dornemex01";
 speaktext.text = "へっへっへー降ろしてくれてありがとな\n私高い所好きなんだよなー\nまあ今回はこのくらいってことで！\nじゃあな！";

   sc.animation.CrossFade("chara_neo@speak",0.3f);
 
 charaOK_val = 1;
 
}
 
  
 if (sc.name == "chara_runaru") {
 
 BGMplay(0);
 
 chara_val = 2;
 CHARASTOP ();
 speak.SetActive (true);
 picturesprite_chara.spriteName = "chara_runaru00";
 charapic.SetActive (true);
   charapic_face.SetActive(true);
   picturesprite_chara_face.spriteName = "chara_runaru03";
 speaktext.text = "見つかっちゃったかー…\nふふふ…流石だねミコちゃん\n今回も楽しかったよ";

   sc.animation.CrossFade("chara_runaru@speak",0.3f);
 
 charaOK_val = 2;
 
}
 
  
 if (sc.name == "chara_takuto") {
 
 BGMplay(0);
 
 chara_val = 3;
 CHARASTOP ();
 speak.SetActive (true);
 picturesprite_chara.spriteName = "chara_takuto00";
 charapic.SetActive (true);
 // This branch shows only the body portrait, with no face sprite.
 speaktext.text = "まったく…我ながら何やってんだか\nあ？…中が空洞なんだよ…大丈夫だ\nんじゃ俺はこれで帰るぞ…";

   sc.animation.CrossFade("chara_takuto@speak",0.3f);
 
 charaOK_val = 3;
 
}

 if (sc.name == "chara_lcium") {
 
 BGMplay(0);
 
 chara_val = 4;
 
 CHARASTOP ();
 
 charapic.SetActive (true);
 picturesprite_chara.spriteName = "chara_lcium00"; 
 speak.SetActive (true);
 speaktext.text = "あれ！？見つかってしまいましたの？\nかくれんぼは得意ですのに…\nまた今度やりましょう！ね！";
 
   sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
   
 charaOK_val = 4;
 
} 
 
 if (sc.name == "chara_bucyo") {
 
 BGMplay(0);
 
 chara_val = 5;
 
 CHARASTOP ();
 
 charapic.SetActive (true);
 picturesprite_chara.spriteName = "chara_bucyo00"; 
 speak.SetActive (true);
 speaktext.text = "あ…アカンかったか\n見つかってもーた…まあええわ\n頑張って皆見つけるんやでー";
 
   sc.animation.CrossFade("chara_miko@down03",0.3f);
 
 charaOK_val = 5;
 
}
 
 if (sc.name == "chara_kasumi") {
 
 BGMplay(0);
 
 chara_val = 6;
 
 CHARASTOP ();
 
 charapic.SetActive (true);
 picturesprite_chara.spriteName = "chara_kasumi00"; 
 speak.SetActive (true);
   charapic_face.SetActive(true);
   picturesprite_chara_face.spriteName = "chara_kasumi01";
 speaktext.text = "あの…なんで私がこんなことに…\nまあ…これで私も見つけてもらったし\n帰れるみたいね…もう…";
 
   sc.animation.CrossFade("chara_kasumi@speak",0.3f);
 
 charaOK_val = 6;
 
} 
 if (sc.name == "chara_miwa") {
 
 BGMplay(0);
 
 chara_val = 10;
 
 CHARASTOP ();
 
 speak.SetActive (true);
 picturesprite_chara.spriteName = "chara_miwa00"; 
 charapic.SetActive (true);
   charapic_face.SetActive(true);
   picturesprite_chara_face.spriteName = "chara_miwa04";
 speaktext.text = "うふふふ…私にはこういう隅っこが\nお似合いなんですよね…ひひひ…\nではでは見つかったので帰りますね\nああ…今回地味ですねぇ……";
 
   sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
 
 charaOK_val = 10;
 
} 
  
 if (sc.name == "chara_homare") {
 
 BGMplay(0);
 
 chara_val = 11;
 
 CHARASTOP ();
 
 speak.SetActive (true);
 picturesprite_chara.spriteName = "chara_homare00";
 charapic.SetActive (true);
   charapic_face.SetActive(true);
   picturesprite_chara_face.spriteName = "chara_homare05";
 speaktext.text = "…私はまた何故こんな場所に……\nまあいいだろうこれで帰れる\n見つけてくれて感謝するぞ";
 
 sc.animation.CrossFade("chara_homare@sit2",0.3f);
 
 charaOK_val = 11;
 
} 
 if (sc.name == "chara_kaicyo") {
 
 BGMplay(0);
 
 chara_val = 12;
 
 CHARASTOP ();
 
 speak.SetActive (true);
 picturesprite_chara.spriteName = "chara_kaicyo00";
 charapic.SetActive (true);
   charapic_face.SetActive(true);
   picturesprite_chara_face.spriteName = "chara_kaicyo01"; 
 speaktext.text = "ふふふ…意外とシンプルでしょう？\n案外これくらいの方が隠れてても\n気づかれにくかったりもするのです\nこほん……では失礼しますよ";
 
   sc.animation.CrossFade("chara_kaicyo@speak",0.3f);
 
 charaOK_val = 12;
 
}	

 // Opening the box enables chara_taromaru's capsule collider, so the raycast can hit it, and hides
 // the box. chara_val and charaOK_val are left unchanged.
 if (sc.name == "tarobox") {
 
 BGMplay(0);
 
 CHARASTOP ();
 
 speak.SetActive (true);
 speaktext.text = "…………";
 
 chara_taromaru.GetComponent<CapsuleCollider>().enabled =  true;
 
 tarobox.SetActive (false);
}  
 
 // chara_val 8 restores chara_taromaru's idle animation in SpeakFalse, while charaOK_val 13 makes
 // CHARAOK set gameflag[23] and hide chara_taromaru.
 if (sc.name == "chara_belbevik") {
 
 BGMplay(0);
 
 chara_val = 8;
 
 CHARASTOP ();
 
 speak.SetActive (true);
 charapic.SetActive (true);
 picturesprite_chara.spriteName = "chara_taromaru00"; 
   charapic_face.SetActive(true);
   picturesprite_chara_face.spriteName = "chara_belbevik03"; 
 speaktext.text = "ははは…見つかっちゃったー\nやっぱりミコちゃんと遊んでると\nすごく楽しいよー！\n…異変も遊びたかったんだと思うよ";
 
   sc.animation.CrossFade("chara_taromaru@speak",0.3f);
 
 charaOK_val = 13;
 
} 
 
 // This branch sets no charaOK_val, so it never counts toward the eleven flags. The first talk
 // sets gameflag[24] and StageSaveFlag.stageEDif, which makes OnTriggerEnter choose the alternate
 // clear.
 if (sc.name == "chara_mikoD") {
 
 BGMplay(0);
 
 chara_val = 13;
 
 CHARASTOP ();
 
 speak.SetActive (true);
 charapic.SetActive (true);
 picturesprite_chara.spriteName = "chara_dopperu00"; 
   
   // Once flag 24 is set, later clicks only show the repeat line.
   if(js.gameflag[24]){
   speaktext.text = "普通に外に出ていいわよ\n…よく私を見つけてくれたわね";
     sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
   }else{
    charapic_face.SetActive(true);
    mikomiko.SetActive (true);
    picturesprite_chara_face.spriteName = "chara_dopperu03";
    speaktext.text = "へぇ…ここまで来たんだ…\nそう…私で最後よ…お疲れさま\nちょっと外に出て話しましょ";
    sc.animation.CrossFade("chara_taromaru@sitdown_speak",0.3f);
    StageSaveFlag.stageEDif = 1;
    js.gameflag[24] = true;
    
   }
 
} 
 
 
 // Hint objects only lock control and show text. charaOK_val is untouched, so SpeakFalse simply
 // restores control.
 if (sc.name == "obj_paper") {
 CHARASTOP ();
 
 BGMplay(0);
 
 speak.SetActive(true);
 speaktext.text = "[FFFF00]柱は殴って沈めよう\nって書いてあるわよ…どいうこと？";}
 
 
 if (sc.name == "BG_GameCenter_game3") {
 
 CHARASTOP ();
 
 BGMplay(0);
 
 speak.SetActive(true);
 
 speaktext.text = "まだ…こいつだけ電源ついてるのね\nこのゲームに私が何したんだったっけ？";}
 
 
 // Toggles gameflag[1] and slides EV01 between two fixed positions over 1 second. A true flag
 // means ON, so the next click turns the switch off.
 if (sc.name == "obj_switch01") {
 
 if(js.gameflag[1]){
 
 CHARASTOP ();
 
 BGMplay(22);
 
 speak.SetActive(true);

    sc.animation.CrossFade("switch@OFF",0.3f);

 speaktext.text = "スイッチＯＦＦ！";
 
 iTween.MoveTo (EV01 , new Vector3(-50.2745f,-0.035f,68.8175f), 1);
 
 js.gameflag[1] = false ;
 
}else{
 
 CHARASTOP ();
 
 BGMplay(22);
 
 speak.SetActive(true);

    sc.animation.CrossFade("switch@ON",0.3f);

 speaktext.text = "スイッチＯＮ！";
 
 iTween.MoveTo (EV01 , new Vector3(-51.37f,-0.04f,68.05f), 1);
 
 js.gameflag[1] = true ;
}}
 
 
 }
 
 
 }
 
 
/// <summary>
/// Casts a ray from the main camera through the mouse position, up to 100 units. It returns the
/// GameObject that owns the hit collider, so Update compares the name of the collider's object.
/// </summary>
public GameObject CLICK () {
 
 
 Ray ray = new Ray ();
 
 RaycastHit hit = new RaycastHit ();
 
 ray = Camera.main.ScreenPointToRay (Input.mousePosition);
 
 return (Physics.Raycast (ray, out hit,100))? hit.collider.gameObject : null ;
}
 
 
/// <summary>
/// Puts the player into a locked state: disables PuniCon_miko on UIcamera2, clears its flg,
/// destroys its insObj and insObj2, shows the clickstop blocker, hides the item select and icon
/// set, and idles the main character. SpeakFalse re-enables the component, hides the blocker and
/// shows the UI again.
/// </summary>
public void CHARASTOP () {
 
 UIcamera2.GetComponent<PuniCon_miko>().enabled = false;
 
 UIcamera2.GetComponent<PuniCon_miko>().flg = false;

 GameObject.Destroy(UIcamera2.GetComponent<PuniCon_miko>().insObj);

 GameObject.Destroy(UIcamera2.GetComponent<PuniCon_miko>().insObj2);

 clickstop.SetActive(true);
 
 itemselect.SetActive (false);

 iconset.SetActive (false);

 mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);

 }
 
 
/// <summary>
/// Runs as a coroutine on trigger entry, and only for an object named chara_miko. gameflag[24]
/// selects the long clear, which waits 0.6 + 5.3 = 5.9 s before loading; otherwise the wait is 0.6
/// + 1.4 = 2.0 s.
/// </summary>
public IEnumerator OnTriggerEnter (Collider other) {

 
 if (other.gameObject.name == "chara_miko") {
 
 if(js.gameflag[24]){
 BGM2play(0);
 
 // The fade starts before CHARASTOP, so the screen darkens while control is already being locked.
 ef2 = fadein.GetComponent (typeof(TweenAlpha)) as TweenAlpha;
 ef2.Play (true);
 fadein.SetActive(true);
 
 CHARASTOP ();
 
 yield return new WaitForSeconds(0.6f);
 stageclear2.SetActive(true);
 
 BGMplay(25);

  yield return new WaitForSeconds(5.3f);
 Application.LoadLevel("Stage_select");}

 else{
 
 ef2 = fadein.GetComponent (typeof(TweenAlpha)) as TweenAlpha;
 ef2.Play (true);
 fadein.SetActive(true);
 
 CHARASTOP ();
 
 yield return new WaitForSeconds(0.6f);
 stageclear.SetActive(true);
 
 BGMplay(6);

  yield return new WaitForSeconds(1.4f);
 Application.LoadLevel("Stage_select");}

}}
 
/// <summary>
/// Started only by SpeakFalse when charaOK_val is 1 or more. It fades in and waits 0.7 s so the
/// changes happen behind the fade, applies the branch matching charaOK_val, then fades back out
/// over 0.5 s.
/// </summary>
public IEnumerator CHARAOK () {
 
  ef2 = fadein.GetComponent (typeof(TweenAlpha)) as TweenAlpha;
  ef2.Play (true);
  fadein.SetActive(true);
 
 yield return new WaitForSeconds(0.7f);
 
 // Each branch marks the flag that Update checks, swaps the HUD icon to its found sprite, hides
 // the character and plays sound 5.
 if(charaOK_val == 1){
 
 js.gameflag[11] = true;
 icon_chara[1].spriteName = "icon_chara04";
 
 chara_dornemex.SetActive(false);
 
 BGMplay(5);
 }
 
 if(charaOK_val == 2){
 
 js.gameflag[12] = true;
 icon_chara[2].spriteName = "icon_chara06";
 
 chara_runaru.SetActive(false);
 
 BGMplay(5);
 }
 
 if(charaOK_val == 3){
 
 js.gameflag[13] = true;
 icon_chara[3].spriteName = "icon_chara11";
 
 chara_takuto.SetActive(false);
 
 BGMplay(5);
 }
 
 if(charaOK_val == 4){
 
 js.gameflag[14] = true;
 icon_chara[4].spriteName = "icon_chara05";
 
 chara_lcium.SetActive(false);
 
 BGMplay(5);
 } 
 
 
 if(charaOK_val == 5){
 
 js.gameflag[15] = true;
 icon_chara[5].spriteName = "icon_chara07";
 
 chara_bucyo.SetActive(false);
 
 BGMplay(5);
 } 
 
 if(charaOK_val == 6){
 
 js.gameflag[16] = true;
 icon_chara[6].spriteName = "icon_chara12";
 
 chara_kasumi.SetActive(false);
 
 BGMplay(5);
 } 
 
 if(charaOK_val == 9){
 
 js.gameflag[19] = true;
 icon_chara[0].spriteName = "icon_chara03";
 
 chara_minami.SetActive(false);
 
 BGMplay(5);
 } 
  
 if(charaOK_val == 10){
 
 js.gameflag[20] = true;
 icon_chara[7].spriteName = "icon_chara08";
 
 chara_miwa.SetActive(false);
 
 BGMplay(5);
 } 
 
 if(charaOK_val == 11){
 
 js.gameflag[21] = true;
 icon_chara[8].spriteName = "icon_chara09";
 
 chara_homare.SetActive(false);
 
 BGMplay(5);
 } 
 
 if(charaOK_val == 12){
 
 js.gameflag[22] = true;
 icon_chara[9].spriteName = "icon_chara10";
 
 chara_kaicyo.SetActive(false);
 
 BGMplay(5);
 } 
 
 if(charaOK_val == 13){
 
 js.gameflag[23] = true;
 icon_chara[10].spriteName = "icon_chara02";
 
 chara_taromaru.SetActive(false);
 
 BGMplay(5);
 } 
 
 
 
 // Plays the same alpha tween in reverse to fade back out.
 ef2.Play (false);
  
 yield return new WaitForSeconds(0.5f);
 
 fadein.SetActive(false);
 
 // Must be cleared before SpeakFalse. Otherwise SpeakFalse would start CHARAOK again and loop.
 charaOK_val = 0;
 
  
  SpeakFalse ();

}
 
 
/// <summary>
/// Closes the dialogue, restores control and the UI, and restores the idle animation of the
/// character in chara_val. It is called from CHARAOK, ACTION, GiveupNG and Back.
/// </summary>
public void SpeakFalse () {

 speaktext.text = string.Empty;
 
 clickstop.SetActive(false);
 
 UIcamera2.GetComponent<PuniCon_miko>().enabled = true;

 charapic.SetActive (false);
 
 charapic_face.SetActive (false);

 itempic.SetActive (false);
 
 memopic.SetActive (false);

 speak.SetActive (false);

 itemselect.SetActive (true);
 
 iconset.SetActive (true);

 mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);
 
 if(chara_val == 1){
 chara_dornemex.animation.CrossFade ("chara_neo@idel", 0.3f);}
 
  if(chara_val == 2){
 chara_runaru.animation.CrossFade ("chara_runaru@idel", 0.3f);}
 
  if(chara_val == 3){
 chara_takuto.animation.CrossFade ("chara_takuto@idel", 0.3f);}

  if(chara_val == 4){
 chara_lcium.animation.CrossFade ("chara_taromaru@sitdown_speak", 0.3f);}

  if(chara_val == 5){
 chara_bucyo.animation.CrossFade ("chara_miko@down03", 0.3f);}

  if(chara_val == 6){
 chara_kasumi.animation.CrossFade ("chara_kasumi@idel", 0.3f);}

  if(chara_val == 7){
 chara_miko.animation.CrossFade ("chara_miko@idel", 0.3f);} 

  if(chara_val == 8){
 chara_taromaru.animation.CrossFade ("chara_taromaru@idel", 0.3f);}
 
 if(chara_val == 9){
 chara_minami.animation.CrossFade ("chara_taromaru@sitdown_speak", 0.3f);}
 
 if(chara_val == 10){
 chara_miwa.animation.CrossFade ("chara_taromaru@sitdown_speak", 0.3f);}
 
 if(chara_val == 11){
 chara_homare.animation.CrossFade ("chara_homare@sit2", 0.3f);}
 
 if(chara_val == 12){
 chara_kaicyo.animation.CrossFade ("chara_kaicyo@idel", 0.3f);}
 
 if(chara_val == 13){
 chara_miko2.animation.CrossFade ("chara_taromaru@sitdown", 0.3f);}
 
 // A pending found character starts CHARAOK; CHARASTOP then relocks control so the player stays
 // stopped during the fade. The coroutine runs up to its first wait before CHARASTOP executes, and
 // CHARAOK's final SpeakFalse unlocks control.
 if(charaOK_val >= 1){
 StartCoroutine (CHARAOK());
 CHARASTOP();}
 
 
}
 
 
/// <summary>
/// Checks every equipitem slot in order and runs the sequence of each true slot, so two true slots
/// would play one after the other. Most sequences lock control, animate, spawn an effect at
/// efeectcol's x and z, enable a hit collider for 0.1 s, then idle and call SpeakFalse. Slot 0
/// takes 0.1 + 0.5 + 0.1 + 0.3 + 0.3 = 1.3 s.
/// </summary>
public IEnumerator ACTION () {
 
 if(js.equipitem[0]){
 CHARASTOP(); 
 
 yield return new WaitForSeconds(0.1f);
 mainchara.animation.CrossFade ("chara_miko@action01", 0.3f);
 
 yield return new WaitForSeconds(0.5f);
 action_col[0].SetActive(true);
 
 // Wakes the rigidbody so a sleeping body still reports contacts during the short active window.
 action_col[0].rigidbody.WakeUp ();
 
 yield return new WaitForSeconds(0.1f);
 
 action_col[0].SetActive(false);
 
 yield return new WaitForSeconds(0.3f);
 mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);
 yield return new WaitForSeconds(0.3f);
 SpeakFalse();
}
 if(js.equipitem[1]){
 CHARASTOP();
 
 yield return new WaitForSeconds(0.1f);
 mainchara.animation.CrossFade ("chara_miko@panch", 0.3f); 
 
 yield return new WaitForSeconds(0.7f); 
 BGMplay(9);
 action_ins[1] = Instantiate (action_efe[1], new Vector3 ( maincharaX, 0.6f ,maincharaZ ), Quaternion.Euler (0, 145, 0)) as GameObject;
 
 action_ins[1].SetActive (true);
 
 action_col[1].SetActive(true);
 
 action_col[1].rigidbody.WakeUp ();
 
 yield return new WaitForSeconds(0.1f);
 
 action_col[1].SetActive(false);
 
 yield return new WaitForSeconds(0.1f);
 mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);
 yield return new WaitForSeconds(0.3f);
 SpeakFalse();
}
 if(js.equipitem[2]){
 CHARASTOP(); 
 
 yield return new WaitForSeconds(0.1f);
 mainchara.animation.CrossFade ("chara_miko@rappa", 0.3f);
 
 
 yield return new WaitForSeconds(0.2f);
 
 action_ins[2] = Instantiate (action_efe[2], new Vector3 ( maincharaX, 1 ,maincharaZ ), Quaternion.Euler (0, 145, 0)) as GameObject;
 
 action_ins[2].SetActive (true);
 
 BGMplay(16);
 
 yield return new WaitForSeconds(0.2f); 
 
 action_col[2].SetActive(true);
 
 action_col[2].rigidbody.WakeUp ();
 
 yield return new WaitForSeconds(0.1f);
 
 action_col[2].SetActive(false);
 
 yield return new WaitForSeconds(0.6f);
 
 mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);
 
 yield return new WaitForSeconds(0.3f);
 
 SpeakFalse();
}

 if(js.equipitem[3]){
 CHARASTOP(); 
 
 yield return new WaitForSeconds(0.1f);
 mainchara.animation.CrossFade ("chara_miko@nurse", 0.3f); 
 
 yield return new WaitForSeconds(0.1f);
 BGMplay(17);
 yield return new WaitForSeconds(0.3f);
 
 BGMplay(17);
 
 action_ins[3] = Instantiate (action_efe[3], new Vector3 ( maincharaX, 0.4f ,maincharaZ ), Quaternion.Euler (0, 145, 0)) as GameObject;
 
 action_ins[3].SetActive (true);
 
 yield return new WaitForSeconds(0.4f);
 
 BGMplay(18);
 
 action_col[3].SetActive(true);
 
 action_col[3].rigidbody.WakeUp ();
 
 yield return new WaitForSeconds(0.1f);
 
 action_col[3].SetActive(false);
 
 yield return new WaitForSeconds(0.6f);
 mainchara.animation.CrossFade ("chara_miko@idel", 0.3f);
 yield return new WaitForSeconds(0.1f);
 
  SpeakFalse();
}
 
 
 // With gameflag[2] set, slot 4 plays only a gesture and a sound. Otherwise it toggles a shrink
 // state stored in gameflag[8].
 if(js.equipitem[4]){
 
 if(js.gameflag[2]){
 CHARASTOP(); 
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.animation.CrossFade ("chara_miko@yareyare", 0.3f); 
 
 yield return new WaitForSeconds(0.1f);
 
 BGMplay(8);
 yield return new WaitForSeconds(0.3f);
 
 
 yield return new WaitForSeconds(0.1f);
 
 yield return new WaitForSeconds(0.6f);
 chara_miko.animation.CrossFade ("chara_miko@idel", 0.3f);
 yield return new WaitForSeconds(0.3f);
 
 SpeakFalse();
}else{
 
 // Flag 8 true means shrunk. The character grows through scales 0.7, 0.8, 0.9 and 1.0, one step
 // every 0.1 s, items 0, 1, 2, 4 and 5 and boxcol are re-enabled, and the flag is cleared. Item 3
 // is left as it is in both directions.
 if(js.gameflag[8]){
 CHARASTOP(); 
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.animation.CrossFade ("chara_miko@jump", 0.3f); 
 
 yield return new WaitForSeconds(0.1f);
 
 BGMplay(19);
 
 chara_miko.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.transform.localScale = new Vector3(0.9f,0.9f,0.9f);
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.transform.localScale = new Vector3(1f,1f,1f);
 
 yield return new WaitForSeconds(0.1f);

 chara_miko.animation.CrossFade ("chara_miko@idel", 0.3f);
 
 yield return new WaitForSeconds(0.3f);
 
 js.item[0] = true;
 
 js.item[1] = true;
 
 js.item[2] = true;
 
 js.item[4] = true;
 
 js.item[5] = true;
 
 boxcol.SetActive(true);
 
 js.gameflag[8] = false;
 
 SpeakFalse();
}else{
 
 // Not shrunk: the character scales down from 0.9 to 0.6 in 0.1-s steps, the same items and boxcol
 // are disabled, and flag 8 is set.
 CHARASTOP(); 
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.animation.CrossFade ("chara_miko@jump", 0.3f); 
 
 yield return new WaitForSeconds(0.1f);
 
 BGMplay(19);
 
 chara_miko.transform.localScale = new Vector3(0.9f,0.9f,0.9f);
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
 
 yield return new WaitForSeconds(0.1f);

 chara_miko.animation.CrossFade ("chara_miko@idel", 0.3f);
 
 yield return new WaitForSeconds(0.3f);
 
 js.item[0] = false;
 
 js.item[1] = false;
 
 js.item[2] = false;
 
 js.item[4] = false;
 
 js.item[5] = false;
 
 boxcol.SetActive(false);
 
 js.gameflag[8] = true;
 
 SpeakFalse();
 
}
 
 }
 
 
 
 
}
 
 if(js.equipitem[5]){
 CHARASTOP(); 
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.animation.CrossFade ("chara_miko@swim", 0.3f); 
 action_ins[5] = Instantiate (action_efe[5], new Vector3 ( maincharaX, 0.5f ,maincharaZ ), Quaternion.Euler (0, 145, 0)) as GameObject;
 
 action_ins[5].SetActive (true);
 
 yield return new WaitForSeconds(0.2f);
 
 BGMplay(20); 
 
 action_col[5].SetActive(true);
 
 action_col[5].rigidbody.WakeUp ();
 
 yield return new WaitForSeconds(0.1f);
 
 action_col[5].SetActive(false);
 
 yield return new WaitForSeconds(1);
 chara_miko.animation.CrossFade ("chara_miko@idel", 0.3f);
 yield return new WaitForSeconds(0.3f);
 
 SpeakFalse();
}
 if(js.equipitem[6]){
 
 CHARASTOP(); 
 
 yield return new WaitForSeconds(0.1f);
 chara_miko.animation.CrossFade ("chara_miko@magic", 0.3f); 
 
 yield return new WaitForSeconds(0.7f);
action_ins[6] = Instantiate (action_efe[6], new Vector3 ( maincharaX, 0.8f ,maincharaZ ), Quaternion.Euler (0, 145, 0)) as GameObject;
 
 action_ins[6].SetActive (true);
 
 BGMplay(21);
 
 yield return new WaitForSeconds(0.5f);

 action_col[6].SetActive(true);
 
 action_col[6].rigidbody.WakeUp ();
 
 yield return new WaitForSeconds(0.1f);
 
 action_col[6].SetActive(false);
 
 yield return new WaitForSeconds(0.5f);
 chara_miko.animation.CrossFade ("chara_miko@idel", 0.3f);
 yield return new WaitForSeconds(0.3f);
 
 SpeakFalse();
  
}
 


} 
 
 
/// <summary>
/// Toggles soundONOFF: 0 becomes 1 and mutes and stops BGMONOFF. Any other value, 1 included,
/// becomes 0 and plays it again.
/// </summary>
public void SoundONOFF () {
 
 if(StageSaveFlag.soundONOFF == 0){
 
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
 
 
/// <summary>
/// Shows the give-up confirmation and locks control. GiveupOK leaves for stage select, and GiveupNG
/// hides the panel and restores control through SpeakFalse.
/// </summary>
public void GiveupSel () {
 
 BGMplay(0);
 
 giveup.SetActive(true);
 
 CHARASTOP();
 
 }
 
 
public void GiveupOK () {
 
 
 BGMplay(0);
 
 Application.LoadLevel ("Stage_select");

 }
 
 
public void GiveupNG () {
 
 
 BGMplay(7);
 
 giveup.SetActive(false);
 
 SpeakFalse();


 }
 
 
/// <summary>
/// CamaraIn and CamaraOut swap which zoom icons are visible and set CharaMainCamera.cameraPoint to
/// 0 or 1 respectively.
/// </summary>
public void CamaraIn () {
 
 BGMplay(11);
 
 ZOOMINicon.SetActive(false);

 ZOOMINicon2.SetActive(true);

 ZOOMOUTicon.SetActive(true);

 ZOOMOUTicon2.SetActive(false);
 
 CharaMainCamera.cameraPoint = 0;
 
 }
 
 
public void CamaraOut () {
 
 BGMplay(10);
 
 ZOOMINicon.SetActive(true);

 ZOOMINicon2.SetActive(false);
 
 ZOOMOUTicon.SetActive(false);
 
 ZOOMOUTicon2.SetActive(true);
 
 CharaMainCamera.cameraPoint = 1;

 }
 
 
/// <summary>
/// Fills in and shows the help panel and locks control; Back closes it and restores control.
/// </summary>
public void HELP () {
 
 helptext.text = "[FFFF00]-ステージEX\n[FFFFFF]「かくれんぼ」\n[FFFF00]-クリア条件-\n[FFFFFF]「隠れている仲間を探そう」";
 
 help.SetActive(true);
 
 CHARASTOP();
 
 BGMplay(0);
 
}
 
 
 
public void Back () {
 
 help.SetActive(false);
 
 SpeakFalse();
 
 BGMplay(7);
}
 
 
public void TWT () {
 

 Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/regebu_app.htm&text=" + WWW.EscapeURL("現在ＥＸ面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
}
 
 
/// <summary>
/// BGMno must be a valid index into BGM as assigned; setting the clip before Play stops the
/// previous sound on this source.
/// </summary>
public void BGMplay(int BGMno) {

 audioSource.clip = BGM[BGMno];
 
 audioSource.Play();
 
}
 
 
/// <summary>
/// Same pattern on the second channel, using the BGM2 clips.
/// </summary>
public void BGM2play(int BGMno) {

 audioSource2.clip = BGM2[BGMno];
 
 audioSource2.Play();
 
}
 
 
 /// <summary>
 /// Resets chara_val, val and charaOK_val to 0, which leaves no character pending for SpeakFalse.
 /// </summary>
 public void Main () {
 
 chara_val = 0;
 
 val = 0;
 
 charaOK_val = 0;
 
} 
}
