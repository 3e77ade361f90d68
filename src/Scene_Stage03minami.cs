/*
 * Runs one puzzle stage by sharing a flag array held on a Game_item_miko component that it fetches
 * once in Start. Each frame it turns LightP on or off from switch flags 1 to 4, then turns a left
 * click into a raycast and branches on the hit object's name to show a line of dialog, toggle a
 * switch and its light, move the EV object, or start a character scene. Every dialog or menu opens
 * through CHARASTOP, which freezes the puniCon_minami controller and hides the item and icon bars,
 * and SpeakFalse reverses it and resets the talking character's pose. COMEON fades the screen and
 * flips gameflag[5] while moving the player between two positions, and the trigger handler fades
 * out, sets StageSaveFlag.stage04minami and loads the stage select scene.
 */
using System;
using UnityEngine;


#pragma warning disable 109
using System.Collections;
[System.Serializable]
public class Scene_Stage03minami : MonoBehaviour {
    /// <summary>
    /// Clips played on audioSource by BGMplay, looked up by the index passed in; every index used
    /// in this class must exist in the array as set in the inspector.
    /// </summary>
    public AudioClip[] BGM = new AudioClip[6];

    public AudioSource audioSource;

    /// <summary>
    /// Clips for audioSource2, chosen by index in BGM2play.
    /// </summary>
    public AudioClip[] BGM2 = new AudioClip[3];

    public AudioSource audioSource2;

    public GameObject BGMBOX;

    public UISprite BGMicon_onoff;

    public AudioSource BGMONOFF;

    public GameObject BGMBASE;

    /// <summary>
    /// Set to zero in Main and not read anywhere else in this class.
    /// </summary>
    public int val;

    public UILabel helptext;

    public UILabel speaktext;

    public GameObject speak;

    public GameObject flame;

    public GameObject flame02;

    public GameObject flame03;

    public GameObject flame_tuto1;

    public GameObject flame_tuto2;

    public GameObject flame_tuto3;

    public GameObject UIcamera;

    public GameObject UIcamera2;

    public GameObject help;

    public GameObject chara_miwa;

    public GameObject chara_homare;

    /// <summary>
    /// Records which character was last clicked, 1 for chara_miwa and 2 for chara_homare, so
    /// SpeakFalse knows whose pose to reset when the dialog closes; 0 means neither.
    /// </summary>
    public int chara_val = 0;

    public UISprite get_miniitem1;

    public GameObject miniitem1;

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

    public GameObject coin;

    public GameObject Light01;

    public GameObject Light02;

    public GameObject Light03;

    public GameObject Light04;

    public GameObject LightP;

    public GameObject upcol;

    public GameObject stageclear;

    public GameObject gameend;

    public GameObject anotheropen;

    public GameObject EV;

    public GameObject simbol;

    public GameObject giveup;

    public GameObject iconset;

    public GameObject ZOOMINicon;

    public GameObject ZOOMOUTicon;

    public GameObject ZOOMINicon2;

    public GameObject ZOOMOUTicon2;

    /// <summary>
    /// Only element 0 is used here, by ACTION, which switches it on for 0.1 seconds.
    /// </summary>
    public GameObject[] action_col = new GameObject[6];

    public GameObject[] action_efe = new GameObject[6];

    public GameObject[] action_ins = new GameObject[6];

    public GameObject efeectcol;

    /// <summary>
    /// Copied from efeectcol every frame together with its x and z parts; nothing else in this
    /// class reads these three values.
    /// </summary>
    public Vector3 maincharaPT;

    public float maincharaX;

    public float maincharaZ;

    public GameObject fadein;

    public TweenAlpha ef2;

    public GameObject aa;

    /// <summary>
    /// Holds the stage state this class reads and writes: gameflag[1] to [4] are the four switches,
    /// [5] is whether the player stands at the raised position, [6] picks chara_miwa's line, [7]
    /// enables the LightP check, and equipitem[0] gates ACTION.
    /// </summary>
    public Game_item_miko js;

    /// <summary>
    /// The object hit by the latest click, or null when the ray hit nothing.
    /// </summary>
    public GameObject sc;

    /// <summary>
    /// Runs once when the scene starts: it resets the camera mode, fetches the flag store, applies
    /// the saved sound setting, and opens the stage's goal message with the controls frozen.
    /// </summary>
    public virtual void Start() {
        // Matches CamaraIn, so the scene starts in camera mode 0.
        CharaMainCamera.cameraPoint = 0;
        js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
        // Only the values 0 and 1 are handled; with any other saved value neither branch runs and
        // audioSource2, BGMBOX and the icon keep their scene defaults.
        if (StageSaveFlag.soundONOFF == 0) {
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
        // The opening message is shown with movement frozen, so the player has to close it through
        // SpeakFalse before moving.
        CHARASTOP();
        BGMplay(0);
        speak.SetActive(true);
        speaktext.text = "\n[FFFF00]　ステージ03　クリア条件\n「謎を解き先に進もう」";
    }

    /// <summary>
    /// The light update runs before the click test, so it happens every frame even when the click
    /// misses and Update returns early.
    /// </summary>
    public virtual void Update() {
        maincharaPT = efeectcol.transform.position;
        maincharaX = maincharaPT.x;
        maincharaZ = maincharaPT.z;
        // Re-enabled every frame, so a click on Sel_col hides UIcamera2 only until the next
        // Update.
        UIcamera2.SetActive(true);
        // LightP is on only when switches 1, 2 and 3 are on and switch 4 is off. For example,
        // flags 1, 2, 3 true and 4 false light it; turning 4 on, or any of 1 to 3 off, hides it.
        // While gameflag[7] is false, LightP is left as it is.
        if (js.gameflag[7]) {
            if (js.gameflag[1] && js.gameflag[2] && js.gameflag[3]) {
                if (js.gameflag[4]) {
                    LightP.SetActive(false);
                } else {
                    LightP.SetActive(true);
                }
            } else {
                LightP.SetActive(false);
            }
        }
        // The checks below compare the hit object's name, so the scene objects must keep exactly
        // these names for their clicks to work.
        if (Input.GetMouseButtonDown(0)) {
            sc = CLICK();
            // A miss leaves sc null and skips the rest of the frame's click handling.
            if (!sc) {
                return;
            }
            // This test stands apart from the chain below; since none of the chain's names match
            // Sel_col, it only hides UIcamera2.
            if (sc.name == "Sel_col") {
                UIcamera2.SetActive(false);
            }
            if (sc.name == "EV_buttun") {
                // The EV object moves only when all four switches are off. If any one is on, a
                // failure line is shown instead and the controls are frozen.
                if (js.gameflag[1] || js.gameflag[2] || js.gameflag[3] || js.gameflag[4]) {
                    CHARASTOP();
                    BGMplay(0);
                    speak.SetActive(true);
                    speaktext.text = ("あれ…？反応が無いっす…\nうーん…何すかねぇ…条件が\n成立してないみたいっすね");
                } else {
                    BGMplay(13);
                    // iTween glides EV to this fixed point over 2 seconds; the controls are not
                    // frozen, so the player can keep moving during the move.
                    iTween.MoveTo(EV, new Vector3(-33.456f, 1.558f, 46.159f), 2f);
                }
            } else {
                if (sc.name == "BG_IventArea_poster01") {
                    CHARASTOP();
                    BGMplay(0);
                    speak.SetActive(true);
                    speaktext.text = ("Three primary colors of light\n…ってバンドの名前が書いてあるっす\n確か[FFFF00]光の三原色[FFFFFF]って意味のはずっす");
                } else {
                    if (sc.name == "BG_IventArea_poster02") {
                        CHARASTOP();
                        BGMplay(0);
                        speak.SetActive(true);
                        speaktext.text = ("君もステージに上がって\n[FFFF00]スポットライトを浴びてみないか！[FFFFFF]\n…オーディションの告知か何かっすかね？");
                    } else {
                        if (sc.name == "BG_IventArea_poster03") {
                            CHARASTOP();
                            BGMplay(0);
                            speak.SetActive(true);
                            speaktext.text = ("[FFFF00]光を浴びてポーズを決めろ！[FFFFFF]\nシャイニー！君の未来は輝いている！\n芸能プロダクションの宣伝っすね");
                        } else {
                            if (sc.name == "BG_IventArea_poster04") {
                                CHARASTOP();
                                BGMplay(0);
                                speak.SetActive(true);
                                speaktext.text = ("[FFFF00]用事が済んだら電気は消しましょう[FFFFFF]\n節電は明日への扉を開く鍵\nまあエコは大事っすよねー");
                            } else {
                                // The four switch branches below share one pattern: the switch
                                // flag picks ON or OFF, the switch model plays the matching
                                // animation, and the flag and its light are set to the new state
                                // together, so each LightN always matches gameflag[N].
                                if (sc.name == "obj_switch01") {
                                    if (js.gameflag[1]) {
                                        CHARASTOP();
                                        BGMplay(16);
                                        speak.SetActive(true);
                                        // Each switch reads its flag before writing it, so every
                                        // click flips the state once: a switch at true becomes
                                        // false and Light01 goes dark.
                                        sc.animation.CrossFade("switch@OFF", 0.3f);
                                        speaktext.text = ("スイッチＯＦＦにするっす！");
                                        js.gameflag[1] = false;
                                        Light01.SetActive(false);
                                    } else {
                                        CHARASTOP();
                                        BGMplay(16);
                                        speak.SetActive(true);
                                        sc.animation.CrossFade("switch@ON", 0.3f);
                                        speaktext.text = ("えーっとスイッチＯＮっす！");
                                        js.gameflag[1] = true;
                                        Light01.SetActive(true);
                                    }
                                } else {
                                    if (sc.name == "obj_switch02") {
                                        if (js.gameflag[2]) {
                                            CHARASTOP();
                                            BGMplay(16);
                                            speak.SetActive(true);
                                            sc.animation.CrossFade("switch@OFF", 0.3f);
                                            speaktext.text = ("スイッチＯＦＦにするっす！");
                                            js.gameflag[2] = false;
                                            Light02.SetActive(false);
                                        } else {
                                            CHARASTOP();
                                            BGMplay(16);
                                            speak.SetActive(true);
                                            sc.animation.CrossFade("switch@ON", 0.3f);
                                            speaktext.text = ("えーっとスイッチＯＮっす！");
                                            js.gameflag[2] = true;
                                            Light02.SetActive(true);
                                        }
                                    } else {
                                        if (sc.name == "obj_switch03") {
                                            if (js.gameflag[3]) {
                                                CHARASTOP();
                                                BGMplay(16);
                                                speak.SetActive(true);
                                                sc.animation.CrossFade("switch@OFF", 0.3f);
                                                speaktext.text = ("スイッチＯＦＦにするっす！");
                                                js.gameflag[3] = false;
                                                Light03.SetActive(false);
                                            } else {
                                                CHARASTOP();
                                                BGMplay(16);
                                                speak.SetActive(true);
                                                sc.animation.CrossFade("switch@ON", 0.3f);
                                                speaktext.text = ("えーっとスイッチＯＮっす！");
                                                js.gameflag[3] = true;
                                                Light03.SetActive(true);
                                            }
                                        } else {
                                            if (sc.name == "obj_switch04") {
                                                if (js.gameflag[4]) {
                                                    CHARASTOP();
                                                    BGMplay(16);
                                                    speak.SetActive(true);
                                                    sc.animation.CrossFade("switch@OFF", 0.3f);
                                                    speaktext.text = ("スイッチＯＦＦにするっす！");
                                                    js.gameflag[4] = false;
                                                    Light04.SetActive(false);
                                                } else {
                                                    CHARASTOP();
                                                    BGMplay(16);
                                                    speak.SetActive(true);
                                                    sc.animation.CrossFade("switch@ON", 0.3f);
                                                    speaktext.text = ("えーっとスイッチＯＮっす！");
                                                    js.gameflag[4] = true;
                                                    Light04.SetActive(true);
                                                }
                                            } else {
                                                // The two character checks sit only in the else of
                                                // the last switch test, so they are reached only
                                                // when the clicked name matched none of the earlier
                                                // tests.
                                                if (sc.name == "chara_miwa") {
                                                    BGMplay(0);
                                                    chara_val = 1;
                                                    // gameflag[6] only chooses which face sprite, line
                                                    // and sitting animation chara_miwa shows; both
                                                    // branches freeze the controls.
                                                    if (js.gameflag[6]) {
                                                        CHARASTOP();
                                                        charapic.SetActive(true);
                                                        charapic_face.SetActive(true);
                                                        picturesprite_chara.spriteName = "chara_miwa00";
                                                        picturesprite_chara_face.spriteName = "chara_miwa04";
                                                        speak.SetActive(true);
                                                        speaktext.text = ("ふひっ！？\nミナミさん謎を解いたんですか！\n流石です流石ですよぉ～\nそれに引き替え私は役立たずで…ひぃ");
                                                        sc.animation.CrossFade("chara_taromaru@sit3", 0.3f);
                                                    } else {
                                                        CHARASTOP();
                                                        charapic.SetActive(true);
                                                        charapic_face.SetActive(true);
                                                        picturesprite_chara.spriteName = "chara_miwa00";
                                                        picturesprite_chara_face.spriteName = "chara_miwa01";
                                                        speak.SetActive(true);
                                                        speaktext.text = ("ぬふふふふ…ステージですか…\nああいう華々しい場所は私にはちょっと…\nでもミナミさんなら意外とイケるのでは？\nなかなかロックな服装ですし…ひひ…");
                                                        sc.animation.CrossFade("chara_taromaru@sit5", 0.3f);
                                                    }
                                                }
                                                // Both branches swap flame for flame03, show
                                                // chara_homare's picture and start COMEON, so each
                                                // click on this character moves the player up or
                                                // down.
                                                if (sc.name == "chara_homare") {
                                                    BGMplay(0);
                                                    chara_val = 2;
                                                    // gameflag[5] is read here before COMEON flips it
                                                    // one second later, so the line shown matches the
                                                    // direction of the coming move.
                                                    if (js.gameflag[5]) {
                                                        CHARASTOP();
                                                        flame03.SetActive(true);
                                                        flame.SetActive(false);
                                                        charapic.SetActive(true);
                                                        picturesprite_chara.spriteName = "chara_homare00";
                                                        speak.SetActive(true);
                                                        speaktext.text = ("ん？下に降りるのかね…\nでは手伝おうではないか…\n足元に気を付けたまえ");
                                                        StartCoroutine(COMEON());
                                                        sc.animation.CrossFade("chara_homare@speak", 0.3f);
                                                    } else {
                                                        CHARASTOP();
                                                        flame03.SetActive(true);
                                                        flame.SetActive(false);
                                                        charapic.SetActive(true);
                                                        picturesprite_chara.spriteName = "chara_homare00";
                                                        speak.SetActive(true);
                                                        speaktext.text = ("どうしたのかね？\nステージに上るのなら手をかそう\n遠慮はいらないぞ…さぁ！");
                                                        StartCoroutine(COMEON());
                                                        sc.animation.CrossFade("chara_homare@sit2", 0.3f);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Casts a ray from the main camera through the mouse position and returns the object whose
    /// collider it hits within 100 units, or null when nothing is hit.
    /// </summary>
    public virtual GameObject CLICK() {
        Ray ray;
        ray = new Ray();
        RaycastHit hit;
        hit = new RaycastHit();
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (!Physics.Raycast(ray, out hit, 100f)) {
            return null;
        }
        return hit.collider.gameObject;
    }

    /// <summary>
    /// Fades in, waits 1 second, moves the player and flips gameflag[5] while the screen is
    /// covered, then fades back out for 0.5 seconds and restores flame in place of flame03.
    /// </summary>
    public virtual IEnumerator COMEON() {
        ef2 = ((TweenAlpha)fadein.GetComponent(typeof(TweenAlpha)));
        ef2.Play(true);
        fadein.SetActive(true);
        yield return new WaitForSeconds(1f);
        // True means the player is at the raised position with y 0.9; the move lowers them to
        // ground level and hides upcol, while false does the opposite and shows upcol.
        if (js.gameflag[5]) {
            mainchara.transform.position = new Vector3(-26.8f, 0, 25.4f);
            js.gameflag[5] = false;
            upcol.SetActive(false);
        } else {
            mainchara.transform.position = new Vector3(-27.8f, 0.9f, 26.3f);
            js.gameflag[5] = true;
            upcol.SetActive(true);
        }
        // Passing false plays the same alpha tween in reverse, and fadein is hidden only after
        // this half-second reverse has had time to run.
        ef2.Play(false);
        yield return new WaitForSeconds(0.5f);
        fadein.SetActive(false);
        flame03.SetActive(false);
        flame.SetActive(true);
    }

    /// <summary>
    /// Freezes player input: it disables the controller component on UIcamera2, clears its flg,
    /// destroys its two spawned objects, shows the click blocker and hides the item and icon bars.
    /// SpeakFalse is the counterpart that undoes all of this.
    /// </summary>
    public virtual void CHARASTOP() {
        ((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).enabled = false;
        ((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).flg = false;
        // The controller's spawned objects are destroyed here, not merely hidden, so anything
        // drawn by them is gone once a dialog opens.
        Destroy(((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).insObj);
        Destroy(((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).insObj2);
        clickstop.SetActive(true);
        itemselect.SetActive(false);
        iconset.SetActive(false);
        mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
    }

    /// <summary>
    /// Unity runs this handler as a coroutine, and it reacts only when the entering object is named
    /// chara_minami. After 0.6 seconds of fade it shows stageclear, and after another 1.4 seconds,
    /// 2 seconds in all, it saves the flag and changes scene.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other) {
        if (other.gameObject.name == "chara_minami") {
            ef2 = ((TweenAlpha)fadein.GetComponent(typeof(TweenAlpha)));
            ef2.Play(true);
            fadein.SetActive(true);
            CHARASTOP();
            yield return new WaitForSeconds(0.6f);
            stageclear.SetActive(true);
            BGMplay(6);
            yield return new WaitForSeconds(1.4f);
            // The save flag is written just before the scene load, so it is set by the time
            // Stage_select loads.
            StageSaveFlag.stage04minami = 1;
            Application.LoadLevel("Stage_select");
        }
    }

    /// <summary>
    /// Closes any dialog, picture or help memo and gives control back: it clears the text, hides
    /// the click blocker, re-enables the controller, and shows the item and icon bars again.
    /// </summary>
    public virtual void SpeakFalse() {
        speaktext.text = string.Empty;
        clickstop.SetActive(false);
        ((puniCon_minami)UIcamera2.GetComponent(typeof(puniCon_minami))).enabled = true;
        charapic.SetActive(false);
        charapic_face.SetActive(false);
        itempic.SetActive(false);
        memopic.SetActive(false);
        speak.SetActive(false);
        itemselect.SetActive(true);
        iconset.SetActive(true);
        mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
        // chara_val is not reset here, so a later close with no new character click resets the
        // same character's pose again.
        if (chara_val == 1) {
            chara_miwa.animation.CrossFade("chara_taromaru@sit", 0.3f);
        }
        // The chara_homare pose follows gameflag[5] as it stands now, so it depends on whether
        // COMEON has already flipped the flag.
        if (chara_val == 2) {
            if (js.gameflag[5]) {
                chara_homare.animation.CrossFade("chara_homare@idel", 0.3f);
            } else {
                chara_homare.animation.CrossFade("chara_homare@sit1", 0.3f);
            }
        }
    }

    /// <summary>
    /// Does nothing unless equipitem[0] is set; otherwise it freezes the controls, plays the action
    /// animation and pulses action_col[0] for 0.1 seconds, then returns to idle and calls
    /// SpeakFalse, about 1.3 seconds in all.
    /// </summary>
    public virtual IEnumerator ACTION() {
        if (js.equipitem[0]) {
            CHARASTOP();
            yield return new WaitForSeconds(0.1f);
            mainchara.animation.CrossFade("chara_miwa@action01", 0.3f);
            yield return new WaitForSeconds(0.5f);
            action_col[0].SetActive(true);
            // Waking the rigidbody right after enabling the collider makes the physics engine test
            // it during its short 0.1-second window.
            action_col[0].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
            action_col[0].SetActive(false);
            yield return new WaitForSeconds(0.3f);
            mainchara.animation.CrossFade("chara_minami@idel", 0.3f);
            yield return new WaitForSeconds(0.3f);
            SpeakFalse();
        }
    }

    /// <summary>
    /// Flips the saved sound setting between 0 and 1 and applies it to BGMONOFF, BGMBASE and the
    /// icon. Any saved value other than 0 is treated as on and turned off.
    /// </summary>
    public virtual void SoundONOFF() {
        if (StageSaveFlag.soundONOFF == 0) {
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
    /// Opens the give-up prompt with the controls frozen; either GiveupOK or GiveupNG closes it.
    /// </summary>
    public virtual void GiveupSel() {
        BGMplay(0);
        giveup.SetActive(true);
        CHARASTOP();
    }

    /// <summary>
    /// Leaves the stage without saving any progress flag.
    /// </summary>
    public virtual void GiveupOK() {
        BGMplay(0);
        Application.LoadLevel("Stage_select");
    }

    /// <summary>
    /// Hides the prompt and restores control through SpeakFalse.
    /// </summary>
    public virtual void GiveupNG() {
        BGMplay(7);
        giveup.SetActive(false);
        SpeakFalse();
    }

    /// <summary>
    /// CamaraIn and CamaraOut set the shared camera mode to 0 or 1 and swap the two zoom icon
    /// pairs, so the visible icon always switches to the other mode.
    /// </summary>
    public virtual void CamaraIn() {
        BGMplay(11);
        ZOOMINicon.SetActive(false);
        ZOOMINicon2.SetActive(true);
        ZOOMOUTicon.SetActive(true);
        ZOOMOUTicon2.SetActive(false);
        CharaMainCamera.cameraPoint = 0;
    }

    public virtual void CamaraOut() {
        BGMplay(10);
        ZOOMINicon.SetActive(true);
        ZOOMINicon2.SetActive(false);
        ZOOMOUTicon.SetActive(false);
        ZOOMOUTicon2.SetActive(true);
        CharaMainCamera.cameraPoint = 1;
    }

    /// <summary>
    /// Shows the help memo with its picture and the stage text, with the controls frozen until Back
    /// is called.
    /// </summary>
    public virtual void HELP() {
        memopic.SetActive(true);
        picturesprite_memo.spriteName = "tutorial_04";
        helptext.text = ("[FFFF00]-ステージ03・ミナミ-\n[FFFFFF]「お立ち台タイムっす」\n[FFFF00]-クリア条件-\n[FFFFFF]「謎を解き先に進もう」");
        help.SetActive(true);
        CHARASTOP();
        BGMplay(0);
    }

    /// <summary>
    /// Closes help and restores control, in the same way GiveupNG does.
    /// </summary>
    public virtual void Back() {
        help.SetActive(false);
        SpeakFalse();
        BGMplay(7);
    }

    /// <summary>
    /// Opens a share page in the system browser, with the message text URL-escaped.
    /// </summary>
    public virtual void TWT() => Application.OpenURL("http://twitter.com/share?url=http://game-site.example/regebu_app.htm&text=" + WWW.EscapeURL("現在Ｍ３面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));

    /// <summary>
    /// Replaces the clip on audioSource and restarts it, so a new cue cuts off the one still
    /// playing.
    /// </summary>
    public virtual void BGMplay(int BGMno) {
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }

    /// <summary>
    /// Same as BGMplay but on audioSource2 with the BGM2 clips.
    /// </summary>
    public virtual void BGM2play(int BGMno) {
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }

    /// <summary>
    /// Resets both counters to zero.
    /// </summary>
    public virtual void Main() {
        val = 0;
        chara_val = 0;
    }
}
