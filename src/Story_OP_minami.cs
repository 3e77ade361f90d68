/// <summary>
/// Runs a second opening scene laid out like the first. speaknext advances val, and Update, running
/// every frame, sets the speaker, line, animation and effects for each step until step 12 loads
/// stage select. Step 4 starts BGM2[2] once and jumps to 5. val2 and speaknext2 are present, but
/// Update has no val2 branch. Sound state is shared through StageSaveFlag.soundONOFF, and Start
/// sets StageSaveFlag.stage01minami to 1.
/// </summary>
[System.Serializable]
public class Story_OP_minami : UnityEngine.MonoBehaviour
{
    public UnityEngine.AudioClip[] BGM = new UnityEngine.AudioClip[6];
    public UnityEngine.AudioSource audioSource;
    public UnityEngine.AudioClip[] BGM2 = new UnityEngine.AudioClip[3];
    public UnityEngine.AudioSource audioSource2;
    public UnityEngine.GameObject BGMBOX;
    public UISprite BGMicon_onoff;
    public UnityEngine.AudioSource BGMONOFF;
    public UnityEngine.GameObject BGMBASE;
    public UnityEngine.GameObject[] effect = new UnityEngine.GameObject[16];
    public UILabel speaktext;
    public UnityEngine.GameObject speak;
    public UnityEngine.GameObject giveup;
    public UnityEngine.GameObject miko;
    public UnityEngine.GameObject dornemex;
    public UnityEngine.GameObject minami;
    public UnityEngine.GameObject taromaru;
    public UnityEngine.GameObject shutter;
    public UnityEngine.GameObject camera01;
    public UnityEngine.GameObject camera02;
    public int val;
    public int val2;
    public UISprite picturesprite_item;
    public UISprite picturesprite_chara;
    public UnityEngine.GameObject itempic;
    public UnityEngine.GameObject charapic;
    public UnityEngine.GameObject maincamera;
    public UILabel nametext;
    public UnityEngine.GameObject nameflame;
    public UnityEngine.GameObject flame01;
    public UnityEngine.GameObject flame02;
    public UnityEngine.GameObject flame03;
    public UnityEngine.GameObject flame04;
    public UnityEngine.GameObject cicon;
    public UnityEngine.GameObject fadein;
    public TweenAlpha ef2;
    /// <summary>
    /// Applies the saved sound setting to audioSource2 as the first scene does (0 on, 1 off, other
    /// values unchanged). It then plays BGM[5] and shows the narration that comes before val 1.
    /// </summary>
    public virtual void Start()
    {
        if ((StageSaveFlag.soundONOFF == 0))
        {
            this.BGMBOX.SetActive(true);
            this.audioSource2.mute = false;
            this.audioSource2.Play();
            this.BGMicon_onoff.spriteName = "miniicon_sound";
        }
        if ((StageSaveFlag.soundONOFF == 1))
        {
            this.audioSource2.mute = true;
            this.audioSource2.Stop();
            this.BGMBOX.SetActive(false);
            this.BGMicon_onoff.spriteName = "miniicon_sound-";
        }
        this.BGMplay(5);
        this.speak.SetActive(true);
        StageSaveFlag.stage01minami = 1;
        this.speaktext.text = (" 後ろから響いた轟音に振り替えると\n 今通った道が完全に無くなっていた…\n 仲間とはぐれ孤立した少女\n なんともいえない表情で彼女は考える");
        return;
    }
    
    /// <summary>
    /// Only val is read. A step with no branch, such as 0, keeps what was set before it. effect[1]
    /// turns on at steps 5 and 8 and off at 6 and 9.
    /// </summary>
    public virtual void Update()
    {
        if ((this.val == 1))
        {
            this.nameflame.SetActive(true);
            this.minami.animation.CrossFade("chara_minami@panic", 0.3f);
            this.nametext.text = "[ffff00]ミナミちゃん";
            this.speaktext.text = "「うわぁ…なんすか？これ…\n\u3000事故…誤作動…？じゃないっすよね…」";
        }
        if ((this.val == 2))
        {
            this.nametext.text = "[ffff00]ミナミちゃん";
            this.speaktext.text = "「いや…きたきたきたっすよ\n\u3000何かが頭にピーンときたっす！\n\u3000えーっとなになに…」";
            this.effect[0].SetActive(true);
        }
        if ((this.val == 3))
        {
            this.minami.animation.CrossFade("chara_miko@think", 0.3f);
            this.nametext.text = "[ffff00]ミナミちゃん";
            this.speaktext.text = "「ふむふむ…この状況…どうやら\n\u3000またミコちゃん絡みの異変が\n\u3000起こっているみたいっすね…！」";
            this.effect[0].SetActive(false);
        }
        if ((this.val == 4))
        {
            // Starts BGM2[2] once and moves val to 5 in the same frame, so the clip isn't
            // restarted on every frame and the step 5 branch below runs right away.
            this.BGM2play(2);
            this.val = 5;
        }
        if ((this.val == 5))
        {
            this.minami.animation.CrossFade("chara_minami@smile", 0.3f);
            this.nametext.text = "[ffff00]ミナミちゃん";
            this.speaktext.text = "「いやー待ってたっすよーー！\n\u3000こういう面白い状況を！！\n\u3000ついにあたしもちゃんと異変に\n\u3000巻き込こんでもらえたっす！」";
            this.effect[1].SetActive(true);
        }
        if ((this.val == 6))
        {
            this.minami.animation.CrossFade("chara_miko@think", 0.3f);
            this.nametext.text = "[ffff00]ミナミちゃん";
            this.speaktext.text = "「…うーん…でもちょっと\n\u3000気になることがあるっすねぇ…」";
            this.effect[1].SetActive(false);
        }
        if ((this.val == 7))
        {
            this.minami.animation.CrossFade("chara_minami@speak", 0.3f);
            this.nametext.text = "[ffff00]ミナミちゃん";
            this.speaktext.text = "「いつものあたしなら\n\u3000予知能力が働いて事前に\n\u3000こんな風に分断される状況は\n\u3000回避できたはずなんすけど…」";
        }
        if ((this.val == 8))
        {
            this.minami.animation.CrossFade("chara_minami@smile", 0.3f);
            this.nametext.text = "[ffff00]ミナミちゃん";
            this.speaktext.text = "「ま…！\n\u3000もうおこっちゃったものは\n\u3000仕方ないっすね！\n\u3000この状況を楽しむしかないっすよ」";
            this.effect[1].SetActive(true);
        }
        if ((this.val == 9))
        {
            // Switches the view to camera02 for the closing lines.
            this.camera01.SetActive(false);
            this.camera02.SetActive(true);
            this.minami.animation.CrossFade("chara_minami@speak", 0.3f);
            this.nametext.text = "[ffff00]ミナミちゃん";
            this.speaktext.text = "「それに完全に予知能力が\n\u3000無くなったわけじゃないみたいっす\n\u3000なんとなくこの先に誰かがいて\n\u3000会うことで道が開ける気がするっす」";
            this.effect[1].SetActive(false);
        }
        if ((this.val == 10))
        {
            this.minami.animation.CrossFade("chara_miko@fight", 0.3f);
            this.nametext.text = "[ffff00]ミナミちゃん";
            this.speaktext.text = "「さーて！\n\u3000行くっすよーー！！」";
            this.effect[2].SetActive(true);
        }
        if ((this.val == 11))
        {
            this.nameflame.SetActive(false);
            this.speaktext.text = "\n\u3000相も変わらずマイペース少女は\n\u3000単身謎へと挑むのであった…";
        }
        if ((this.val == 12))
        {
            // Advancing past the closing narration at 11 loads stage select.
            UnityEngine.Application.LoadLevel("Stage_select");
        }
    }
    
    /// <summary>
    /// Ignores the call while more than one finger touches. Otherwise it advances val, logs the
    /// following step number and replays BGM[0].
    /// </summary>
    public virtual void speaknext()
    {
        if ((UnityEngine.Input.touchCount > 1))
        {
            return;
        }
        this.val += 1;
        print((this.val + 1));
        this.BGMplay(0);
        return;
    }
    
    /// <summary>
    /// Advances val2, which this scene's Update never reads.
    /// </summary>
    public virtual void speaknext2()
    {
        if ((UnityEngine.Input.touchCount > 1))
        {
            return;
        }
        this.val2 += 1;
        print((this.val2 + 1));
        this.BGMplay(0);
        return;
    }
    
    /// <summary>
    /// Give-up panel handlers as in the first scene: open the panel, confirm by loading stage
    /// select, or close it.
    /// </summary>
    public virtual void GiveupSel()
    {
        this.BGMplay(0);
        this.giveup.SetActive(true);
        return;
    }
    
    public virtual void GiveupOK()
    {
        this.BGMplay(0);
        UnityEngine.Application.LoadLevel("Stage_select");
        return;
    }
    
    public virtual void GiveupNG()
    {
        this.BGMplay(7);
        this.giveup.SetActive(false);
        return;
    }
    
    /// <summary>
    /// Toggles StageSaveFlag.soundONOFF and mutes or plays BGMONOFF to match. Any value other than
    /// 0 is treated as off and switched to 0.
    /// </summary>
    public virtual void SoundONOFF()
    {
        if ((StageSaveFlag.soundONOFF == 0))
        {
            StageSaveFlag.soundONOFF = 1;
            this.BGMONOFF.mute = true;
            this.BGMONOFF.Stop();
            this.BGMBASE.SetActive(false);
            this.BGMicon_onoff.spriteName = "miniicon_sound-";
            print("off");
        }
        else
        {
            this.BGMBASE.SetActive(true);
            StageSaveFlag.soundONOFF = 0;
            this.BGMONOFF.mute = false;
            this.BGMONOFF.Play();
            this.BGMicon_onoff.spriteName = "miniicon_sound";
            print("on");
        }
        return;
    }
    
    public virtual void TWT()
    {
        // Opens a share link whose message is URL-escaped before it is joined to the fixed prefix;
        // only the message differs from the first scene.
        UnityEngine.Application.OpenURL((Boo.Lang.Runtime.RuntimeServices.op_Addition("http://twitter.com/share?url=http://studio.example/game_app.htm&text=", UnityEngine.WWW.EscapeURL("Ｍルート解放！ コスプレ系脱出ゲーム「れげぶ！-結-」"))));
        return;
    }
    
    /// <summary>
    /// Sets the clip on audioSource and restarts it; BGMno must be a valid index into BGM.
    /// </summary>
    public virtual void BGMplay(int BGMno)
    {
        this.audioSource.clip = this.BGM[BGMno];
        this.audioSource.Play();
        return;
    }
    
    public virtual void BGM2play(int BGMno)
    {
        this.audioSource2.clip = this.BGM2[BGMno];
        this.audioSource2.Play();
        return;
    }
    
    /// <summary>
    /// Allocates the same sizes as the field initializers: six BGM clips, three BGM2 clips and
    /// sixteen effect slots.
    /// </summary>
    public Story_OP_minami()
    {
        this.BGM = new UnityEngine.AudioClip[6];
        this.BGM2 = new UnityEngine.AudioClip[3];
        this.effect = new UnityEngine.GameObject[16];
    }
    
    /// <summary>
    /// Resets both counters to 0.
    /// </summary>
    public virtual void Main()
    {
        this.val = 0;
        this.val2 = 0;
        return;
    }
}
