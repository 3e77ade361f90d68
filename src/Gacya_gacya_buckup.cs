/// <summary>
/// Runs a three-tier random character draw. A tier is chosen and confirmed through dialog objects,
/// and confirming deducts that tier's price from GacyaFlag.money and persists it. A click raycast
/// on an object named button_01, button_02 or button_03 then starts the matching draw coroutine.
/// Each draw rolls A, maps it to a result number B, plays the opening sequence, activates chara_B,
/// increments the matching GacyaFlag.G_ counter and writes all 65 counters through SAVE. SpeakFalse
/// then hides every result object and restores the menu. Other methods switch scenes, toggle music
/// through StageSaveFlag.soundONOFF and confirm quitting.
/// </summary>
[System.Serializable]
public class Gacya_gacya_buckup : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Clips played on audioSource by BGMplay. The code uses indices 0 to 3, so the serialized
    /// array needs at least four entries or BGMplay throws IndexOutOfRangeException. The size 6
    /// here is only a default that the Inspector's serialized array replaces.
    /// </summary>
    public UnityEngine.AudioClip[] BGM = new UnityEngine.AudioClip[6];
    /// <summary>
    /// Source for the short cues from BGMplay. Assigning a new clip and calling Play restarts it,
    /// so each cue cuts off the one before it.
    /// </summary>
    public UnityEngine.AudioSource audioSource;
    /// <summary>
    /// Clips used only through BGM2play, which indexes this array directly with no bounds check.
    /// </summary>
    public UnityEngine.AudioClip[] BGM2 = new UnityEngine.AudioClip[3];
    /// <summary>
    /// Background music source, started or stopped in Start according to StageSaveFlag.soundONOFF.
    /// BGM2play also plays on it.
    /// </summary>
    public UnityEngine.AudioSource audioSource2;
    /// <summary>
    /// Toggled together with audioSource2 in Start, so its active state mirrors the saved sound
    /// setting when the scene opens.
    /// </summary>
    public UnityEngine.GameObject BGMBOX;
    /// <summary>
    /// Raw roll of the most recent draw. Its range depends on the tier (0..120, 0..115 or 1..105),
    /// and it is printed to the console after mapping.
    /// </summary>
    public int A = 0;
    /// <summary>
    /// Result number of the most recent draw, 1..65, which picks both chara_NN to show and
    /// GacyaFlag.G_NN to increment. It stays set between draws. Every roll value in each tier
    /// assigns it, so the starting 0 never reaches the reveal.
    /// </summary>
    public int B = 0;
    /// <summary>
    /// Last object hit by CLICK. It is overwritten on every left mouse press, and set to null when
    /// nothing is hit.
    /// </summary>
    public UnityEngine.GameObject sc;
    /// <summary>
    /// Confirmation dialog and its label, shown by select01..03 and cleared by OK01..03 or NO.
    /// </summary>
    public UnityEngine.GameObject speak;
    public UILabel speaktext;
    /// <summary>
    /// Result dialog and its label, filled by the draw coroutines and cleared by SpeakFalse.
    /// </summary>
    public UnityEngine.GameObject speak2;
    public UILabel speaktext2;
    /// <summary>
    /// Per-tier confirm buttons. Each select method activates exactly one of them and deactivates
    /// the other two, so only that tier's confirmation is reachable.
    /// </summary>
    public UnityEngine.GameObject buttun_ok1;
    public UnityEngine.GameObject buttun_ok2;
    public UnityEngine.GameObject buttun_ok3;
    /// <summary>
    /// Per-tier draw buttons activated by OK01..03. Every draw coroutine hides all three when it
    /// starts.
    /// </summary>
    public UnityEngine.GameObject buttun_gacya1;
    public UnityEngine.GameObject buttun_gacya2;
    public UnityEngine.GameObject buttun_gacya3;
    /// <summary>
    /// Shown 0.6 seconds after a result appears, and hidden again by SpeakFalse together with the
    /// result.
    /// </summary>
    public UnityEngine.GameObject buttun_ok;
    /// <summary>
    /// Main menu. It is hidden while a dialog or draw is in progress and shown again by NO or
    /// SpeakFalse.
    /// </summary>
    public UnityEngine.GameObject menu;
    /// <summary>
    /// Quit confirmation panel, shown by Shutdown and hidden by Select_NO.
    /// </summary>
    public UnityEngine.GameObject lastmessage;
    /// <summary>
    /// Its sprite name is rewritten every frame in Update from StageSaveFlag.soundONOFF, and also
    /// set immediately in SoundONOFF.
    /// </summary>
    public UISprite BGMicon_onoff;
    /// <summary>
    /// Source that SoundONOFF mutes and stops or resumes, with BGMBASE deactivated or activated
    /// alongside it.
    /// </summary>
    public UnityEngine.AudioSource BGMONOFF;
    public UnityEngine.GameObject BGMBASE;
    /// <summary>
    /// Always switched as a pair: ENDicon_on is shown while the menu is available and ENDicon_off
    /// while a dialog or result is open.
    /// </summary>
    public UnityEngine.GameObject ENDicon_on;
    public UnityEngine.GameObject ENDicon_off;
    /// <summary>
    /// Shows GacyaFlag.money. It is refreshed every frame in Update, so deductions from OK01..03
    /// appear on the next frame.
    /// </summary>
    public UILabel Moneytext;
    /// <summary>
    /// Tier selection area, hidden once a tier is confirmed and shown again by SpeakFalse.
    /// </summary>
    public UnityEngine.GameObject select;
    /// <summary>
    /// Its legacy Animation component plays the opening clip at the start of each draw, and
    /// SpeakFalse deactivates it afterwards.
    /// </summary>
    public UnityEngine.GameObject obj_gacya00;
    public UnityEngine.GameObject obj_gacya01;
    public UnityEngine.GameObject obj_gacya02;
    public UnityEngine.GameObject obj_gacya03;
    /// <summary>
    /// Flash effect activated 0.5 seconds into each draw and deactivated by SpeakFalse.
    /// </summary>
    public UnityEngine.GameObject obj_flash;
    /// <summary>
    /// Result objects. The number in each name equals the value of B that activates it. SpeakFalse
    /// deactivates all 65, so only the next result is visible.
    /// </summary>
    public UnityEngine.GameObject chara_01;
    public UnityEngine.GameObject chara_02;
    public UnityEngine.GameObject chara_03;
    public UnityEngine.GameObject chara_04;
    public UnityEngine.GameObject chara_05;
    public UnityEngine.GameObject chara_06;
    public UnityEngine.GameObject chara_07;
    public UnityEngine.GameObject chara_08;
    public UnityEngine.GameObject chara_09;
    public UnityEngine.GameObject chara_10;
    public UnityEngine.GameObject chara_11;
    public UnityEngine.GameObject chara_12;
    public UnityEngine.GameObject chara_13;
    public UnityEngine.GameObject chara_14;
    public UnityEngine.GameObject chara_15;
    public UnityEngine.GameObject chara_16;
    public UnityEngine.GameObject chara_17;
    public UnityEngine.GameObject chara_18;
    public UnityEngine.GameObject chara_19;
    public UnityEngine.GameObject chara_20;
    public UnityEngine.GameObject chara_21;
    public UnityEngine.GameObject chara_22;
    public UnityEngine.GameObject chara_23;
    public UnityEngine.GameObject chara_24;
    public UnityEngine.GameObject chara_25;
    public UnityEngine.GameObject chara_26;
    public UnityEngine.GameObject chara_27;
    public UnityEngine.GameObject chara_28;
    public UnityEngine.GameObject chara_29;
    public UnityEngine.GameObject chara_30;
    public UnityEngine.GameObject chara_31;
    public UnityEngine.GameObject chara_32;
    public UnityEngine.GameObject chara_33;
    public UnityEngine.GameObject chara_34;
    public UnityEngine.GameObject chara_35;
    public UnityEngine.GameObject chara_36;
    public UnityEngine.GameObject chara_37;
    public UnityEngine.GameObject chara_38;
    public UnityEngine.GameObject chara_39;
    public UnityEngine.GameObject chara_40;
    public UnityEngine.GameObject chara_41;
    public UnityEngine.GameObject chara_42;
    public UnityEngine.GameObject chara_43;
    public UnityEngine.GameObject chara_44;
    public UnityEngine.GameObject chara_45;
    public UnityEngine.GameObject chara_46;
    public UnityEngine.GameObject chara_47;
    public UnityEngine.GameObject chara_48;
    public UnityEngine.GameObject chara_49;
    public UnityEngine.GameObject chara_50;
    public UnityEngine.GameObject chara_51;
    public UnityEngine.GameObject chara_52;
    public UnityEngine.GameObject chara_53;
    public UnityEngine.GameObject chara_54;
    public UnityEngine.GameObject chara_55;
    public UnityEngine.GameObject chara_56;
    public UnityEngine.GameObject chara_57;
    public UnityEngine.GameObject chara_58;
    public UnityEngine.GameObject chara_59;
    public UnityEngine.GameObject chara_60;
    public UnityEngine.GameObject chara_61;
    public UnityEngine.GameObject chara_62;
    public UnityEngine.GameObject chara_63;
    public UnityEngine.GameObject chara_64;
    public UnityEngine.GameObject chara_65;
    /// <summary>
    /// Applies the saved sound setting once when the scene starts: 0 activates BGMBOX and plays the
    /// background music. Any value other than 0 or 1 leaves audioSource2 and BGMBOX as they were
    /// placed in the scene.
    /// </summary>
    public virtual void Start() {
        if (StageSaveFlag.soundONOFF == 0) {
            this.BGMBOX.SetActive(true);
            audioSource2.mute = false;
            audioSource2.Play();
        }
        // Value 1 mutes and stops the music and hides BGMBOX. Because mute is set as well as Stop,
        // the source stays silent even if Play is called on it while muted.
        if (StageSaveFlag.soundONOFF == 1) {
            audioSource2.mute = true;
            audioSource2.Stop();
            this.BGMBOX.SetActive(false);
        }
    }
    /// <summary>
    /// Polls each frame: it syncs the sound icon and money label, and on a left mouse press
    /// raycasts to find whether a draw button was clicked.
    /// </summary>
    public virtual void Update() {
        if (StageSaveFlag.soundONOFF == 0) BGMicon_onoff.spriteName = "icon_sound";
        if (StageSaveFlag.soundONOFF == 1) BGMicon_onoff.spriteName = "icon_sound-";
        // Rewritten every frame, so any change to GacyaFlag.money is displayed without extra
        // calls.
        Moneytext.text = GacyaFlag.money.ToString();
        if (UnityEngine.Input.GetMouseButtonDown(0)) {
            // CLICK returns null when the ray hits nothing. Unity's bool conversion for GameObject
            // treats null and destroyed objects as false, so the method returns early.
            sc = CLICK();
            if (!sc) return;
            // Matching is by GameObject name only, so any object with a collider and one of these
            // names starts the corresponding draw coroutine. Clip 0 plays before the coroutine
            // starts.
            if (sc.name == "button_01") {
                BGMplay(0);
                StartCoroutine_Auto(gacya_01());
            }
            if (sc.name == "button_02") {
                BGMplay(0);
                StartCoroutine_Auto(gacya_02());
            }
            if (sc.name == "button_03") {
                BGMplay(0);
                StartCoroutine_Auto(gacya_03());
            }
        }
    }
    /// <summary>
    /// Casts a ray from the main camera through the mouse position. It returns the GameObject of
    /// the first collider within 100 world units, or null when none is hit.
    /// </summary>
    public virtual UnityEngine.GameObject CLICK() {
        UnityEngine.Ray ray = default(UnityEngine.Ray);
        UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
        ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
        // Physics.Raycast only hits 3D colliders, so the draw buttons need one for Update to
        // detect them.
        if (UnityEngine.Physics.Raycast(ray, out hit, 100.0f)) {
            return hit.collider.gameObject;
        }
        // Null signals that nothing was hit, and Update checks for it before reading the name.
        return null;
    }
    /// <summary>
    /// First step of a tier-1 draw. It opens the confirmation dialog, hides the menu and activates
    /// only buttun_ok1, so the next confirmation goes to OK01 rather than the other tiers.
    /// </summary>
    public virtual void select01() {
        BGMplay(0);
        speak.SetActive(true);
        speaktext.text = "　ノーマルガチャを回しますか？";
        // Swapped as a pair with ENDicon_off; NO and SpeakFalse swap them back.
        ENDicon_on.SetActive(false);
        ENDicon_off.SetActive(true);
        menu.SetActive(false);
        buttun_ok1.SetActive(true);
        buttun_ok2.SetActive(false);
        buttun_ok3.SetActive(false);
    }
    /// <summary>
    /// Tier-2 counterpart of select01. It activates only buttun_ok2, so confirmation reaches OK02.
    /// </summary>
    public virtual void select02() {
        BGMplay(0);
        speak.SetActive(true);
        speaktext.text = "　レアガチャを回しますか？";
        ENDicon_on.SetActive(false);
        ENDicon_off.SetActive(true);
        menu.SetActive(false);
        buttun_ok1.SetActive(false);
        buttun_ok2.SetActive(true);
        buttun_ok3.SetActive(false);
    }
    /// <summary>
    /// Tier-3 counterpart of select01. It activates only buttun_ok3, so confirmation reaches OK03.
    /// </summary>
    public virtual void select03() {
        BGMplay(0);
        speak.SetActive(true);
        speaktext.text = "　激レアガチャを回しますか？";
        ENDicon_on.SetActive(false);
        ENDicon_off.SetActive(true);
        menu.SetActive(false);
        buttun_ok1.SetActive(false);
        buttun_ok2.SetActive(false);
        buttun_ok3.SetActive(true);
    }
    /// <summary>
    /// Confirms tier 1: closes the dialog, reveals buttun_gacya1, hides the selection area and
    /// charges 100. The draw itself starts only when Update sees a click on the button_01 object.
    /// </summary>
    public virtual void OK01() {
        BGMplay(0);
        speaktext.text = string.Empty;
        speak.SetActive(false);
        buttun_gacya1.SetActive(true);
        select.SetActive(false);
        // Nothing here compares the balance with the price before subtracting, so a balance of 60
        // becomes -40. The new value is then written under the money key so it survives a restart.
        GacyaFlag.money -= 100;
        // Shutdown writes to this same PlayerPrefs key. SetInt stores the value in Unity's
        // preference store, which reaches disk when Unity flushes preferences or PlayerPrefs.Save
        // is called.
        UnityEngine.PlayerPrefs.SetInt("「金」", GacyaFlag.money);
    }
    /// <summary>
    /// Tier-2 confirmation. It follows the same steps as OK01 but reveals buttun_gacya2 and charges
    /// 1000.
    /// </summary>
    public virtual void OK02() {
        BGMplay(0);
        speaktext.text = string.Empty;
        speak.SetActive(false);
        buttun_gacya2.SetActive(true);
        select.SetActive(false);
        // No comparison precedes this subtraction either, so a balance of 700 becomes -300.
        GacyaFlag.money -= 1000;
        UnityEngine.PlayerPrefs.SetInt("「金」", GacyaFlag.money);
    }
    /// <summary>
    /// Tier-3 confirmation. It follows the same steps as OK01 but reveals buttun_gacya3 and charges
    /// 3000.
    /// </summary>
    public virtual void OK03() {
        BGMplay(0);
        speaktext.text = string.Empty;
        speak.SetActive(false);
        buttun_gacya3.SetActive(true);
        select.SetActive(false);
        // A balance of 3500 becomes 500, and a balance of 2000 becomes -1000.
        GacyaFlag.money -= 3000;
        UnityEngine.PlayerPrefs.SetInt("「金」", GacyaFlag.money);
    }
    /// <summary>
    /// Tier-1 draw, run as a coroutine from Update. It rolls A in 0..120 (121 equally likely
    /// values) and maps it to B. Result 1 covers A 0..5 (6/121, about 5.0%), and results 2..20
    /// cover five values each (5/121, about 4.1%). Results 21..40 cover one value each (1/121),
    /// about 16.5% in total.
    /// </summary>
    public virtual System.Collections.IEnumerator gacya_01() {
        // Random.Range with int arguments excludes the upper bound, so 121 yields 0..120.
        A = UnityEngine.Random.Range(0, 121);
        // Examples: A=3 gives B=1, A=57 falls in 56..60 and gives B=12, A=101 gives B=21, and
        // A=120 gives B=40. The ranges do not overlap, so exactly one assignment runs.
        if (A < 6) B = 1;
        if (6 <= A && A < 11) B = 2;
        if (11 <= A && A < 16) B = 3;
        if (16 <= A && A < 21) B = 4;
        if (21 <= A && A < 26) B = 5;
        if (26 <= A && A < 31) B = 6;
        if (31 <= A && A < 36) B = 7;
        if (36 <= A && A < 41) B = 8;
        if (41 <= A && A < 46) B = 9;
        if (46 <= A && A < 51) B = 10;
        if (51 <= A && A < 56) B = 11;
        if (56 <= A && A < 61) B = 12;
        if (61 <= A && A < 66) B = 13;
        if (66 <= A && A < 71) B = 14;
        if (71 <= A && A < 76) B = 15;
        if (76 <= A && A < 81) B = 16;
        if (81 <= A && A < 86) B = 17;
        if (86 <= A && A < 91) B = 18;
        if (91 <= A && A < 96) B = 19;
        if (96 <= A && A < 101) B = 20;
        // From here each single roll value selects one result, so results 21..40 are each five
        // times rarer than results 2..20.
        if (A == 101) B = 21;
        if (A == 102) B = 22;
        if (A == 103) B = 23;
        if (A == 104) B = 24;
        if (A == 105) B = 25;
        if (A == 106) B = 26;
        if (A == 107) B = 27;
        if (A == 108) B = 28;
        if (A == 109) B = 29;
        if (A == 110) B = 30;
        if (A == 111) B = 31;
        if (A == 112) B = 32;
        if (A == 113) B = 33;
        if (A == 114) B = 34;
        if (A == 115) B = 35;
        if (A == 116) B = 36;
        if (A == 117) B = 37;
        if (A == 118) B = 38;
        if (A == 119) B = 39;
        if (A == 120) B = 40;
        // Logs the raw roll, not B, to the console.
        UnityEngine.MonoBehaviour.print(A);
        // Clip 2 accompanies the opening. Clip 1 replaces it at the reveal, because both go
        // through audioSource.
        BGMplay(2);
        // Hiding every draw button and the menu at the start keeps them off screen during the
        // animation.
        buttun_gacya1.SetActive(false);
        buttun_gacya2.SetActive(false);
        buttun_gacya3.SetActive(false);
        menu.SetActive(false);
        obj_gacya00.SetActive(true);
        // Uses the legacy Animation component; CrossFade blends into the named clip over 0.3
        // seconds.
        obj_gacya00.animation.CrossFade("gacya@open", 0.3f);
        // The reveal waits 0.5 seconds so the opening clip plays before the flash and the result
        // appear.
        yield return new UnityEngine.WaitForSeconds(0.5f);
        obj_flash.SetActive(true);
        obj_flash.animation.CrossFade("flash@biim", 0.3f);
        // The reveal cue replaces the opening clip on audioSource.
        BGMplay(1);
        speak2.SetActive(true);
        buttun_gacya1.SetActive(false);
        buttun_gacya2.SetActive(false);
        buttun_gacya3.SetActive(false);
        // Only the block whose number equals B runs. Each block activates its result object,
        // writes the result text, plays that object's animation and adds one to its GacyaFlag
        // counter.
        if (B == 1) {
            chara_01.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　　NO.1 ミコ";
            chara_01.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_01++;
        }
        if (B == 2) {
            chara_02.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　NO.2 タロウマル";
            chara_02.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_02++;
        }
        if (B == 3) {
            chara_03.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　NO.3 ルナール先輩";
            chara_03.animation.CrossFade("chara_runaru@action01", 0.3f);
            GacyaFlag.G_03++;
        }
        if (B == 4) {
            chara_04.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　NO.4 サギヤマ部長";
            chara_04.animation.CrossFade("chara_bucyo@think", 0.3f);
            GacyaFlag.G_04++;
        }
        if (B == 5) {
            chara_05.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　　NO.5 ミワさん";
            chara_05.animation.CrossFade("chara_miwa@action01", 0.3f);
            GacyaFlag.G_05++;
        }
        if (B == 6) {
            chara_06.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　NO.6 ホマレ部長";
            chara_06.animation.CrossFade("chara_homare@action01", 0.3f);
            GacyaFlag.G_06++;
        }
        if (B == 7) {
            chara_07.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　NO.7 カガミシマ生徒会長";
            chara_07.animation.CrossFade("chara_kaicyo@think", 0.3f);
            GacyaFlag.G_07++;
        }
        if (B == 8) {
            chara_08.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　　NO.8 シオ";
            chara_08.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_08++;
        }
        if (B == 9) {
            chara_09.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　NO.9 ミコ（夏）";
            chara_09.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_09++;
        }
        if (B == 10) {
            chara_10.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　NO.10 タロウマル（夏）";
            chara_10.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_10++;
        }
        if (B == 11) {
            chara_11.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　NO.11 ルナール先輩（夏）";
            chara_11.animation.CrossFade("chara_runaru@action01", 0.3f);
            GacyaFlag.G_11++;
        }
        if (B == 12) {
            chara_12.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　NO.12 サギヤマ部長（夏）";
            chara_12.animation.CrossFade("chara_bucyo@think", 0.3f);
            GacyaFlag.G_12++;
        }
        if (B == 13) {
            chara_13.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　NO.13 ミワさん（夏）";
            chara_13.animation.CrossFade("chara_miwa@action01", 0.3f);
            GacyaFlag.G_13++;
        }
        if (B == 14) {
            chara_14.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　NO.14 ホマレ部長（夏）";
            chara_14.animation.CrossFade("chara_homare@action01", 0.3f);
            GacyaFlag.G_14++;
        }
        if (B == 15) {
            chara_15.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\nNO.15 カガミシマ生徒会長（夏）";
            chara_15.animation.CrossFade("chara_kaicyo@think", 0.3f);
            GacyaFlag.G_15++;
        }
        // Results 16..20 only activate their object and set the text; no animation is cross-faded
        // for them.
        if (B == 16) {
            chara_16.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　　NO.16 灰猫";
            GacyaFlag.G_16++;
        }
        if (B == 17) {
            chara_17.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　　NO.17 黒猫";
            GacyaFlag.G_17++;
        }
        if (B == 18) {
            chara_18.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　　NO.18 トラ猫";
            GacyaFlag.G_18++;
        }
        if (B == 19) {
            chara_19.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　　NO.19 白猫";
            GacyaFlag.G_19++;
        }
        if (B == 20) {
            chara_20.SetActive(true);
            speaktext2.text = "　　　ノーマルＧＥＴ\n　　　　NO.20 箱";
            GacyaFlag.G_20++;
        }
        if (B == 21) {
            chara_21.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.21 ミコ（メイド）";
            chara_21.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_21++;
        }
        if (B == 22) {
            chara_22.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.22 タロウマル（ナイト）";
            chara_22.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_22++;
        }
        if (B == 23) {
            chara_23.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.23 ルナール先輩（巫女）";
            chara_23.animation.CrossFade("chara_runaru@action01", 0.3f);
            GacyaFlag.G_23++;
        }
        if (B == 24) {
            chara_24.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.24 サギヤマ部長（商人）";
            chara_24.animation.CrossFade("chara_bucyo@think", 0.3f);
            GacyaFlag.G_24++;
        }
        if (B == 25) {
            chara_25.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.25 ミワさん（白衣）";
            chara_25.animation.CrossFade("chara_miwa@action01", 0.3f);
            GacyaFlag.G_25++;
        }
        if (B == 26) {
            chara_26.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.26 ホマレ部長（執事）";
            chara_26.animation.CrossFade("chara_homare@action01", 0.3f);
            GacyaFlag.G_26++;
        }
        if (B == 27) {
            chara_27.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\nNO.27 カガミシマ生徒会長（鳥）";
            chara_27.animation.CrossFade("chara_kaicyo@think", 0.3f);
            GacyaFlag.G_27++;
        }
        if (B == 28) {
            chara_28.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.28 シオ（体操着）";
            chara_28.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_28++;
        }
        if (B == 29) {
            chara_29.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.29 ミコ（チャイナ服）";
            chara_29.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_29++;
        }
        if (B == 30) {
            chara_30.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\nNO.30 タロウマル（ミリタリー）";
            chara_30.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_30++;
        }
        if (B == 31) {
            chara_31.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.31 ルナール先輩（バニー）";
            chara_31.animation.CrossFade("chara_runaru@action01", 0.3f);
            GacyaFlag.G_31++;
        }
        if (B == 32) {
            chara_32.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.32 サギヤマ部長（白衣）";
            chara_32.animation.CrossFade("chara_bucyo@think", 0.3f);
            GacyaFlag.G_32++;
        }
        if (B == 33) {
            chara_33.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.33 ミワさん（山伏）";
            chara_33.animation.CrossFade("chara_miwa@action01", 0.3f);
            GacyaFlag.G_33++;
        }
        if (B == 34) {
            chara_34.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.34 ホマレ部長（甲冑）";
            chara_34.animation.CrossFade("chara_homare@action01", 0.3f);
            GacyaFlag.G_34++;
        }
        if (B == 35) {
            chara_35.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\nNO.35 カガミシマ生徒会長（猫）";
            chara_35.animation.CrossFade("chara_kaicyo@think", 0.3f);
            GacyaFlag.G_35++;
        }
        if (B == 36) {
            chara_36.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.36 シオ（忍者）";
            chara_36.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_36++;
        }
        if (B == 37) {
            chara_37.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.37 ミナミちゃん";
            chara_37.animation.CrossFade("chara_minami@panic", 0.3f);
            GacyaFlag.G_37++;
        }
        if (B == 38) {
            chara_38.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　　NO.38 タクトくん";
            chara_38.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_38++;
        }
        if (B == 39) {
            chara_39.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.39 ミナミちゃん（夏）";
            chara_39.animation.CrossFade("chara_minami@panic", 0.3f);
            GacyaFlag.G_39++;
        }
        if (B == 40) {
            chara_40.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.40 タクトくん（夏）";
            chara_40.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_40++;
        }
        // Counters are saved right after the increment and before the final wait. They are
        // therefore written even if the scene is left during the 0.6 seconds and the coroutine
        // stops.
        SAVE();
        yield return new UnityEngine.WaitForSeconds(0.6f);
        // Showing buttun_ok ends the sequence. SpeakFalse hides it again together with the result.
        buttun_ok.SetActive(true);
    }
    /// <summary>
    /// Tier-2 draw, with the same sequence as gacya_01. A is in 0..115 (116 values). Result 21
    /// covers A 0..5 (6/116), and results 22..40 cover five values each (5/116, about 4.3%).
    /// Results 41..55 cover one value each, about 12.9% together.
    /// </summary>
    public virtual System.Collections.IEnumerator gacya_02() {
        A = UnityEngine.Random.Range(0, 116);
        // Examples: A=0 gives B=21, A=48 falls in 46..50 and gives B=30, and A=115 gives B=55.
        if (A < 6) B = 21;
        if (6 <= A && A < 11) B = 22;
        if (11 <= A && A < 16) B = 23;
        if (16 <= A && A < 21) B = 24;
        if (21 <= A && A < 26) B = 25;
        if (26 <= A && A < 31) B = 26;
        if (31 <= A && A < 36) B = 27;
        if (36 <= A && A < 41) B = 28;
        if (41 <= A && A < 46) B = 29;
        if (46 <= A && A < 51) B = 30;
        if (51 <= A && A < 56) B = 31;
        if (56 <= A && A < 61) B = 32;
        if (61 <= A && A < 66) B = 33;
        if (66 <= A && A < 71) B = 34;
        if (71 <= A && A < 76) B = 35;
        if (76 <= A && A < 81) B = 36;
        if (81 <= A && A < 86) B = 37;
        if (86 <= A && A < 91) B = 38;
        if (91 <= A && A < 96) B = 39;
        if (96 <= A && A < 101) B = 40;
        // One roll value per result from here on, mapping A 101..115 to results 41..55.
        if (A == 101) B = 41;
        if (A == 102) B = 42;
        if (A == 103) B = 43;
        if (A == 104) B = 44;
        if (A == 105) B = 45;
        if (A == 106) B = 46;
        if (A == 107) B = 47;
        if (A == 108) B = 48;
        if (A == 109) B = 49;
        if (A == 110) B = 50;
        if (A == 111) B = 51;
        if (A == 112) B = 52;
        if (A == 113) B = 53;
        if (A == 114) B = 54;
        if (A == 115) B = 55;
        UnityEngine.MonoBehaviour.print(A);
        BGMplay(2);
        buttun_gacya1.SetActive(false);
        buttun_gacya2.SetActive(false);
        buttun_gacya3.SetActive(false);
        menu.SetActive(false);
        obj_gacya00.SetActive(true);
        obj_gacya00.animation.CrossFade("gacya@open", 0.3f);
        yield return new UnityEngine.WaitForSeconds(0.5f);
        obj_flash.SetActive(true);
        obj_flash.animation.CrossFade("flash@biim", 0.3f);
        BGMplay(1);
        speak2.SetActive(true);
        buttun_gacya1.SetActive(false);
        buttun_gacya2.SetActive(false);
        buttun_gacya3.SetActive(false);
        // Results 21..40 repeat the blocks of gacya_01. Only B values reachable in this tier
        // (21..55) have blocks here.
        if (B == 21) {
            chara_21.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.21 ミコ（メイド）";
            chara_21.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_21++;
        }
        if (B == 22) {
            chara_22.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.22 タロウマル（ナイト）";
            chara_22.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_22++;
        }
        if (B == 23) {
            chara_23.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.23 ルナール先輩（巫女）";
            chara_23.animation.CrossFade("chara_runaru@action01", 0.3f);
            GacyaFlag.G_23++;
        }
        if (B == 24) {
            chara_24.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.24 サギヤマ部長（商人）";
            chara_24.animation.CrossFade("chara_bucyo@think", 0.3f);
            GacyaFlag.G_24++;
        }
        if (B == 25) {
            chara_25.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.25 ミワさん（白衣）";
            chara_25.animation.CrossFade("chara_miwa@action01", 0.3f);
            GacyaFlag.G_25++;
        }
        if (B == 26) {
            chara_26.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.26 ホマレ部長（執事）";
            chara_26.animation.CrossFade("chara_homare@action01", 0.3f);
            GacyaFlag.G_26++;
        }
        if (B == 27) {
            chara_27.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\nNO.27 カガミシマ生徒会長（鳥）";
            chara_27.animation.CrossFade("chara_kaicyo@think", 0.3f);
            GacyaFlag.G_27++;
        }
        if (B == 28) {
            chara_28.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.28 シオ（体操着）";
            chara_28.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_28++;
        }
        if (B == 29) {
            chara_29.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.29 ミコ（チャイナ服）";
            chara_29.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_29++;
        }
        if (B == 30) {
            chara_30.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\nNO.30 タロウマル（ミリタリー）";
            chara_30.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_30++;
        }
        if (B == 31) {
            chara_31.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.31 ルナール先輩（バニー）";
            chara_31.animation.CrossFade("chara_runaru@action01", 0.3f);
            GacyaFlag.G_31++;
        }
        if (B == 32) {
            chara_32.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.32 サギヤマ部長（白衣）";
            chara_32.animation.CrossFade("chara_bucyo@think", 0.3f);
            GacyaFlag.G_32++;
        }
        if (B == 33) {
            chara_33.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.33 ミワさん（山伏）";
            chara_33.animation.CrossFade("chara_miwa@action01", 0.3f);
            GacyaFlag.G_33++;
        }
        if (B == 34) {
            chara_34.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.34 ホマレ部長（甲冑）";
            chara_34.animation.CrossFade("chara_homare@action01", 0.3f);
            GacyaFlag.G_34++;
        }
        if (B == 35) {
            chara_35.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\nNO.35 カガミシマ生徒会長（猫）";
            chara_35.animation.CrossFade("chara_kaicyo@think", 0.3f);
            GacyaFlag.G_35++;
        }
        if (B == 36) {
            chara_36.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.36 シオ（忍者）";
            chara_36.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_36++;
        }
        if (B == 37) {
            chara_37.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.37 ミナミちゃん";
            chara_37.animation.CrossFade("chara_minami@panic", 0.3f);
            GacyaFlag.G_37++;
        }
        if (B == 38) {
            chara_38.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　　NO.38 タクトくん";
            chara_38.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_38++;
        }
        if (B == 39) {
            chara_39.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.39 ミナミちゃん（夏）";
            chara_39.animation.CrossFade("chara_minami@panic", 0.3f);
            GacyaFlag.G_39++;
        }
        if (B == 40) {
            chara_40.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.40 タクトくん（夏）";
            chara_40.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_40++;
        }
        // Results 41..55 are reachable from this tier and from gacya_03, which has its own copies
        // of these blocks with its own text and animation choices.
        if (B == 41) {
            chara_41.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.41 ミコ（私服）";
            chara_41.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_41++;
        }
        if (B == 42) {
            chara_42.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.42 タロウマル（私服）";
            chara_42.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_42++;
        }
        if (B == 43) {
            chara_43.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.43 ルナール先輩（私服）";
            chara_43.animation.CrossFade("chara_runaru@action01", 0.3f);
            GacyaFlag.G_43++;
        }
        if (B == 44) {
            chara_44.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.44 サギヤマ部長（私服）";
            chara_44.animation.CrossFade("chara_bucyo@think", 0.3f);
            GacyaFlag.G_44++;
        }
        if (B == 45) {
            chara_45.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.45 ミワさん（私服）";
            chara_45.animation.CrossFade("chara_miwa@action01", 0.3f);
            GacyaFlag.G_45++;
        }
        if (B == 46) {
            chara_46.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.46 ホマレ部長（私服）";
            chara_46.animation.CrossFade("chara_homare@action01", 0.3f);
            GacyaFlag.G_46++;
        }
        if (B == 47) {
            chara_47.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\nNO.47 カガミシマ生徒会長(私服)";
            chara_47.animation.CrossFade("chara_kaicyo@think", 0.3f);
            GacyaFlag.G_47++;
        }
        if (B == 48) {
            chara_48.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.48 シオ（私服）";
            chara_48.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_48++;
        }
        if (B == 49) {
            chara_49.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.49 ミナミちゃん（私服）";
            chara_49.animation.CrossFade("chara_minami@panic", 0.3f);
            GacyaFlag.G_49++;
        }
        if (B == 50) {
            chara_50.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.50 タクトくん（私服）";
            chara_50.animation.CrossFade("chara_takuto@idel", 0.3f);
            GacyaFlag.G_50++;
        }
        if (B == 51) {
            chara_51.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.51 ルシウムちゃん";
            chara_51.animation.CrossFade("chara_lcium@idel", 0.3f);
            GacyaFlag.G_51++;
        }
        if (B == 52) {
            chara_52.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.52 ナガラ先生";
            chara_52.animation.CrossFade("chara_nagara@idel", 0.3f);
            GacyaFlag.G_52++;
        }
        if (B == 53) {
            chara_53.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.53 ミコ（男装）";
            chara_53.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_53++;
        }
        if (B == 54) {
            chara_54.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.54 タロウマル（女装）";
            chara_54.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_54++;
        }
        if (B == 55) {
            chara_55.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.55 カスミさま";
            chara_55.animation.CrossFade("chara_kasumi@idel", 0.3f);
            GacyaFlag.G_55++;
        }
        // Persists all counters immediately after the single increment, as gacya_01 does.
        SAVE();
        yield return new UnityEngine.WaitForSeconds(0.6f);
        buttun_ok.SetActive(true);
    }
    /// <summary>
    /// Top-tier pull. A is in 1..105, which gives 105 values.
    /// </summary>
    public virtual System.Collections.IEnumerator gacya_03() {
        // Weights out of 105: B=21..40 cover A 1..20, one value each (1/105). B=41..55 cover A
        // 21..95, five values each (5/105, so S-rare totals 75/105). B=56..65 cover A 96..105, one
        // value each (1/105).
        A = UnityEngine.Random.Range(1, 106);
        // Examples: A=1 gives B=21, A=23 falls in 21..25 and gives B=41, and A=100 gives B=60.
        if (A == 1) B = 21;
        if (A == 2) B = 22;
        if (A == 3) B = 23;
        if (A == 4) B = 24;
        if (A == 5) B = 25;
        if (A == 6) B = 26;
        if (A == 7) B = 27;
        if (A == 8) B = 28;
        if (A == 9) B = 29;
        if (A == 10) B = 30;
        if (A == 11) B = 31;
        if (A == 12) B = 32;
        if (A == 13) B = 33;
        if (A == 14) B = 34;
        if (A == 15) B = 35;
        if (A == 16) B = 36;
        if (A == 17) B = 37;
        if (A == 18) B = 38;
        if (A == 19) B = 39;
        if (A == 20) B = 40;
        if (21 <= A && A < 26) B = 41;
        if (26 <= A && A < 31) B = 42;
        if (31 <= A && A < 36) B = 43;
        if (36 <= A && A < 41) B = 44;
        if (41 <= A && A < 46) B = 45;
        if (46 <= A && A < 51) B = 46;
        if (51 <= A && A < 56) B = 47;
        if (56 <= A && A < 61) B = 48;
        if (61 <= A && A < 66) B = 49;
        if (66 <= A && A < 71) B = 50;
        if (71 <= A && A < 76) B = 51;
        if (76 <= A && A < 81) B = 52;
        if (81 <= A && A < 86) B = 53;
        if (86 <= A && A < 91) B = 54;
        if (91 <= A && A < 96) B = 55;
        // Roll values 96..105 each select one of results 56..65.
        if (A == 96) B = 56;
        if (A == 97) B = 57;
        if (A == 98) B = 58;
        if (A == 99) B = 59;
        if (A == 100) B = 60;
        if (A == 101) B = 61;
        if (A == 102) B = 62;
        if (A == 103) B = 63;
        if (A == 104) B = 64;
        if (A == 105) B = 65;
        // Logs the raw roll. The rest of the opening sequence matches the other tiers.
        UnityEngine.MonoBehaviour.print(A);
        BGMplay(2);
        buttun_gacya1.SetActive(false);
        buttun_gacya2.SetActive(false);
        buttun_gacya3.SetActive(false);
        menu.SetActive(false);
        obj_gacya00.SetActive(true);
        obj_gacya00.animation.CrossFade("gacya@open", 0.3f);
        yield return new UnityEngine.WaitForSeconds(0.5f);
        obj_flash.SetActive(true);
        obj_flash.animation.CrossFade("flash@biim", 0.3f);
        BGMplay(1);
        speak2.SetActive(true);
        buttun_gacya1.SetActive(false);
        buttun_gacya2.SetActive(false);
        buttun_gacya3.SetActive(false);
        // This tier needs blocks for 21..65. Results 1..20 cannot occur, because A never falls
        // below 1.
        if (B == 21) {
            chara_21.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.21 ミコ（メイド）";
            chara_21.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_21++;
        }
        if (B == 22) {
            chara_22.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.22 タロウマル（ナイト）";
            chara_22.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_22++;
        }
        if (B == 23) {
            chara_23.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.23 ルナール先輩（巫女）";
            chara_23.animation.CrossFade("chara_runaru@action01", 0.3f);
            GacyaFlag.G_23++;
        }
        if (B == 24) {
            chara_24.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.24 サギヤマ部長（商人）";
            chara_24.animation.CrossFade("chara_bucyo@think", 0.3f);
            GacyaFlag.G_24++;
        }
        if (B == 25) {
            chara_25.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.25 ミワさん（白衣）";
            chara_25.animation.CrossFade("chara_miwa@action01", 0.3f);
            GacyaFlag.G_25++;
        }
        if (B == 26) {
            chara_26.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.26 ホマレ部長（執事）";
            chara_26.animation.CrossFade("chara_homare@action01", 0.3f);
            GacyaFlag.G_26++;
        }
        if (B == 27) {
            chara_27.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\nNO.27 カガミシマ生徒会長（鳥）";
            chara_27.animation.CrossFade("chara_kaicyo@think", 0.3f);
            GacyaFlag.G_27++;
        }
        if (B == 28) {
            chara_28.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.28 シオ（体操着）";
            chara_28.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_28++;
        }
        if (B == 29) {
            chara_29.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.29 ミコ（チャイナ服）";
            chara_29.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_29++;
        }
        if (B == 30) {
            chara_30.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\nNO.30 タロウマル（ミリタリー）";
            chara_30.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_30++;
        }
        if (B == 31) {
            chara_31.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.31 ルナール先輩（バニー）";
            chara_31.animation.CrossFade("chara_runaru@action01", 0.3f);
            GacyaFlag.G_31++;
        }
        if (B == 32) {
            chara_32.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.32 サギヤマ部長（白衣）";
            chara_32.animation.CrossFade("chara_bucyo@think", 0.3f);
            GacyaFlag.G_32++;
        }
        if (B == 33) {
            chara_33.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.33 ミワさん（山伏）";
            chara_33.animation.CrossFade("chara_miwa@action01", 0.3f);
            GacyaFlag.G_33++;
        }
        if (B == 34) {
            chara_34.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.34 ホマレ部長（甲冑）";
            chara_34.animation.CrossFade("chara_homare@action01", 0.3f);
            GacyaFlag.G_34++;
        }
        if (B == 35) {
            chara_35.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\nNO.35 カガミシマ生徒会長（猫）";
            chara_35.animation.CrossFade("chara_kaicyo@think", 0.3f);
            GacyaFlag.G_35++;
        }
        if (B == 36) {
            chara_36.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.36 シオ（忍者）";
            chara_36.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_36++;
        }
        if (B == 37) {
            chara_37.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.37 ミナミちゃん";
            chara_37.animation.CrossFade("chara_minami@panic", 0.3f);
            GacyaFlag.G_37++;
        }
        if (B == 38) {
            chara_38.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　　NO.38 タクトくん";
            chara_38.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_38++;
        }
        if (B == 39) {
            chara_39.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　NO.39 ミナミちゃん（夏）";
            chara_39.animation.CrossFade("chara_minami@panic", 0.3f);
            GacyaFlag.G_39++;
        }
        if (B == 40) {
            chara_40.SetActive(true);
            speaktext2.text = "　　　レアＧＥＴ\n　　NO.40 タクトくん（夏）";
            chara_40.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_40++;
        }
        // Results 41..55 appear only in tiers 2 and 3; in this tier each covers five roll values.
        if (B == 41) {
            chara_41.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.41 ミコ（私服）";
            chara_41.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_41++;
        }
        if (B == 42) {
            chara_42.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.42 タロウマル（私服）";
            chara_42.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_42++;
        }
        if (B == 43) {
            chara_43.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.43 ルナール先輩（私服）";
            chara_43.animation.CrossFade("chara_runaru@action01", 0.3f);
            GacyaFlag.G_43++;
        }
        if (B == 44) {
            chara_44.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.44 サギヤマ部長（私服）";
            chara_44.animation.CrossFade("chara_bucyo@think", 0.3f);
            GacyaFlag.G_44++;
        }
        if (B == 45) {
            chara_45.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.45 ミワさん（私服）";
            chara_45.animation.CrossFade("chara_miwa@action01", 0.3f);
            GacyaFlag.G_45++;
        }
        if (B == 46) {
            chara_46.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.46 ホマレ部長（私服）";
            chara_46.animation.CrossFade("chara_homare@action01", 0.3f);
            GacyaFlag.G_46++;
        }
        if (B == 47) {
            chara_47.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\nNO.47 カガミシマ生徒会長(私服)";
            chara_47.animation.CrossFade("chara_kaicyo@think", 0.3f);
            GacyaFlag.G_47++;
        }
        if (B == 48) {
            chara_48.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.48 シオ（私服）";
            chara_48.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_48++;
        }
        if (B == 49) {
            chara_49.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.49 ミナミちゃん（私服）";
            chara_49.animation.CrossFade("chara_minami@panic", 0.3f);
            GacyaFlag.G_49++;
        }
        if (B == 50) {
            chara_50.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.50 タクトくん（私服）";
            chara_50.animation.CrossFade("chara_takuto@idel", 0.3f);
            GacyaFlag.G_50++;
        }
        if (B == 51) {
            chara_51.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.51 ルシウムさま";
            chara_51.animation.CrossFade("chara_lcium@idel", 0.3f);
            GacyaFlag.G_51++;
        }
        if (B == 52) {
            chara_52.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.52 ナガラ先生";
            chara_52.animation.CrossFade("chara_nagara@idel", 0.3f);
            GacyaFlag.G_52++;
        }
        if (B == 53) {
            chara_53.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.53 ミコ（男装）";
            chara_53.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_53++;
        }
        if (B == 54) {
            chara_54.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　NO.54 タロウマル（女装）";
            chara_54.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_54++;
        }
        if (B == 55) {
            chara_55.SetActive(true);
            speaktext2.text = "　　ＳレアＧＥＴ\n　　NO.55 カスミ嬢";
            chara_55.animation.CrossFade("chara_kasumi@idel", 0.3f);
            GacyaFlag.G_55++;
        }
        // Results 56..65 exist only in this tier, each with probability 1/105.
        if (B == 56) {
            chara_56.SetActive(true);
            speaktext2.text = "　ＳＳレアＧＥＴ\n　　NO.56 ミコ（春）";
            chara_56.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_56++;
        }
        if (B == 57) {
            chara_57.SetActive(true);
            speaktext2.text = "　ＳＳレアＧＥＴ\n　　NO.57 シオ（夏）";
            chara_57.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_57++;
        }
        if (B == 58) {
            chara_58.SetActive(true);
            speaktext2.text = "　ＳＳレアＧＥＴ\n　　NO.58 ミナミ（秋）";
            chara_58.animation.CrossFade("chara_minami@panic", 0.3f);
            GacyaFlag.G_58++;
        }
        if (B == 59) {
            chara_59.SetActive(true);
            speaktext2.text = "　ＳＳレアＧＥＴ\n　NO.59 タロウマル（冬）";
            chara_59.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_59++;
        }
        // Result 60 only activates its object and sets the text; like results 16..20, it plays no
        // animation.
        if (B == 60) {
            chara_60.SetActive(true);
            speaktext2.text = "　ＳＳレアＧＥＴ\n　　NO.60 ガチャ石";
            GacyaFlag.G_60++;
        }
        if (B == 61) {
            chara_61.SetActive(true);
            speaktext2.text = "　ＳＳレアＧＥＴ\n　　NO.61 火の鏡魔";
            chara_61.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_61++;
        }
        if (B == 62) {
            chara_62.SetActive(true);
            speaktext2.text = "　ＳＳレアＧＥＴ\n　　NO.62 地の鏡魔";
            chara_62.animation.CrossFade("chara_neo@action01", 0.3f);
            GacyaFlag.G_62++;
        }
        if (B == 63) {
            chara_63.SetActive(true);
            speaktext2.text = "　ＳＳレアＧＥＴ\n　　NO.63 風の鏡魔";
            chara_63.animation.CrossFade("chara_minami@panic", 0.3f);
            GacyaFlag.G_63++;
        }
        if (B == 64) {
            chara_64.SetActive(true);
            speaktext2.text = "　ＳＳレアＧＥＴ\n　NO.64 水の鏡魔";
            chara_64.animation.CrossFade("chara_taromaru@action01", 0.3f);
            GacyaFlag.G_64++;
        }
        if (B == 65) {
            chara_65.SetActive(true);
            speaktext2.text = "　ＳＳレアＧＥＴ\n　　NO.65 雲外鏡";
            chara_65.animation.CrossFade("chara_miko@action01", 0.3f);
            GacyaFlag.G_65++;
        }
        // Same persistence and 0.6 second delay before buttun_ok as the other tiers.
        SAVE();
        yield return new UnityEngine.WaitForSeconds(0.6f);
        buttun_ok.SetActive(true);
    }
    /// <summary>
    /// Cancels a tier selection before confirmation: it clears and hides the dialog and restores
    /// the menu and icons. No money has been deducted at this point, since only OK01..03 charge.
    /// </summary>
    public virtual void NO() {
        speaktext.text = string.Empty;
        speak.SetActive(false);
        menu.SetActive(true);
        ENDicon_on.SetActive(true);
        ENDicon_off.SetActive(false);
    }
    /// <summary>
    /// Closes a result and returns the screen to its selection state. It deactivates all 65 result
    /// objects rather than only chara_B, so it does not depend on which draw ran.
    /// </summary>
    public virtual void SpeakFalse() {
        speaktext2.text = string.Empty;
        speak2.SetActive(false);
        // The opening object and flash are turned off and stay inactive until the next draw
        // activates them again.
        obj_gacya00.SetActive(false);
        obj_flash.SetActive(false);
        buttun_ok.SetActive(false);
        ENDicon_on.SetActive(true);
        ENDicon_off.SetActive(false);
        // Restores the selection area that OK01..03 hid, so a new tier can be picked.
        select.SetActive(true);
        menu.SetActive(true);
        chara_01.SetActive(false);
        chara_02.SetActive(false);
        chara_03.SetActive(false);
        chara_04.SetActive(false);
        chara_05.SetActive(false);
        chara_06.SetActive(false);
        chara_07.SetActive(false);
        chara_08.SetActive(false);
        chara_09.SetActive(false);
        chara_10.SetActive(false);
        chara_11.SetActive(false);
        chara_12.SetActive(false);
        chara_13.SetActive(false);
        chara_14.SetActive(false);
        chara_15.SetActive(false);
        chara_16.SetActive(false);
        chara_17.SetActive(false);
        chara_18.SetActive(false);
        chara_19.SetActive(false);
        chara_20.SetActive(false);
        chara_21.SetActive(false);
        chara_22.SetActive(false);
        chara_23.SetActive(false);
        chara_24.SetActive(false);
        chara_25.SetActive(false);
        chara_26.SetActive(false);
        chara_27.SetActive(false);
        chara_28.SetActive(false);
        chara_29.SetActive(false);
        chara_30.SetActive(false);
        chara_31.SetActive(false);
        chara_32.SetActive(false);
        chara_33.SetActive(false);
        chara_34.SetActive(false);
        chara_35.SetActive(false);
        chara_36.SetActive(false);
        chara_37.SetActive(false);
        chara_38.SetActive(false);
        chara_39.SetActive(false);
        chara_40.SetActive(false);
        chara_41.SetActive(false);
        chara_42.SetActive(false);
        chara_43.SetActive(false);
        chara_44.SetActive(false);
        chara_45.SetActive(false);
        chara_46.SetActive(false);
        chara_47.SetActive(false);
        chara_48.SetActive(false);
        chara_49.SetActive(false);
        chara_50.SetActive(false);
        chara_51.SetActive(false);
        chara_52.SetActive(false);
        chara_53.SetActive(false);
        chara_54.SetActive(false);
        chara_55.SetActive(false);
        chara_56.SetActive(false);
        chara_57.SetActive(false);
        chara_58.SetActive(false);
        chara_59.SetActive(false);
        chara_60.SetActive(false);
        chara_61.SetActive(false);
        chara_62.SetActive(false);
        chara_63.SetActive(false);
        chara_64.SetActive(false);
        chara_65.SetActive(false);
    }
    /// <summary>
    /// Writes every counter G_01..G_65 from GacyaFlag into PlayerPrefs, one key per counter,
    /// whichever counter changed. It does not call PlayerPrefs.Save, so the values reach disk when
    /// Unity flushes preferences.
    /// </summary>
    public virtual void SAVE() {
        // Keys are fixed strings, so each call overwrites the value stored by the previous call
        // under the same key.
        UnityEngine.PlayerPrefs.SetInt("「ガチャ01」", GacyaFlag.G_01);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ02」", GacyaFlag.G_02);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ03」", GacyaFlag.G_03);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ04」", GacyaFlag.G_04);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ05」", GacyaFlag.G_05);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ06」", GacyaFlag.G_06);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ07」", GacyaFlag.G_07);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ08」", GacyaFlag.G_08);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ09」", GacyaFlag.G_09);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ10」", GacyaFlag.G_10);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ11」", GacyaFlag.G_11);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ12」", GacyaFlag.G_12);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ13」", GacyaFlag.G_13);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ14」", GacyaFlag.G_14);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ15」", GacyaFlag.G_15);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ16」", GacyaFlag.G_16);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ17」", GacyaFlag.G_17);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ18」", GacyaFlag.G_18);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ19」", GacyaFlag.G_19);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ20」", GacyaFlag.G_20);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ21」", GacyaFlag.G_21);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ22」", GacyaFlag.G_22);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ23」", GacyaFlag.G_23);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ24」", GacyaFlag.G_24);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ25」", GacyaFlag.G_25);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ26」", GacyaFlag.G_26);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ27」", GacyaFlag.G_27);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ28」", GacyaFlag.G_28);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ29」", GacyaFlag.G_29);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ30」", GacyaFlag.G_30);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ31」", GacyaFlag.G_31);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ32」", GacyaFlag.G_32);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ33」", GacyaFlag.G_33);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ34」", GacyaFlag.G_34);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ35」", GacyaFlag.G_35);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ36」", GacyaFlag.G_36);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ37」", GacyaFlag.G_37);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ38」", GacyaFlag.G_38);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ39」", GacyaFlag.G_39);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ40」", GacyaFlag.G_40);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ41」", GacyaFlag.G_41);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ42」", GacyaFlag.G_42);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ43」", GacyaFlag.G_43);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ44」", GacyaFlag.G_44);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ45」", GacyaFlag.G_45);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ46」", GacyaFlag.G_46);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ47」", GacyaFlag.G_47);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ48」", GacyaFlag.G_48);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ49」", GacyaFlag.G_49);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ50」", GacyaFlag.G_50);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ51」", GacyaFlag.G_51);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ52」", GacyaFlag.G_52);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ53」", GacyaFlag.G_53);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ54」", GacyaFlag.G_54);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ55」", GacyaFlag.G_55);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ56」", GacyaFlag.G_56);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ57」", GacyaFlag.G_57);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ58」", GacyaFlag.G_58);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ59」", GacyaFlag.G_59);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ60」", GacyaFlag.G_60);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ61」", GacyaFlag.G_61);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ62」", GacyaFlag.G_62);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ63」", GacyaFlag.G_63);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ64」", GacyaFlag.G_64);
        UnityEngine.PlayerPrefs.SetInt("「ガチャ65」", GacyaFlag.G_65);
    }
    /// <summary>
    /// Must be started with StartCoroutine; calling it directly only creates the iterator and runs
    /// none of its body. It plays clip 0, waits 0.2 seconds so the sound can start, then loads the
    /// scene named Gacya_home.
    /// </summary>
    public virtual System.Collections.IEnumerator Go_home() {
        BGMplay(0);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        // LoadLevel replaces the current scene, which destroys this component and stops any draw
        // coroutine still running on it.
        UnityEngine.Application.LoadLevel("Gacya_home");
    }
    /// <summary>
    /// Same pattern as Go_home, loading the scene Gacya_game.
    /// </summary>
    public virtual System.Collections.IEnumerator Go_game() {
        BGMplay(0);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Application.LoadLevel("Gacya_game");
    }
    public virtual void Go_gacya() {
    }
    /// <summary>
    /// Same pattern as Go_home, loading the scene Gacya_story.
    /// </summary>
    public virtual System.Collections.IEnumerator Go_story() {
        BGMplay(0);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Application.LoadLevel("Gacya_story");
    }
    /// <summary>
    /// Same pattern as Go_home, loading the scene Gacya_archive.
    /// </summary>
    public virtual System.Collections.IEnumerator Go_archive() {
        BGMplay(0);
        yield return new UnityEngine.WaitForSeconds(0.2f);
        UnityEngine.Application.LoadLevel("Gacya_archive");
    }
    /// <summary>
    /// Toggles the shared sound flag between 0 (on) and 1 (off) and applies it at once to BGMONOFF
    /// and BGMBASE. Any value other than 0 takes the else branch, so an unexpected value such as 2
    /// is treated as off and switched on.
    /// </summary>
    public virtual void SoundONOFF() {
        if (StageSaveFlag.soundONOFF == 0) {
            StageSaveFlag.soundONOFF = 1;
            BGMONOFF.mute = true;
            BGMONOFF.Stop();
            // The icon is also set here so it changes within the same frame. Update sets the same
            // sprite on its next run.
            BGMBASE.SetActive(false);
            BGMicon_onoff.spriteName = "icon_sound-";
            UnityEngine.MonoBehaviour.print("off");
        } else {
            BGMBASE.SetActive(true);
            // Turning sound on resets the flag to exactly 0, the value that Start and Update test
            // for.
            StageSaveFlag.soundONOFF = 0;
            BGMONOFF.mute = false;
            BGMONOFF.Play();
            BGMicon_onoff.spriteName = "icon_sound";
            UnityEngine.MonoBehaviour.print("on");
        }
    }
    /// <summary>
    /// Opens the quit confirmation and saves the current balance first, so the balance is stored
    /// before Select_OK can quit.
    /// </summary>
    public virtual void Shutdown() {
        lastmessage.SetActive(true);
        // Uses the same key that OK01..03 write.
        UnityEngine.PlayerPrefs.SetInt("「金」", GacyaFlag.money);
        BGMplay(0);
    }
    /// <summary>
    /// Quits the application; in the Unity editor this call has no effect.
    /// </summary>
    public virtual void Select_OK() {
        UnityEngine.Application.Quit();
    }
    /// <summary>
    /// Dismisses the quit confirmation with clip 3. The balance that Shutdown saved stays as
    /// written.
    /// </summary>
    public virtual void Select_NO() {
        BGMplay(3);
        lastmessage.SetActive(false);
    }
    /// <summary>
    /// Sets audioSource to BGM[BGMno] and restarts it. This class uses index 0 for menu actions, 1
    /// for the reveal, 2 for the draw opening and 3 for cancelling the quit. An index outside BGM
    /// throws IndexOutOfRangeException.
    /// </summary>
    public virtual void BGMplay(int BGMno) {
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }
    /// <summary>
    /// Works like BGMplay but on audioSource2 and BGM2, replacing whatever background clip was
    /// playing.
    /// </summary>
    public virtual void BGM2play(int BGMno) {
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }
    public virtual void Main() {
    }
}
