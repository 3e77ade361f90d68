/*
 * Runs one stage of a two-leader puzzle. Each frame, Update caches the active leader's position
 * and re-checks the two team goals against the gameflag array of the Game_item_twin found on aa.
 * It also sends mouse clicks on scene objects to notice, chest and recruiting branches.
 * change_val, flipped by CHANGE, picks which leader's controller, overlays, item slots and flags
 * those branches use. An interaction freezes the leader through CHARASTOP, and SpeakFalse undoes
 * it, using chara_val to return the last speaker to idle. The stage ends through the elevator
 * dialog in speaknext or through OnTriggerEnter: both fade out, set stage09 in StageSaveFlag and
 * load the stage select scene.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Scene_Stage08 : MonoBehaviour
{
    /// <summary>
    /// Clips that BGMplay assigns to audioSource by index. Each call passes a fixed number, and
    /// that number must be a valid index into this array or the lookup throws.
    /// </summary>
    public AudioClip[] BGM = new AudioClip[6];
    public AudioSource audioSource;
    
    /// <summary>
    /// Clips that BGM2play assigns to audioSource2. Start also plays or mutes audioSource2 from the
    /// saved sound setting.
    /// </summary>
    public AudioClip[] BGM2 = new AudioClip[3];
    public AudioSource audioSource2;
    
    /// <summary>
    /// Start toggles BGMBOX, while SoundONOFF toggles BGMBASE and BGMONOFF. BGMicon_onoff shows the
    /// current state in both places.
    /// </summary>
    public GameObject BGMBOX;
    public UISprite BGMicon_onoff;
    public AudioSource BGMONOFF;
    public GameObject BGMBASE;
    
    public UILabel helptext;
    public UILabel speaktext;
    public GameObject speak;
    public GameObject flame;
    public GameObject flame02;
    
    public GameObject UIcamera;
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
    
    /// <summary>
    /// Code of the last character clicked, from 1 to 8 in the order of the Update branches.
    /// SpeakFalse uses it to cross-fade that character back to idle, and 0 matches none of its
    /// checks.
    /// </summary>
    public int chara_val;
    
    /// <summary>
    /// Step counter for speaknext. Update sets it to 0 right before starting the coroutine, so that
    /// first run shows step 1.
    /// </summary>
    public int val;
    
    /// <summary>
    /// Per-character team markers. Slot i belongs to the same character as red flag gameflag[i] and
    /// blue flag gameflag[i+8]. A recruit turns on the new team's marker and turns off the other
    /// team's marker.
    /// </summary>
    public GameObject[] red_icon = new GameObject[8];
    public GameObject[] bule_icon = new GameObject[8];
    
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
    /// Written by CHANGE and reset by Main. Update, CHARASTOP, SpeakFalse and ACTION read it to
    /// choose a side.
    /// </summary>
    public int change_val;
    
    /// <summary>
    /// Update rebuilds the active state of these from gameflag on every frame, so any value set
    /// elsewhere only lasts one frame.
    /// </summary>
    public GameObject OKbox01;
    public GameObject OKbox02;
    
    public GameObject goal01;
    public GameObject goal02;
    
    public GameObject stageclear;
    public GameObject anotheropen;
    public GameObject giveup;
    
    public GameObject iconset;
    
    public GameObject ZOOMINicon;
    public GameObject ZOOMOUTicon;
    
    public GameObject ZOOMINicon2;
    public GameObject ZOOMOUTicon2;
    
    /// <summary>
    /// action_col holds collider objects that ACTION switches on for a short pulse. action_efe
    /// holds effect prefabs. action_ins keeps the most recent instance spawned for each slot and is
    /// overwritten on the next use.
    /// </summary>
    public GameObject[] action_col = new GameObject[6];
    public GameObject[] action_efe = new GameObject[6];
    public GameObject[] action_ins = new GameObject[6];
    public GameObject efeectcol;
    public GameObject efeectcol2;
    /// <summary>
    /// Update copies these from efeectcol and efeectcol2 for the active side only. ACTION spawns
    /// effects at the cached X and Z with a fixed height per action.
    /// </summary>
    public Vector3 maincharaPT;
    public float maincharaX;
    public float maincharaZ;
    public Vector3 mainchara2PT;
    public float mainchara2X;
    public float mainchara2Z;
    
    public GameObject fadein;
    public TweenAlpha ef2;
    
    public GameObject aa;
    /// <summary>
    /// Fetched from aa in Start. Update and ACTION read the item, equipitem and gameflag arrays
    /// through it, and Unity runs Start before the first Update.
    /// </summary>
    public Game_item_twin js;
    public GameObject sc;
    
    public virtual void Start ()
    {
        // Starts the stage with the same cameraPoint value that CamaraIn sets, so the zoom icons
        // and the camera value begin in agreement.
        CharaMainCamera.cameraPoint = 0;
        js = ((Game_item_twin)aa.GetComponent(typeof(Game_item_twin)));
        // A soundONOFF of 0 plays audioSource2 and 1 mutes it. Any other value leaves the source,
        // the BGMBOX object and the icon as they were.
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
        // Freezes the leader so the opening message can be read first. Control comes back only
        // when SpeakFalse runs.
        CHARASTOP();
        BGMplay(0);
        // Grants item slots 0, 1, 2, 6, 7 and 8 at the start. The two chests add slots 9 and 3
        // later.
        js.item[0] = true;
        js.item[1] = true;
        js.item[2] = true;
        js.item[6] = true;
        js.item[7] = true;
        js.item[8] = true;
        speak.SetActive(true);
        speaktext.text = "\n[FFFF00]　ステージ08　クリア条件\n　「指示どうりの条件を達成しよう」";
    }
    
    public virtual void Update ()
    {
        // change_val picks the active leader: 0 is the miko side and 1 is the belbevik side. Every
        // branch on it in this class uses that meaning.
        if (change_val == 0) {
            // Only the active side's cache is refreshed. The inactive side keeps the position it
            // had when it was last active.
            maincharaPT = efeectcol.transform.position;
            maincharaX = maincharaPT.x;
            maincharaZ = maincharaPT.z;
            UIcamera2_miko.SetActive(true);
        } else {
            mainchara2PT = efeectcol2.transform.position;
            mainchara2X = mainchara2PT.x;
            mainchara2Z = mainchara2PT.z;
            UIcamera2_belbevik.SetActive(true);
        }
        // Red goal: runaru, bucyo and kasumi must be on red (flags 1, 4, 5), and dornemex, takuto
        // and lcium must not be (flags 0, 2, 3). For example, flags 1, 4 and 5 true with 3 also
        // true still hides goal01, because lcium is on the wrong team.
        if (js.gameflag[1] == true && js.gameflag[4] == true && js.gameflag[5] == true) {
            if (js.gameflag[2] == true || js.gameflag[3] == true || js.gameflag[0] == true) {
                goal01.SetActive(false);
                OKbox01.SetActive(false);
            } else {
                // This branch only shows goal01 and leaves OKbox01 in whatever state it already
                // has.
                goal01.SetActive(true);
            }
        } else {
            goal01.SetActive(false);
            OKbox01.SetActive(false);
        }
        // Blue goal mirrors the red one with an offset of 8. Dornemex, takuto and lcium (flags 8,
        // 10, 11) must be on blue, and runaru, bucyo and kasumi (flags 9, 12, 13) must not be.
        if (js.gameflag[8] == true && js.gameflag[10] == true && js.gameflag[11] == true) {
            if (js.gameflag[9] == true || js.gameflag[12] == true || js.gameflag[13] == true) {
                goal02.SetActive(false);
                OKbox02.SetActive(false);
            } else {
                goal02.SetActive(true);
            }
        } else {
            goal02.SetActive(false);
            OKbox02.SetActive(false);
        }
        // Starts the elevator dialog once flags 7, 14 and 15 are all true. It freezes the leader,
        // swaps the dialog frame and restarts the speaknext step counter.
        if (js.gameflag[7] == true && js.gameflag[14] == true && js.gameflag[15] == true) {
            CHARASTOP();
            speak.SetActive(true);
            flame02.SetActive(true);
            flame.SetActive(false);
            val = 0;
            StartCoroutine_Auto(speaknext());
            // Clearing flag 7 stops this block from starting the coroutine again on the next frame
            // while 14 and 15 stay true.
            js.gameflag[7] = false;
        }
        if (Input.GetMouseButtonDown(0)) {
            // CLICK returns null when the ray hits nothing, and then the rest of the click
            // handling is skipped for this frame.
            sc = CLICK();
            if (sc == null) {
                return;
            }
            // The top of Update sets this object active again at the start of every frame, so this
            // hide lasts only until the next frame.
            if (sc.name == "Sel_col") {
                if (change_val == 0) {
                    UIcamera2_miko.SetActive(false);
                } else {
                    UIcamera2_belbevik.SetActive(false);
                }
            }
            // The notice objects share one pattern: freeze the leader, play clip 0 and show a
            // fixed text. None of them changes any flag.
            if (sc.name == "obj_book") {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "[FFFD77]リーダーはそのままにチームを再び\n４人と４人の２つに分けていただきます\n条件通りのメンバーを構成したら\nエレベーター内に入ってください";
            } else if (sc.name == "obj_paper1") {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "[FFFD77]　このステージで手に入れた\n　新衣装で話しかけることで相手を\n　自分のチームに加えることができます";
            } else if (sc.name == "obj_paper2") {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "[FFFD77]　同学年の男子は元いたチームから\n　互いに入れ替わることになる";
            } else if (sc.name == "obj_paper3") {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "[FFFD77]　赤チーム：女子３と男子１\n　青チーム：女子２と男子２";
            } else if (sc.name == "obj_paper4") {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "[FFFD77]　ようやく再開できた姉妹…\n　しかし今一度彼女らは別れることになる";
            } else if (sc.name == "obj_paper5") {
                CHARASTOP();
                BGMplay(0);
                speak.SetActive(true);
                speaktext.text = "[FFFD77]　赤チーム：" + "\n　　　１年生×１ ２年生×２ ３年生×１" + "\n　青チーム：" + "\n　　　１年生×２ ２年生×１ ６年生×１";
            } else if (sc.name == "obj_box1") {
                // Once item[9] is set, every later click shows the empty message. Until then, only
                // the belbevik side (change_val 1) can open this chest, and the miko side gets a
                // refusal line.
                if (js.item[9] == true) {
                    CHARASTOP();
                    BGMplay(0);
                    speak.SetActive(true);
                    speaktext.text = "\n　からっぽ！";
                } else {
                    if (change_val == 0) {
                        CHARASTOP();
                        BGMplay(0);
                        speak.SetActive(true);
                        speaktext.text = "　あれ？開けられない…？\n　この色は私の色じゃないのかしら…？";
                    } else {
                        CHARASTOP();
                        itempic.SetActive(true);
                        picturesprite_item.spriteName = "Get_icon14";
                        speak.SetActive(true);
                        BGMplay(2);
                        speaktext.text = "　\n[FFFF00]　女性服（男用）を手に入れた！\n[FFFFFF]　え…これミコちゃんの方じゃなくて？";
                        js.item[9] = true;
                        // Blends into the open animation over 0.3 s. item[9] then keeps later
                        // clicks on the empty branch.
                        sc.animation.CrossFade("box@open", 0.3f);
                    }
                }
            } else if (sc.name == "obj_box2") {
                // Mirror of obj_box1 with the sides swapped. Only the miko side (change_val 0)
                // opens it, and doing so grants item[3].
                if (js.item[3] == true) {
                    CHARASTOP();
                    BGMplay(0);
                    speak.SetActive(true);
                    speaktext.text = "\n　からっぽ！";
                } else {
                    if (change_val == 1) {
                        CHARASTOP();
                        BGMplay(0);
                        speak.SetActive(true);
                        speaktext.text = "　あれ？開けられない…？\n　この色は僕の色じゃないってことかな？";
                    } else {
                        CHARASTOP();
                        itempic.SetActive(true);
                        picturesprite_item.spriteName = "Get_icon04";
                        speak.SetActive(true);
                        BGMplay(2);
                        speaktext.text = "　\n[FFFF00]　　着ぐるみを手に入れた！\n[FFFFFF]　う…またイロモノな衣装が来たわね";
                        js.item[3] = true;
                        sc.animation.CrossFade("box@open", 0.3f);
                    }
                }
            } else if (sc.name == "chara_dornemex") {
                // Each character branch follows the same recruiting rule. The miko side recruits
                // while wearing equipitem[4], which sets red flag i and clears blue flag i+8. The
                // belbevik side recruits while wearing equipitem[11], which does the reverse.
                // Without that costume the talk changes no state. Dornemex uses i = 0, so
                // recruiting by miko sets gameflag[0], which blocks goal01, while recruiting by
                // belbevik sets gameflag[8], which goal02 needs.
                BGMplay(0);
                chara_val = 1;
                CHARASTOP();
                speak.SetActive(true);
                charapic.SetActive(true);
                picturesprite_chara.spriteName = "chara_dornemex00";
                if (change_val == 0) {
                    if (js.equipitem[4] == true) {
                        speaktext.text = "おっ…なんだミコ？\nまた私と一緒のチームか？\nいいぜ！行こうぜ！";
                        sc.animation.CrossFade("chara_neo@speak", 0.3f);
                        red_icon[0].SetActive(true);
                        bule_icon[0].SetActive(false);
                        js.gameflag[0] = true;
                        js.gameflag[8] = false;
                    } else {
                        charapic_face.SetActive(true);
                        picturesprite_chara_face.spriteName = "chara_dornemex01";
                        speaktext.text = "タロマルのヤツお前を探してたらしいな\nまったく！羨ましいやつだぜーお前は\n…そういえばミナミのヤツは\nまだ見つからないみたいだな";
                        sc.animation.CrossFade("chara_neo@speak", 0.3f);
                    }
                } else {
                    // A change_val other than 0 or 1 leaves only the portrait and the frozen
                    // leader, with no text or flag change.
                    if (change_val == 1) {
                        if (js.equipitem[11] == true) {
                            charapic_face.SetActive(true);
                            picturesprite_chara_face.spriteName = "chara_dornemex01";
                            speaktext.text = "んー？タロマル\n私についてきてほしいのか？\nしょうがねぇなぁ…面倒見てやるよ";
                            sc.animation.CrossFade("chara_neo@speak", 0.3f);
                            red_icon[0].SetActive(false);
                            bule_icon[0].SetActive(true);
                            js.gameflag[0] = false;
                            js.gameflag[8] = true;
                        } else {
                            charapic_face.SetActive(true);
                            picturesprite_chara_face.spriteName = "chara_dornemex01";
                            speaktext.text = "おおー！タロマルじゃんか！\nやっぱお前も巻き込まれてたんだな\nいやーなんか安心するぜ！";
                            sc.animation.CrossFade("chara_neo@speak", 0.3f);
                        }
                    }
                }
            } else if (sc.name == "chara_runaru") {
                // Runaru uses slot 1. Red flag 1 counts toward goal01, and blue flag 9 blocks
                // goal02.
                BGMplay(0);
                chara_val = 2;
                CHARASTOP();
                speak.SetActive(true);
                picturesprite_chara.spriteName = "chara_runaru00";
                charapic.SetActive(true);
                if (change_val == 0) {
                    if (js.equipitem[4] == true) {
                        charapic_face.SetActive(true);
                        picturesprite_chara_face.spriteName = "chara_runaru01";
                        speaktext.text = "ミコちゃん私を連れて行くんだね\nたぶんまだまだコスはあるはず…\nいやぁ…楽しみだなぁ…";
                        sc.animation.CrossFade("chara_runaru@speak", 0.3f);
                        red_icon[1].SetActive(true);
                        bule_icon[1].SetActive(false);
                        js.gameflag[1] = true;
                        js.gameflag[9] = false;
                    } else {
                        speaktext.text = "待ち合わせをしていた\n妹と合流できたんだ\n本当によかったよ…世間知らずだから\n海外にいたから皆と面識ないしね";
                        sc.animation.CrossFade("chara_runaru@speak", 0.3f);
                    }
                } else {
                    if (change_val == 1) {
                        if (js.equipitem[11] == true) {
                            charapic_face.SetActive(true);
                            picturesprite_chara_face.spriteName = "chara_runaru01";
                            speaktext.text = "タロウマル君…私と一緒に行く？\n勿論いいとも！\nふふ…その姿もとても魅力的だよ";
                            sc.animation.CrossFade("chara_runaru@speak", 0.3f);
                            red_icon[1].SetActive(false);
                            bule_icon[1].SetActive(true);
                            js.gameflag[1] = false;
                            js.gameflag[9] = true;
                        } else {
                            charapic_face.SetActive(true);
                            picturesprite_chara_face.spriteName = "chara_runaru01";
                            speaktext.text = "タロウマル君…\n妹を連れてきてくれてありがとう\nやっぱり君はいい子だね";
                            sc.animation.CrossFade("chara_runaru@speak", 0.3f);
                        }
                    }
                }
            } else if (sc.name == "chara_takuto") {
                // Takuto uses slot 2. Red flag 2 blocks goal01, and blue flag 10 counts toward
                // goal02.
                BGMplay(0);
                chara_val = 3;
                CHARASTOP();
                speak.SetActive(true);
                picturesprite_chara.spriteName = "chara_takuto00";
                charapic.SetActive(true);
                if (change_val == 0) {
                    if (js.equipitem[4] == true) {
                        charapic_face.SetActive(true);
                        picturesprite_chara_face.spriteName = "chara_takuto01";
                        speaktext.text = "俺はお前についていけばいいのか？\nまたお前の世話になる形になるのか…";
                        sc.animation.CrossFade("chara_takuto@speak", 0.3f);
                        red_icon[2].SetActive(true);
                        bule_icon[2].SetActive(false);
                        js.gameflag[2] = true;
                        js.gameflag[10] = false;
                    } else {
                        charapic_face.SetActive(true);
                        picturesprite_chara_face.spriteName = "chara_takuto01";
                        speaktext.text = "ほう…やるじゃないか\nなんだかんだで前進してるということか？";
                        sc.animation.CrossFade("chara_takuto@speak", 0.3f);
                    }
                } else {
                    if (change_val == 1) {
                        if (js.equipitem[11] == true) {
                            charapic_face.SetActive(true);
                            picturesprite_chara_face.spriteName = "chara_takuto05";
                            speaktext.text = "タロウマルか…\n今度はお前の世話になればいいのか？\n年下にばかり働かせてなんだか悪いな…\nにしても…なんて恰好だ…";
                            sc.animation.CrossFade("chara_takuto@speak", 0.3f);
                            red_icon[2].SetActive(false);
                            bule_icon[2].SetActive(true);
                            js.gameflag[2] = false;
                            js.gameflag[10] = true;
                        } else {
                            charapic_face.SetActive(true);
                            picturesprite_chara_face.spriteName = "chara_takuto05";
                            speaktext.text = "タロウマルじゃないか…\nお前も巻き込まれてたのか\nお前巻き込まれ体質だな…";
                            sc.animation.CrossFade("chara_takuto@speak", 0.3f);
                        }
                    }
                }
            } else if (sc.name == "chara_lcium") {
                // Lcium uses slot 3. Red flag 3 blocks goal01, and blue flag 11 counts toward
                // goal02.
                BGMplay(0);
                chara_val = 4;
                CHARASTOP();
                charapic.SetActive(true);
                picturesprite_chara.spriteName = "chara_lcium00";
                speak.SetActive(true);
                if (change_val == 0) {
                    if (js.equipitem[4] == true) {
                        charapic_face.SetActive(true);
                        picturesprite_chara_face.spriteName = "chara_lcium03";
                        speaktext.text = "お姉さんについていけばいいんですの？\nこっちはこっちでなんだか心配ですわね～\nま…テーマパークのネズミさんみたいで\n可愛いからＯＫですわよ";
                        sc.animation.CrossFade("chara_lcium@speak", 0.3f);
                        red_icon[3].SetActive(true);
                        bule_icon[3].SetActive(false);
                        js.gameflag[3] = true;
                        js.gameflag[11] = false;
                    } else {
                        charapic_face.SetActive(true);
                        picturesprite_chara_face.spriteName = "chara_lcium01";
                        speaktext.text = "お姉さまがお世話になったみたいですわね\nふふふ…私からお礼をいいますわ！";
                        sc.animation.CrossFade("chara_lcium@speak", 0.3f);
                    }
                } else {
                    if (change_val == 1) {
                        if (js.equipitem[11] == true) {
                            speaktext.text = "お兄さん…ですわよね？\nそういう趣味ですの？\nえ…私が必要？仕方ないですわね\nついていってあげますわ";
                            sc.animation.CrossFade("chara_lcium@speak", 0.3f);
                            red_icon[3].SetActive(false);
                            bule_icon[3].SetActive(true);
                            js.gameflag[3] = false;
                            js.gameflag[11] = true;
                        } else {
                            speaktext.text = "お兄さんお見事ですわよ\nおかげさまでお姉さまに会えましたわ\nそうですわよ…私のお姉さまは\nあなたの先輩ということになりますわね";
                            sc.animation.CrossFade("chara_lcium@speak", 0.3f);
                        }
                    }
                }
            } else if (sc.name == "chara_bucyo") {
                // Bucyo uses slot 4. Red flag 4 counts toward goal01, and blue flag 12 blocks
                // goal02.
                BGMplay(0);
                chara_val = 5;
                CHARASTOP();
                charapic.SetActive(true);
                picturesprite_chara.spriteName = "chara_bucyo00";
                speak.SetActive(true);
                if (change_val == 0) {
                    if (js.equipitem[4] == true) {
                        charapic_face.SetActive(true);
                        picturesprite_chara_face.spriteName = "chara_bucyo01";
                        speaktext.text = "かわいい恰好しとるなー\nミコちゃんについてけばええんか？\n悪いけど今回もよろしくたのむわ";
                        sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
                        red_icon[4].SetActive(true);
                        bule_icon[4].SetActive(false);
                        js.gameflag[4] = true;
                        js.gameflag[12] = false;
                    } else {
                        charapic_face.SetActive(true);
                        picturesprite_chara_face.spriteName = "chara_bucyo05";
                        speaktext.text = "おお！ミコちゃんやんか！\nやっぱりここにおったんやな…\n悲しいかな部員みんないつも通りに\n異変の被害者みたいやなー";
                        sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
                    }
                } else {
                    if (change_val == 1) {
                        if (js.equipitem[11] == true) {
                            speaktext.text = "タロウマル君…君はそういうの似合うなー\nん？そっちついてけばええんか？\n分かったでー";
                            sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
                            red_icon[4].SetActive(false);
                            bule_icon[4].SetActive(true);
                            js.gameflag[4] = false;
                            js.gameflag[12] = true;
                        } else {
                            charapic_face.SetActive(true);
                            picturesprite_chara_face.spriteName = "chara_bucyo01";
                            speaktext.text = "タロウマル君の読み通りで\nやっぱりミコちゃんがおったな\nとりあえず第一目的は達成ってとこやな";
                            sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
                        }
                    }
                }
            } else if (sc.name == "chara_kasumi") {
                // Kasumi uses slot 5. Red flag 5 counts toward goal01, and blue flag 13 blocks
                // goal02.
                BGMplay(0);
                chara_val = 6;
                CHARASTOP();
                charapic.SetActive(true);
                picturesprite_chara.spriteName = "chara_kasumi00";
                speak.SetActive(true);
                if (change_val == 0) {
                    if (js.equipitem[4] == true) {
                        speaktext.text = "あらあら…あなたについていくの？\nうーん…まぁいいわよ？\n面白いものが見られればいいけど";
                        sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
                        red_icon[5].SetActive(true);
                        bule_icon[5].SetActive(false);
                        js.gameflag[5] = true;
                        js.gameflag[13] = false;
                    } else {
                        charapic_face.SetActive(true);
                        picturesprite_chara_face.spriteName = "chara_kasumi01";
                        speaktext.text = "へぇ…あの子タクト君よね…\nあの子も可愛いわよね～\nうふふ…あなたは誰がタイプかしら？";
                        sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
                    }
                } else {
                    if (change_val == 1) {
                        if (js.equipitem[11] == true) {
                            charapic_face.SetActive(true);
                            picturesprite_chara_face.spriteName = "chara_kasumi01";
                            speaktext.text = "うふふ…タロウマル君…\n私が欲しいの？甘えん坊さんねぇ\nいいわよ？ついて行ってあげるわ";
                            sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
                            red_icon[5].SetActive(false);
                            bule_icon[5].SetActive(true);
                            js.gameflag[5] = false;
                            js.gameflag[13] = true;
                        } else {
                            charapic_face.SetActive(true);
                            picturesprite_chara_face.spriteName = "chara_kasumi01";
                            speaktext.text = "タロウマル君お疲れさま\n人数が多くなると安心感も増すわよね\n私は…まあ可愛い男の子がいれば…ね";
                            sc.animation.CrossFade("chara_kasumi@speak", 0.3f);
                        }
                    }
                }
            } else if (change_val == 1 && sc.name == "chara_miko") {
                BGMplay(0);
                chara_val = 7;
                CHARASTOP();
                speak.SetActive(true);
                charapic.SetActive(true);
                picturesprite_chara.spriteName = "chara_miko00";
                if (js.equipitem[11] == true) {
                    charapic_face.SetActive(true);
                    picturesprite_chara_face.spriteName = "chara_miko05";
                    speaktext.text = "何て恰好してんのよ！！\nあのねぇ…私はついていけないわよ\nま…アンタと一緒なら\n心強いかもだろうけど…";
                    sc.animation.CrossFade("chara_miko@speak", 0.3f);
                } else {
                    charapic_face.SetActive(true);
                    picturesprite_chara_face.spriteName = "chara_miko01";
                    speaktext.text = "でもまあこういう時はいつも\nアンタが傍にいたから顔見ると安心するわ\n…変な意味はないわよ！";
                    sc.animation.CrossFade("chara_miko@speak", 0.3f);
                }
            } else if (change_val == 0 && sc.name == "chara_belbevik") {
                BGMplay(0);
                chara_val = 8;
                CHARASTOP();
                speak.SetActive(true);
                charapic.SetActive(true);
                picturesprite_chara.spriteName = "chara_taromaru00";
                if (js.equipitem[4] == true) {
                    charapic_face.SetActive(true);
                    picturesprite_chara_face.spriteName = "chara_taromaru03";
                    speaktext.text = "そりゃ僕もミコちゃんに\nついていきたいんだけど…\nチームは２つ必要みたいだよ？\nまた後で会おうね";
                    sc.animation.CrossFade("chara_taromaru@speak", 0.3f);
                } else {
                    charapic_face.SetActive(true);
                    picturesprite_chara_face.spriteName = "chara_taromaru01";
                    speaktext.text = "ミコちゃん…無事でよかったよ…\n今回も一緒に元の世界に帰ろうね！\n僕にできることならなんでもするから";
                    sc.animation.CrossFade("chara_taromaru@speak", 0.3f);
                }
            }
        }
    }
    
    /// <summary>
    /// Casts a ray from the main camera through the mouse position. It returns the first collider's
    /// object within 100 units, or null when nothing is hit, which Update treats as an empty click.
    /// </summary>
    public virtual GameObject CLICK ()
    {
        Ray ray = default(Ray);
        RaycastHit hit = default(RaycastHit);
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out hit, 100)) {
            return hit.collider.gameObject;
        }
        return null;
    }
    
    /// <summary>
    /// Freezes the active leader for a dialog or action. It hides the icon bar, turns off the
    /// side's PuniCon controller and clears its flg, removes the objects held in insObj and
    /// insObj2, shows the click-block overlay, hides item selection and idles the leader.
    /// SpeakFalse turns these back on.
    /// </summary>
    public virtual void CHARASTOP ()
    {
        iconset.SetActive(false);
        if (change_val == 0) {
            ((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).enabled = false;
            ((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).flg = false;
            // Removes what the controller holds in insObj and insObj2, so nothing from it stays in
            // the scene while input is frozen.
            Destroy(((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).insObj);
            Destroy(((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).insObj2);
            // The click-block overlay stays up until SpeakFalse hides it for the same side.
            clickstop_miko.SetActive(true);
            itemselect_miko.SetActive(false);
            chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
        } else {
            ((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).enabled = false;
            ((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).flg = false;
            Destroy(((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj);
            Destroy(((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj2);
            clickstop_belbevik.SetActive(true);
            itemselect_belbevik.SetActive(false);
            chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
        }
    }
    
    /// <summary>
    /// Returns IEnumerator, so Unity runs it as a coroutine. Only a collider whose object is named
    /// chara_miko ends the stage, and anything else entering the trigger does nothing.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "chara_miko") {
            ef2 = ((TweenAlpha)fadein.GetComponent(typeof(TweenAlpha)));
            ef2.Play(true);
            fadein.SetActive(true);
            CHARASTOP();
            // The fade plays for 0.6 s, then the clear banner and clip 6 play for 1.4 s, so the
            // scene changes 2.0 s after entry. stage09 is written just before the load.
            yield return new WaitForSeconds(0.6F);
            stageclear.SetActive(true);
            BGMplay(6);
            yield return new WaitForSeconds(1.4F);
            StageSaveFlag.stage09 = 1;
            Application.LoadLevel("Stage_select");
        }
    }
    
    /// <summary>
    /// Each run advances one dialog step, chosen by val after the increment. Steps 1 to 3 only
    /// change text and portrait, and step 4 ends the stage the same way OnTriggerEnter does.
    /// </summary>
    public virtual IEnumerator speaknext()
    {
        // Increments before the checks, so a run after Update resets val to 0 shows step 1. A run
        // with val past 4 matches no step and only moves the counter.
        val++;
        print(val + 1);
        if (val == 1) {
            BGMplay(25);
            speaktext.text = "\n[FFFD77]正しいチームメンバーが選択されました\n　　エレベーターが起動します……";
        }
        if (val == 2) {
            BGMplay(0);
            charapic.SetActive(true);
            picturesprite_chara.spriteName = "chara_taromaru00";
            speaktext.text = "あ…エレベータが起動するみたい…\nミコちゃんの方も大丈夫ー！？";
        }
        if (val == 3) {
            BGMplay(0);
            picturesprite_chara.spriteName = "chara_miko00";
            speaktext.text = "大丈夫よ…じゃまた後でー！\n頑張りなさいよねー！！";
        }
        // Closes the dialog and portraits before fading, so the clear banner appears over the
        // scene alone. It then waits 0.6 s plus 1.4 s before the level loads.
        if (val == 4) {
            BGMplay(0);
            speak.SetActive(false);
            charapic.SetActive(false);
            charapic_face.SetActive(false);
            ef2 = ((TweenAlpha)fadein.GetComponent(typeof(TweenAlpha)));
            ef2.Play(true);
            fadein.SetActive(true);
            yield return new WaitForSeconds(0.6F);
            stageclear.SetActive(true);
            BGMplay(6);
            yield return new WaitForSeconds(1.4F);
            StageSaveFlag.stage09 = 1;
            Application.LoadLevel("Stage_select");
        }
    }
    
    /// <summary>
    /// Undoes CHARASTOP for the active side. It clears the dialog text and pictures, shows the icon
    /// bar again, hides the click-block overlay, re-enables the PuniCon controller and item
    /// selection, and idles the leader.
    /// </summary>
    public virtual void SpeakFalse()
    {
        speaktext.text = string.Empty;
        charapic.SetActive(false);
        charapic_face.SetActive(false);
        itempic.SetActive(false);
        memopic.SetActive(false);
        speak.SetActive(false);
        iconset.SetActive(true);
        if (change_val == 0) {
            clickstop_miko.SetActive(false);
            ((PuniCon_miko)UIcamera2_miko.GetComponent(typeof(PuniCon_miko))).enabled = true;
            itemselect_miko.SetActive(true);
            chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
        } else {
            clickstop_belbevik.SetActive(false);
            ((PuniCon_belbevik)UIcamera2_belbevik.GetComponent(typeof(PuniCon_belbevik))).enabled = true;
            itemselect_belbevik.SetActive(true);
            chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
        }
        // chara_val is not cleared here, so later calls repeat the idle cross-fade on the same
        // character.
        if (chara_val == 1) {
            chara_dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
        }
        if (chara_val == 2) {
            chara_runaru.animation.CrossFade("chara_runaru@idel", 0.3f);
        }
        if (chara_val == 3) {
            chara_takuto.animation.CrossFade("chara_takuto@idel", 0.3f);
        }
        if (chara_val == 4) {
            chara_lcium.animation.CrossFade("chara_lcium@idel", 0.3f);
        }
        if (chara_val == 5) {
            chara_bucyo.animation.CrossFade("chara_bucyo@idel", 0.3f);
        }
        if (chara_val == 6) {
            chara_kasumi.animation.CrossFade("chara_kasumi@idel", 0.3f);
        }
        if (chara_val == 7) {
            chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
        }
        if (chara_val == 8) {
            chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
        }
    }
    
    /// <summary>
    /// Plays the action of every equipped item on the active side in index order. If more than one
    /// equip flag is true, the sequences run one after another, each starting with CHARASTOP and
    /// ending with SpeakFalse. For example, equipitem[0] alone takes 0.1 + 0.5 + 0.1 + 0.3 + 0.3 =
    /// 1.3 s.
    /// </summary>
    public virtual IEnumerator ACTION()
    {
        if (change_val == 0) {
            if (js.equipitem[0] == true) {
                CHARASTOP();
                yield return new WaitForSeconds(0.1F);
                chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);
                yield return new WaitForSeconds(0.5F);
                // The collider is active for only 0.1 s and its rigidbody is woken, so only
                // contacts within that short window register.
                action_col[0].SetActive(true);
                action_col[0].rigidbody.WakeUp();
                yield return new WaitForSeconds(0.1F);
                action_col[0].SetActive(false);
                yield return new WaitForSeconds(0.3F);
                chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                yield return new WaitForSeconds(0.3F);
                SpeakFalse();
            }
            if (js.equipitem[1] == true) {
                CHARASTOP();
                yield return new WaitForSeconds(0.1F);
                chara_miko.animation.CrossFade("chara_miko@panch", 0.3f);
                yield return new WaitForSeconds(0.7F);
                BGMplay(9);
                // Spawns the effect at the cached leader X and Z, with height 0.6 and yaw 145. The
                // instance is kept in action_ins[1] until the next use overwrites it.
                action_ins[1] = ((GameObject)Instantiate(action_efe[1], new Vector3(maincharaX, 0.6f, maincharaZ), Quaternion.Euler(0, 145, 0)));
                action_ins[1].SetActive(true);
                action_col[1].SetActive(true);
                action_col[1].rigidbody.WakeUp();
                yield return new WaitForSeconds(0.1F);
                action_col[1].SetActive(false);
                yield return new WaitForSeconds(0.1F);
                chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                yield return new WaitForSeconds(0.3F);
                SpeakFalse();
            }
            if (js.equipitem[2] == true) {
                CHARASTOP();
                yield return new WaitForSeconds(0.1F);
                chara_miko.animation.CrossFade("chara_miko@rappa", 0.3f);
                yield return new WaitForSeconds(0.2F);
                // The effect appears 0.2 s before the collider pulse, so the visual leads the hit.
                action_ins[2] = ((GameObject)Instantiate(action_efe[2], new Vector3(maincharaX, 1.0f, maincharaZ), Quaternion.Euler(0, 145, 0)));
                action_ins[2].SetActive(true);
                BGMplay(16);
                yield return new WaitForSeconds(0.2F);
                action_col[2].SetActive(true);
                action_col[2].rigidbody.WakeUp();
                yield return new WaitForSeconds(0.1F);
                action_col[2].SetActive(false);
                yield return new WaitForSeconds(0.6F);
                chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                yield return new WaitForSeconds(0.3F);
                SpeakFalse();
            }
            if (js.equipitem[3] == true) {
                CHARASTOP();
                yield return new WaitForSeconds(0.1F);
                chara_miko.animation.CrossFade("chara_miko@nurse", 0.3f);
                yield return new WaitForSeconds(0.1F);
                BGMplay(17);
                yield return new WaitForSeconds(0.3F);
                // BGMplay reassigns the clip and calls Play on the same source, so the second call
                // restarts clip 17 0.3 s after the first.
                BGMplay(17);
                action_ins[3] = ((GameObject)Instantiate(action_efe[3], new Vector3(maincharaX, 0.4f, maincharaZ), Quaternion.Euler(0, 145, 0)));
                action_ins[3].SetActive(true);
                yield return new WaitForSeconds(0.4F);
                BGMplay(18);
                action_col[3].SetActive(true);
                action_col[3].rigidbody.WakeUp();
                yield return new WaitForSeconds(0.1F);
                action_col[3].SetActive(false);
                yield return new WaitForSeconds(0.6F);
                chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                yield return new WaitForSeconds(0.1F);
                SpeakFalse();
            }
            // This action has no collider or effect, only an animation and clip 8. Its waits add
            // up to 0.1 + 0.1 + 0.3 + 0.1 + 0.6 + 0.3 = 1.5 s.
            if (js.equipitem[4] == true) {
                CHARASTOP();
                yield return new WaitForSeconds(0.1F);
                chara_miko.animation.CrossFade("chara_miko@yareyare", 0.3f);
                yield return new WaitForSeconds(0.1F);
                BGMplay(8);
                yield return new WaitForSeconds(0.3F);
                yield return new WaitForSeconds(0.1F);
                yield return new WaitForSeconds(0.6F);
                chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                yield return new WaitForSeconds(0.3F);
                SpeakFalse();
            }
        } else {
            // The belbevik side uses the indices 7 to 11 for items, colliders and effects, and its
            // effects spawn at the second cached position.
            if (js.equipitem[7] == true) {
                CHARASTOP();
                yield return new WaitForSeconds(0.1F);
                chara_taromaru.animation.CrossFade("chara_miko@action01", 0.3f);
                yield return new WaitForSeconds(0.5F);
                action_col[7].SetActive(true);
                action_col[7].rigidbody.WakeUp();
                yield return new WaitForSeconds(0.1F);
                action_col[7].SetActive(false);
                yield return new WaitForSeconds(0.3F);
                chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                yield return new WaitForSeconds(0.3F);
                SpeakFalse();
            }
            if (js.equipitem[8] == true) {
                CHARASTOP();
                yield return new WaitForSeconds(0.1F);
                chara_taromaru.animation.CrossFade("chara_belbevik@robot", 0.3f);
                yield return new WaitForSeconds(0.3F);
                BGMplay(19);
                yield return new WaitForSeconds(0.4F);
                BGMplay(20);
                // Uses height 0.7. action_ins[8] keeps only the latest spawned instance.
                action_ins[8] = ((GameObject)Instantiate(action_efe[8], new Vector3(mainchara2X, 0.7f, mainchara2Z), Quaternion.Euler(0, 145, 0)));
                action_ins[8].SetActive(true);
                action_col[8].SetActive(true);
                action_col[8].rigidbody.WakeUp();
                yield return new WaitForSeconds(0.1F);
                action_col[8].SetActive(false);
                yield return new WaitForSeconds(0.1F);
                chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                yield return new WaitForSeconds(0.3F);
                SpeakFalse();
            }
            if (js.equipitem[9] == true) {
                CHARASTOP();
                yield return new WaitForSeconds(0.1F);
                chara_taromaru.animation.CrossFade("chara_belbevik@byebye", 0.3f);
                yield return new WaitForSeconds(0.1F);
                BGMplay(21);
                yield return new WaitForSeconds(0.3F);
                action_col[9].SetActive(true);
                action_col[9].rigidbody.WakeUp();
                yield return new WaitForSeconds(0.1F);
                action_col[9].SetActive(false);
                yield return new WaitForSeconds(0.6F);
                chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                yield return new WaitForSeconds(0.3F);
                SpeakFalse();
            }
            if (js.equipitem[10] == true) {
                CHARASTOP();
                yield return new WaitForSeconds(0.1F);
                chara_taromaru.animation.CrossFade("chara_belbevik@magic", 0.3f);
                yield return new WaitForSeconds(0.6F);
                BGMplay(22);
                // The effect spawns 0.1 s before its collider pulse, at height 0.5.
                action_ins[10] = ((GameObject)Instantiate(action_efe[10], new Vector3(mainchara2X, 0.5f, mainchara2Z), Quaternion.Euler(0, 145, 0)));
                action_ins[10].SetActive(true);
                yield return new WaitForSeconds(0.1F);
                action_col[10].SetActive(true);
                action_col[10].rigidbody.WakeUp();
                yield return new WaitForSeconds(0.1F);
                action_col[10].SetActive(false);
                yield return new WaitForSeconds(0.6F);
                chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                yield return new WaitForSeconds(0.3F);
                SpeakFalse();
            }
            // Like equipitem[4] on the miko side, this plays clip 8 and an animation with no
            // collider pulse.
            if (js.equipitem[11] == true) {
                CHARASTOP();
                yield return new WaitForSeconds(0.1F);
                chara_taromaru.animation.CrossFade("chara_miko@yareyare", 0.3f);
                yield return new WaitForSeconds(0.1F);
                BGMplay(8);
                yield return new WaitForSeconds(0.3F);
                yield return new WaitForSeconds(0.1F);
                yield return new WaitForSeconds(0.6F);
                chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                yield return new WaitForSeconds(0.3F);
                SpeakFalse();
            }
        }
    }
    
    /// <summary>
    /// Flips the saved setting between 0 (on) and 1 (off). The muted or playing state goes to
    /// BGMONOFF, BGMBASE and the icon, and the new value is what Start reads on the next load.
    /// </summary>
    public virtual void SoundONOFF()
    {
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
    /// Opens the give-up dialog and freezes the leader. GiveupNG closes it and restores control.
    /// </summary>
    public virtual void GiveupSel()
    {
        BGMplay(0);
        giveup.SetActive(true);
        CHARASTOP();
    }
    
    /// <summary>
    /// Leaves for stage select without writing stage09, so giving up does not mark the next stage.
    /// </summary>
    public virtual void GiveupOK()
    {
        BGMplay(0);
        Application.LoadLevel("Stage_select");
    }
    
    /// <summary>
    /// Plays clip 7, hides the dialog and calls SpeakFalse to hand control back.
    /// </summary>
    public virtual void GiveupNG()
    {
        BGMplay(7);
        giveup.SetActive(false);
        SpeakFalse();
    }
    
    /// <summary>
    /// Shows the zoom-out icon pair and sets cameraPoint to 0. CamaraOut is its mirror and sets 1.
    /// </summary>
    public virtual void CamaraIn()
    {
        BGMplay(11);
        ZOOMINicon.SetActive(false);
        ZOOMINicon2.SetActive(true);
        ZOOMOUTicon.SetActive(true);
        ZOOMOUTicon2.SetActive(false);
        CharaMainCamera.cameraPoint = 0;
    }
    
    public virtual void CamaraOut()
    {
        BGMplay(10);
        ZOOMINicon.SetActive(true);
        ZOOMINicon2.SetActive(false);
        ZOOMOUTicon.SetActive(false);
        ZOOMOUTicon2.SetActive(true);
        CharaMainCamera.cameraPoint = 1;
    }
    
    /// <summary>
    /// Swaps control between leaders. Only the new leader gets a non-kinematic rigidbody, so
    /// physics moves just that one. The old side's controller flag is cleared and its insObj
    /// objects removed, the old leader idles, and the side sets and item selections swap before
    /// change_val flips.
    /// </summary>
    public virtual void CHANGE()
    {
        if (change_val == 1) {
            itemselect_belbevik.SetActive(false);
            itemselect_miko.SetActive(true);
            chara_taromaru.rigidbody.isKinematic = true;
            chara_miko.rigidbody.isKinematic = false;
            ((PuniCon_belbevik)UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik))).flg = false;
            Destroy(((PuniCon_belbevik)UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj);
            Destroy(((PuniCon_belbevik)UIcamera_belbevik.GetComponent(typeof(PuniCon_belbevik))).insObj2);
            chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
            belbevik_set.SetActive(false);
            miko_set.SetActive(true);
            BGMplay(23);
            change_val = 0;
        } else {
            itemselect_belbevik.SetActive(true);
            itemselect_miko.SetActive(false);
            chara_taromaru.rigidbody.isKinematic = false;
            chara_miko.rigidbody.isKinematic = true;
            ((PuniCon_miko)UIcamera_miko.GetComponent(typeof(PuniCon_miko))).flg = false;
            Destroy(((PuniCon_miko)UIcamera_miko.GetComponent(typeof(PuniCon_miko))).insObj);
            Destroy(((PuniCon_miko)UIcamera_miko.GetComponent(typeof(PuniCon_miko))).insObj2);
            chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
            miko_set.SetActive(false);
            belbevik_set.SetActive(true);
            change_val = 1;
            BGMplay(23);
        }
    }
    
    /// <summary>
    /// Shows the stage memo picture and rule text, then freezes the leader. Back closes it.
    /// </summary>
    public virtual void HELP()
    {
        memopic.SetActive(true);
        picturesprite_memo.spriteName = "tutorial_04";
        helptext.text = "[FFFF00]-ステージ08-\n[FFFFFF]「導かれし僕たち」\n[FFFF00]-クリア条件-\n[FFFFFF]「指示どうりの条件を達成しよう」";
        help.SetActive(true);
        CHARASTOP();
        BGMplay(0);
    }
    
    /// <summary>
    /// Hides the help panel, restores control through SpeakFalse and plays clip 7.
    /// </summary>
    public virtual void Back()
    {
        help.SetActive(false);
        SpeakFalse();
        BGMplay(7);
    }
    
    public virtual void TWT()
    {
        Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=" + WWW.EscapeURL("現在８面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
    }
    
    /// <summary>
    /// Replaces the clip on the single audioSource and restarts it, so a new call cuts off whatever
    /// clip was playing.
    /// </summary>
    public virtual void BGMplay(int BGMno)
    {
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }
    
    /// <summary>
    /// Same as BGMplay but for audioSource2 and the BGM2 array.
    /// </summary>
    public virtual void BGM2play(int BGMno)
    {
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }
    
    /// <summary>
    /// Resets the speaker code, the dialog step counter and the leader choice, with change_val 0
    /// selecting the miko side.
    /// </summary>
    public virtual void Main()
    {
        chara_val = 0;
        val = 0;
        change_val = 0;
    }
}
