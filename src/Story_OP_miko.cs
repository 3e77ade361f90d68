/*
 * Runs an opening story scene as two tap-advanced dialogue sequences. speaknext and speaknext2
 * each raise a counter, val or val2, and Update, running every frame, sets the speaker, line,
 * animations, effects and camera for the current counter value. The first sequence stops at val 12
 * after starting a warning sound, the COMEON coroutine plays a timed shutter-and-shake sequence,
 * and the second sequence runs on val2 until 13 loads stage select. Sound on/off state lives in
 * the static StageSaveFlag.soundONOFF, which other scenes share.
 */
using Boo.Lang.Runtime;
using UnityEngine;
[System.Serializable]
public class Story_OP_miko : MonoBehaviour
{
    /// <summary>
    /// Clips for audioSource, picked by index in BGMplay; index 0 is replayed on every dialogue
    /// advance.
    /// </summary>
    public AudioClip[] BGM = new AudioClip[6];
    public AudioSource audioSource;
    /// <summary>
    /// Clips for audioSource2, picked by BGM2play; Start also mutes or plays this source from the
    /// saved sound setting.
    /// </summary>
    public AudioClip[] BGM2 = new AudioClip[3];
    public AudioSource audioSource2;
    public GameObject BGMBOX;
    public UISprite BGMicon_onoff;
    public AudioSource BGMONOFF;
    public GameObject BGMBASE;
    /// <summary>
    /// Effect objects toggled by index as the dialogue steps; this scene uses slots 0 through 6.
    /// </summary>
    public GameObject[] effect = new GameObject[16];
    public UILabel speaktext;
    public GameObject speak;
    public GameObject giveup;
    public GameObject miko;
    public GameObject dornemex;
    public GameObject minami;
    public GameObject taromaru;
    public GameObject shutter;
    public GameObject camera01;
    public GameObject camera02;
    /// <summary>
    /// Step of the first sequence. 0 shows the intro text from Start, and 12 has no branch of its
    /// own, so the screen holds the step 11 state.
    /// </summary>
    public int val;
    /// <summary>
    /// Step of the second sequence, separate from val; reaching 13 leaves the scene.
    /// </summary>
    public int val2;
    public UISprite picturesprite_item;
    public UISprite picturesprite_chara;
    public GameObject itempic;
    public GameObject charapic;
    public GameObject maincamera;
    public UILabel nametext;
    public GameObject nameflame;
    public GameObject flame01;
    public GameObject flame02;
    public GameObject flame03;
    public GameObject flame04;
    public GameObject cicon;
    public GameObject fadein;
    public TweenAlpha ef2;
    /// <summary>
    /// Applies the saved sound setting: 0 unmutes and plays audioSource2, 1 mutes and stops it, and
    /// any other value changes neither. It then plays BGM[0], shows the dialog box, sets
    /// StageSaveFlag.stage01 to 1 and shows the narration that comes before val 1.
    /// </summary>
    public virtual void Start()
    {
        if (StageSaveFlag.soundONOFF == 0)
        {
            BGMBOX.SetActive(true);
            audioSource2.mute = false;
            audioSource2.Play();
            BGMicon_onoff.spriteName = "miniicon_sound";
        }
        if (StageSaveFlag.soundONOFF == 1)
        {
            audioSource2.mute = true;
            audioSource2.Stop();
            BGMBOX.SetActive(false);
            BGMicon_onoff.spriteName = "miniicon_sound-";
        }
        BGMplay(0);
        speak.SetActive(true);
        StageSaveFlag.stage01 = 1;
        speaktext.text = " とある休日とあるショッピングモール\n 遊びに来たであろう学生の女の子が\n 三人で通路で立ち話をしている…\n このお話はそこから始まる";
    }
    /// <summary>
    /// Because this runs every frame, the branch for the current value is applied again on each
    /// frame until the counter changes. The val and val2 branches are checked in the same pass.
    /// </summary>
    public virtual void Update()
    {
        if (val == 1)
        {
            nameflame.SetActive(true);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "「いやーたまには皆でこういうとこに\n\u3000遊びに来るのもいいわねー」";
            effect[0].SetActive(true);
        }
        if (val == 2)
        {
            dornemex.animation.CrossFade("chara_neo@speak", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]シオ";
            speaktext.text = "「ま…田舎の休日といえば\n\u3000でかいショッピングモールだよな\n\u3000後でゲーセンでも行くか？」";
            effect[0].SetActive(false);
        }
        if (val == 3)
        {
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "「まあ後でね\n\u3000せっかく来たんだからまず買い物よ\n\u3000ミナミもなにか見たいものある？」";
        }
        if (val == 4)
        {
            minami.animation.CrossFade("chara_minami@speak", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]ミナミちゃん";
            speaktext.text = "「そうっすねー\n\u3000なにかオカルティックな\n\u3000アクセのお店とかあるっすかねー？」";
        }
        if (val == 5)
        {
            minami.animation.CrossFade("chara_minami@idel", 0.3f);
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "「あるんじゃない？\n\u3000私も服とか見たいし探してみましょ」";
        }
        if (val == 6)
        {
            dornemex.animation.CrossFade("chara_neo@speak", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]シオ";
            speaktext.text = "「ま…なんにしてもだ\n\u3000とりあえず移動しようぜ\n\u3000ここ食品エリアっぽいし」";
        }
        if (val == 7)
        {
            minami.animation.CrossFade("chara_minami@smile", 0.3f);
            dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
            nametext.text = "[ffff00]ミナミちゃん";
            speaktext.text = "「そっすね！\n\u3000さあさあ行くっすよー！」";
            effect[1].SetActive(true);
        }
        if (val == 8)
        {
            minami.SetActive(false);
            camera01.SetActive(false);
            camera02.SetActive(true);
            miko.animation.CrossFade("chara_miko@yareyare", 0.3f);
            minami.animation.CrossFade("chara_minami@idel", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "「あっ！ちょっとミナミ！\n\u3000もう…はしゃいでるわねぇー\n\u3000テンション高いのはいつものことか」";
            effect[1].SetActive(false);
            effect[2].SetActive(true);
        }
        if (val == 9)
        {
            dornemex.animation.CrossFade("chara_neo@speak", 0.3f);
            nametext.text = "[ffff00]シオ";
            speaktext.text = "「おいて行かれない内に\n\u3000私たちも早くいこうぜ？」";
            effect[2].SetActive(false);
        }
        if (val == 10)
        {
            miko.animation.CrossFade("chara_miko@speak", 0.3f);
            dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "「そうね\n\u3000・・・ん？」";
        }
        if (val == 11)
        {
            // Step 11 does one-time work and then sets val to 12, which has no branch, so the
            // audio restarts and effect toggles do not repeat on later frames.
            audioSource2.Stop();
            BGM2play(0);
            miko.animation.CrossFade("chara_miko@think", 0.3f);
            dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "「なにか聞こえない？」";
            BGMplay(5);
            effect[3].SetActive(true);
            flame01.SetActive(true);
            flame02.SetActive(false);
            val = 12;
        }
        // Step 1 of the second sequence hides effects 4 and 5, which COMEON turned on.
        if (val2 == 1)
        {
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "「なッ…なになになに！？」";
            effect[4].SetActive(false);
            effect[5].SetActive(false);
        }
        if (val2 == 2)
        {
            dornemex.animation.CrossFade("chara_miko@think", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]シオ";
            speaktext.text = "「なんだろなー\n\u3000シャッターの故障かぁ？\n\u3000でもそれにしちゃあ…」";
        }
        if (val2 == 3)
        {
            dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
            nameflame.SetActive(false);
            speaktext.text = "\n\u3000静まり返る空間に突如\n\u3000機械音声のアナウンスが響いた";
        }
        if (val2 == 4)
        {
            // Like step 11, step 4 restarts audioSource2 with BGM2[1] once and jumps to 5 in the
            // same frame, so the player sees the step 5 announcement.
            audioSource2.Play();
            BGM2play(1);
            val2 = 5;
        }
        if (val2 == 5)
        {
            speaktext.text = ("[ffff00]おきのどくですが\nあなたたちは呪われてしまいました"
                        + ("\n無事に帰るためには順に出される条件を"
                            + "\nクリアして謎を解く必要があります"));
        }
        if (val2 == 6)
        {
            speaktext.text = ("[ffff00]謎解きの途中で手に入れた衣装は\nあなた達に脱出の為の力を与えてくれます"
                        + ("\nこの先の空間に囚われた仲間を"
                            + "\n無事解放し脱出できることを期待します"));
        }
        if (val2 == 7)
        {
            dornemex.animation.CrossFade("chara_taromaru@action01", 0.3f);
            effect[6].SetActive(true);
            nameflame.SetActive(true);
            nametext.text = "[ffff00]シオ";
            speaktext.text = "「おいおい！ミコ…！\n\u3000これってもしかして…！？」";
        }
        if (val2 == 8)
        {
            miko.animation.CrossFade("chara_miko@action01", 0.3f);
            effect[6].SetActive(false);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "「…そうね\n\u3000たぶんまた異変ってヤツね…\n\u3000まったく困ったものだわ！」";
        }
        if (val2 == 9)
        {
            dornemex.animation.CrossFade("chara_neo@speak", 0.3f);
            miko.animation.CrossFade("chara_miko@idel", 0.3f);
            nametext.text = "[ffff00]シオ";
            speaktext.text = "「お前…地味に耐性できてんな\n\u3000じゃ悪いけどミコを頼らせてもらうぜ」";
        }
        if (val2 == 10)
        {
            dornemex.animation.CrossFade("chara_neo@idel", 0.3f);
            miko.animation.CrossFade("chara_miko@yareyare", 0.3f);
            nametext.text = "[ffff00]ミコ";
            speaktext.text = "「アンタがいるから少し心強いだけよ…\n\u3000とにかく頑張ってみるわ\n\u3000ミナミも探さなきゃだし」";
        }
        if (val2 == 11)
        {
            dornemex.animation.CrossFade("chara_neo@smile", 0.3f);
            nametext.text = "[ffff00]シオ";
            speaktext.text = "「頼りにしてるぜ～？\n\u3000もちろん私も何か手伝うぜ\n\u3000無事脱出しような！」";
        }
        if (val2 == 12)
        {
            nameflame.SetActive(false);
            speaktext.text = "\n\u3000かくして彼女らは脱出を目指して\n\u3000行動を開始したのであった…";
        }
        if (val2 == 13)
        {
            // Advancing past the last line loads the stage select scene.
            Application.LoadLevel("Stage_select");
        }
    }
    /// <summary>
    /// Timed sequence: shows flame03 in place of flame01, hides cicon and shows a line, then waits
    /// 2 seconds. It then switches back to camera01, slides shutter to a fixed point over 0.7
    /// seconds and shakes maincamera between heights 0.93 and 0.73. After about 2.6 seconds in all,
    /// it restores cicon and swaps flame03 for flame04.
    /// </summary>
    public virtual System.Collections.IEnumerator COMEON()
    {
        audioSource2.Stop();
        flame03.SetActive(true);
        flame01.SetActive(false);
        cicon.SetActive(false);
        BGMplay(5);
        effect[3].SetActive(false);
        dornemex.animation.CrossFade("chara_neo@speak", 0.3f);
        nametext.text = "[ffff00]シオ";
        speaktext.text = "「そう言われれば何か衝撃音が…」";
        yield return new WaitForSeconds(2f);
        BGMplay(5);
        camera01.SetActive(true);
        camera02.SetActive(false);
        iTween.MoveTo(shutter, new Vector3(1.14f, 0.94f, 1.43f), 0.7f);
        miko.animation.CrossFade("chara_taromaru@action01", 0.3f);
        dornemex.animation.CrossFade("chara_taromaru@action01", 0.3f);
        nametext.text = "[ffff00]ミコ＆シオ";
        speaktext.text = "「ぎゃっ！！！？？？」";
        effect[4].SetActive(true);
        effect[5].SetActive(true);
        // Each move takes 0.1 seconds and the wait after it is 0.1 or 0.2 seconds, so each move
        // ends before the next one starts.
        iTween.MoveTo(maincamera, new Vector3(0.54f, 0.93f, -3.87f), 0.1f);
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(maincamera, new Vector3(0.54f, 0.73f, -3.87f), 0.1f);
        yield return new WaitForSeconds(0.1f);
        iTween.MoveTo(maincamera, new Vector3(0.54f, 0.93f, -3.87f), 0.1f);
        yield return new WaitForSeconds(0.2f);
        iTween.MoveTo(maincamera, new Vector3(0.54f, 0.73f, -3.87f), 0.1f);
        yield return new WaitForSeconds(0.2f);
        cicon.SetActive(true);
        flame03.SetActive(false);
        flame04.SetActive(true);
    }
    /// <summary>
    /// Ignores the call while more than one finger touches, so a multi-finger tap skips nothing.
    /// Otherwise it raises val by one, logs the following step number and replays BGM[0].
    /// </summary>
    public virtual void speaknext()
    {
        if (Input.touchCount > 1)
            return;
        val++;
        print((val + 1));
        BGMplay(0);
    }
    /// <summary>
    /// Same as speaknext but for val2. For example, with val2 at 3 a call sets it to 4, and Update
    /// then turns 4 into 5.
    /// </summary>
    public virtual void speaknext2()
    {
        if (Input.touchCount > 1)
            return;
        val2++;
        print((val2 + 1));
        BGMplay(0);
    }
    /// <summary>
    /// Opens the give-up panel. GiveupOK leaves for stage select, and GiveupNG closes the panel
    /// again.
    /// </summary>
    public virtual void GiveupSel()
    {
        BGMplay(0);
        giveup.SetActive(true);
    }
    public virtual void GiveupOK()
    {
        BGMplay(0);
        Application.LoadLevel("Stage_select");
    }
    public virtual void GiveupNG()
    {
        BGMplay(7);
        giveup.SetActive(false);
    }
    /// <summary>
    /// Toggles the saved setting. 0 becomes 1, which mutes and stops BGMONOFF and hides BGMBASE;
    /// any other value becomes 0 and starts playback again. It acts on BGMONOFF and BGMBASE, while
    /// Start acts on audioSource2 and BGMBOX.
    /// </summary>
    public virtual void SoundONOFF()
    {
        if (StageSaveFlag.soundONOFF == 0)
        {
            StageSaveFlag.soundONOFF = 1;
            BGMONOFF.mute = true;
            BGMONOFF.Stop();
            BGMBASE.SetActive(false);
            BGMicon_onoff.spriteName = "miniicon_sound-";
            print("off");
        }
        else
        {
            BGMBASE.SetActive(true);
            StageSaveFlag.soundONOFF = 0;
            BGMONOFF.mute = false;
            BGMONOFF.Play();
            BGMicon_onoff.spriteName = "miniicon_sound";
            print("on");
        }
    }
    public virtual void TWT()
    {
        // Joins a fixed share prefix to the URL-escaped message, so the Japanese text and spaces
        // are percent-encoded, and opens the result with the platform's URL handler.
        Application.OpenURL((RuntimeServices.op_Addition("http://twitter.com/share?url=http://studio.example/game_app.htm&text=", WWW.EscapeURL("ゲーム開始！ コスプレ系脱出ゲーム「れげぶ！-結-」"))));
    }
    /// <summary>
    /// Replaces the clip on audioSource and restarts it, which cuts off whatever was playing; BGMno
    /// must be a valid index into BGM.
    /// </summary>
    public virtual void BGMplay(int BGMno)
    {
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }
    public virtual void BGM2play(int BGMno)
    {
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }
    public Story_OP_miko()
    {
    }
    public virtual void Main()
    {
        val = 0;
        val2 = 0;
    }
}
