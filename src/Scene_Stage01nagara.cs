/*
 * Runs one puzzle stage. Start picks one of three room layouts at random, sets the matching book
 * texture and sound state, and then freezes the player behind an intro message. Update turns mouse
 * clicks into raycast hits, and OnTriggerEnter opens a five-question quiz when the player
 * character touches this object's trigger. Each answer button checks room_num to decide whether
 * the answer is right, then either advances through QUIZ_no or ends the stage through the QUIZ_NG
 * coroutine. CHARASTOP and SpeakFalse form a freeze/release pair that most dialogs call around
 * their display, and StageSaveFlag static fields carry sound, archive and clear state across
 * scenes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage01nagara : MonoBehaviour
{
    /// <summary>
    /// Sound-effect clips indexed by BGMplay. Calls in this class use indexes up to 18, so the
    /// serialized array needs at least 19 entries once assigned.
    /// </summary>
    public AudioClip[] BGM = new AudioClip[6];
    public AudioSource audioSource;

    /// <summary>
    /// Clips for the second source, played by BGM2play with indexes 1 and 2 in this class.
    /// </summary>
    public AudioClip[] BGM2 = new AudioClip[3];
    public AudioSource audioSource2;

    public GameObject BGMBOX;
    public UISprite BGMicon_onoff;
    public AudioSource BGMONOFF;
    public GameObject BGMBASE;

    public int val;
    public UILabel helptext;
    public UILabel speaktext;
    public GameObject speak;
    public GameObject flame;
    public GameObject flame02;
    public GameObject flame03;
    public GameObject cicon;

    public GameObject UIcamera;
    public GameObject UIcamera2;
    public GameObject help;

    public GameObject chara_miwa;
    public int chara_val;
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
        
    public GameObject QUIZ;
    /// <summary>
    /// Question panels in order. QUIZ_01 hides entry 0 and shows entry 1, and so on until QUIZ_05
    /// hides entry 4 and shows entry 5.
    /// </summary>
    public GameObject[] QUIZ_no = new GameObject[6];

    /// <summary>
    /// Room variant 0, 1 or 2, chosen in Start. It selects the visible room, the book texture and
    /// which answer letter is correct for every question.
    /// </summary>
    public int room_num;
    public GameObject clickstop;    
    public GameObject mainchara;    
    public GameObject itemselect;    
    public GameObject archives;    
    public GameObject book;
    public GameObject room00;
    public GameObject room01;
    public GameObject room02;
    public Texture playerTexture0;
    public Texture playerTexture1;
    public Texture playerTexture2;    

    public GameObject stageclear;
    public GameObject gameend;
    public GameObject anotheropen;
    public GameObject simbol;
    public GameObject giveup;

    public GameObject iconset;
    public GameObject ZOOMINicon;
    public GameObject ZOOMOUTicon;
    public GameObject ZOOMINicon2;
    public GameObject ZOOMOUTicon2;


    /// <summary>
    /// Only entry 0 is used in this class, switched on briefly by ACTION.
    /// </summary>
    public GameObject[] action_col = new GameObject[6];
    public GameObject[] action_efe = new GameObject[6];
    public GameObject[] action_ins = new GameObject[6];
    public GameObject efeectcol;

    public Vector3 maincharaPT;
    public float maincharaX;
    public float maincharaZ;

    public GameObject fadein;    
    public TweenAlpha ef2;

    public GameObject aa;
    /// <summary>
    /// Cached in Start from aa. ACTION reads its equipitem array, so aa must carry a Game_item_miko
    /// component.
    /// </summary>
    public Game_item_miko js;

    public GameObject sc;

    public void Start() {

        // Resets the shared camera mode to 0, the same value CamaraIn sets.
        CharaMainCamera.cameraPoint = 0;

        // Once the archive stone has been collected on an earlier visit, it stays hidden.
        if (StageSaveFlag.archives12 == 1)
        {
            archives.SetActive(false);
        }


        // The integer overload of Random.Range excludes the upper bound, so the result is 0, 1 or
        // 2.
        room_num = Random.Range(0, 3);
        print(room_num);
        js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;

        // soundONOFF 0 means sound on and 1 means off. Any other value leaves the second source
        // and BGMBOX as the scene set them.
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

        // Each room index shows one room object and gives the book the texture paired with it. The
        // quiz answer key depends on the same index.
        if (room_num == 0)
        {
            room00.SetActive (true);
            book.renderer.material.mainTexture = playerTexture0;
        }
        if (room_num == 1)
        {
            room01.SetActive(true);
            book.renderer.material.mainTexture = playerTexture1;
        }
        if (room_num == 2)
        {
            room02.SetActive(true);
            book.renderer.material.mainTexture = playerTexture2;
        }
        // Freezes the player until the intro message is dismissed through SpeakFalse.
        CHARASTOP();
        BGMplay(0);
        speak.SetActive (true);
        speaktext.text = "\n[FFFF00]　ステージ01　クリア条件\n　　「部のことを把握しよう」";
        
    }
    
    public void Update() {

        // Refreshed every frame from efeectcol. These public fields are not read anywhere else in
        // this class.
        maincharaPT = efeectcol.transform.position;
        maincharaX = maincharaPT.x;
        maincharaZ = maincharaPT.z;

        // Re-enabled at the start of every frame, so the Sel_col click below turns it off only
        // until the next Update.
        UIcamera2.SetActive(true);

        if (Input.GetMouseButtonDown(0))
        {
            sc = CLICK();
            // Clicks that hit no collider within 100 units are ignored.
            if (!sc) return;

            if (sc.name == "Sel_col")
            {
                UIcamera2.SetActive(false);
            }            

            // Collecting the archive stone sets the saved flag that Start checks, so the stone
            // stays gone on later loads.
            if(sc.name == "obj_archive"){
                CHARASTOP();
				BGMplay(2);
                speak.SetActive (true);
                speaktext.text = "\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
                StageSaveFlag.archives12 = 1;
                archives.SetActive(false);

            }
            
        }
                
    }

    /// <summary>
    /// Answer key, traced per room. Question 1 is correct on C in room 0, B in room 1 and A in room
    /// 2; question 2 on C, A, B; question 3 on C, B, A; question 4 on B, A, C; question 5 on A, B,
    /// C. Any other choice starts QUIZ_NG.
    /// </summary>
    public void QUIZ_01_A() {
        if(room_num == 0) StartCoroutine(QUIZ_NG());
        if(room_num == 1) StartCoroutine(QUIZ_NG());
        if(room_num == 2) QUIZ_01();
    }

    public void QUIZ_01_B() {
        if(room_num == 0) StartCoroutine(QUIZ_NG());
        if(room_num == 1) QUIZ_01();
        if(room_num == 2) StartCoroutine(QUIZ_NG());
    }

    public void QUIZ_01_C() {
        if(room_num == 0) QUIZ_01();
        if(room_num == 1) StartCoroutine(QUIZ_NG());
        if(room_num == 2) StartCoroutine(QUIZ_NG());
    }

    public void QUIZ_02_A() {
        if(room_num == 0) StartCoroutine(QUIZ_NG());
        if(room_num == 1) QUIZ_02();
        if(room_num == 2) StartCoroutine(QUIZ_NG());
    }

    public void QUIZ_02_B() {
        if(room_num == 0) StartCoroutine(QUIZ_NG());
        if(room_num == 1) StartCoroutine(QUIZ_NG());
        if(room_num == 2) QUIZ_02();
    }

    public void QUIZ_02_C() {
        if(room_num == 0) QUIZ_02();
        if(room_num == 1) StartCoroutine(QUIZ_NG());
        if(room_num == 2) StartCoroutine(QUIZ_NG());
    }
      public void QUIZ_03_A() {
        if(room_num == 0) StartCoroutine(QUIZ_NG());
        if(room_num == 1) StartCoroutine(QUIZ_NG());
        if(room_num == 2) QUIZ_03();
    }

    public void QUIZ_03_B() {
        if(room_num == 0) StartCoroutine(QUIZ_NG());
        if(room_num == 1) QUIZ_03();
        if(room_num == 2) StartCoroutine(QUIZ_NG());
    }

    public void QUIZ_03_C() {
        if(room_num == 0) QUIZ_03();
        if(room_num == 1) StartCoroutine(QUIZ_NG());
        if(room_num == 2) StartCoroutine(QUIZ_NG());
    }

    public void QUIZ_04_A() {
        if(room_num == 0) StartCoroutine(QUIZ_NG());
        if(room_num == 1) QUIZ_04();
        if(room_num == 2) StartCoroutine(QUIZ_NG());
    }

    public void QUIZ_04_B() {
        if(room_num == 0) QUIZ_04();
        if(room_num == 1) StartCoroutine(QUIZ_NG());
        if(room_num == 2) StartCoroutine(QUIZ_NG());
    }

    public void QUIZ_04_C() {
        if(room_num == 0) StartCoroutine(QUIZ_NG());
        if(room_num == 1) StartCoroutine(QUIZ_NG());
        if(room_num == 2) QUIZ_04();
    }
    public void QUIZ_05_A() {
        if(room_num == 0) QUIZ_05();
        if(room_num == 1) StartCoroutine(QUIZ_NG());
        if(room_num == 2) StartCoroutine(QUIZ_NG());
    }

    public void QUIZ_05_B() {
        if(room_num == 0) StartCoroutine(QUIZ_NG());
        if(room_num == 1) QUIZ_05();
        if(room_num == 2) StartCoroutine(QUIZ_NG());
    }

    public void QUIZ_05_C() {
        if(room_num == 0) StartCoroutine(QUIZ_NG());
        if(room_num == 1) StartCoroutine(QUIZ_NG());
        if(room_num == 2) QUIZ_05();
    }

    /// <summary>
    /// Failure path: hides the quiz and fades out, shows the game-over object after 1 second, and
    /// returns to stage select about 2.2 seconds later. Nothing is saved.
    /// </summary>
    public IEnumerator QUIZ_NG() {

        BGMplay(17);
        BGM2play(2);
        QUIZ.SetActive(false);
        speak.SetActive(false);
        ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;        
        ef2.Play(true);
        fadein.SetActive(true);
        yield return new WaitForSeconds (1f);
        gameend.SetActive(true);
        BGMplay(14);
        yield return new WaitForSeconds (2.2f);
        Application.LoadLevel("Stage_select");	

    }

    /// <summary>
    /// A correct answer only plays a sound and swaps panels. QUIZ_01 to QUIZ_05 each move one step
    /// along QUIZ_no.
    /// </summary>
    public void QUIZ_01() {

        BGMplay(16);
        QUIZ_no[0].SetActive(false);
        QUIZ_no[1].SetActive(true);                
    }

    public void QUIZ_02() {
        BGMplay(16);
        QUIZ_no[1].SetActive(false);
        QUIZ_no[2].SetActive(true);                
    }

    public void QUIZ_03() {
        BGMplay(16);
        QUIZ_no[2].SetActive(false);
        QUIZ_no[3].SetActive(true);                
    }

    public void QUIZ_04() {
        BGMplay(16);
        QUIZ_no[3].SetActive(false);
        QUIZ_no[4].SetActive(true);                
    }

    public void QUIZ_05() {
        BGMplay(16);
        QUIZ_no[4].SetActive(false);
        QUIZ_no[5].SetActive(true);                
    }

    /// <summary>
    /// Clear path: the same fade sequence as QUIZ_NG but with shorter waits of 0.6 and 1.4 seconds.
    /// It also sets the saved stage02nagara flag before leaving, which the failure path never does.
    /// </summary>
    public IEnumerator QUIZ_06() {

        BGMplay(16);
        BGM2play(2);
        QUIZ.SetActive(false);
        speak.SetActive(false);
        charapic.SetActive(false);
        charapic_face.SetActive(false);
        ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;        
        ef2.Play(true);
        fadein.SetActive(true);
        yield return new WaitForSeconds (0.6f);
        stageclear.SetActive(true);
        BGMplay(6);
        yield return new WaitForSeconds (1.4f);
        StageSaveFlag.stage02nagara = 1;
        Application.LoadLevel("Stage_select");
        
    }
    /// <summary>
    /// Casts a ray from the main camera through the mouse position and returns the object of the
    /// first collider hit within 100 units, or null when nothing is hit.
    /// </summary>
    public GameObject CLICK() {

        Ray ray = new Ray();
        RaycastHit hit = new RaycastHit();
        ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        if (Physics.Raycast (ray, out hit, 100)) {
            return hit.collider.gameObject;
        } else {
            return null;
        }
    }
    
    /// <summary>
    /// Turns off the puniCon_nagara controller on UIcamera2, destroys its two spawned objects and
    /// raises the clickstop blocker. SpeakFalse re-enables the controller but does not set flg
    /// back.
    /// </summary>
    public void CHARASTOP() {         
        ((puniCon_nagara)UIcamera2.GetComponent(typeof(puniCon_nagara))).enabled = false;
        ((puniCon_nagara)UIcamera2.GetComponent(typeof(puniCon_nagara))).flg = false;
        Destroy (((puniCon_nagara)UIcamera2.GetComponent(typeof(puniCon_nagara))).insObj);
        Destroy (((puniCon_nagara)UIcamera2.GetComponent(typeof(puniCon_nagara))).insObj2);
        clickstop.SetActive(true);
        itemselect.SetActive(false);
        iconset.SetActive(false);
        mainchara.animation.CrossFade("chara_nagara@idel", 0.3f);
        
        
    }

    /// <summary>
    /// Only the object named chara_nagara opens the quiz. The player stays frozen afterwards,
    /// because quiz answers end in a panel change or a scene load rather than a call to SpeakFalse.
    /// </summary>
    public void OnTriggerEnter(Collider other) {
        if (other.gameObject.name == "chara_nagara") {
            CHARASTOP();

            ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;        
            ef2.Play(true);
            fadein.SetActive(true);

            BGMplay(18);
            speak.SetActive (true);
            flame.SetActive (false);
            flame03.SetActive (true);
            cicon.SetActive (false);
            BGM2play(1);
            speaktext.text = "\n[FFFD77]部のことを思い出せ！　正しい答えを選択しよう！";
            QUIZ.SetActive(true);
        }    

    }

    /// <summary>
    /// Undoes CHARASTOP and closes every popup picture. The miwa character plays its down animation
    /// only when chara_val is 1.
    /// </summary>
    public void SpeakFalse() {  
        speaktext.text = string.Empty;
        clickstop.SetActive(false);
        ((puniCon_nagara)UIcamera2.GetComponent(typeof(puniCon_nagara))).enabled = true;
        charapic.SetActive(false);
        charapic_face.SetActive(false);
        itempic.SetActive(false);
        memopic.SetActive(false);
        speak.SetActive(false);
        itemselect.SetActive(true);
        iconset.SetActive(true);
        mainchara.animation.CrossFade("chara_nagara@idel",0.3f);
        if (chara_val == 1)
        chara_miwa.animation.CrossFade("chara_miko@down02",0.3f);
    }
            
    /// <summary>
    /// Does nothing unless the first equipped-item slot is set. Otherwise it freezes the player and
    /// enables action_col[0] for 0.1 seconds so its collider can register overlaps. It then hands
    /// control back through SpeakFalse after about 1.3 seconds in total.
    /// </summary>
    public IEnumerator ACTION() {
        if (js.equipitem[0]) {
        CHARASTOP();
        yield return new WaitForSeconds(0.1f);
        mainchara.animation.CrossFade("chara_bucyo@think",0.3f);
        yield return new WaitForSeconds(0.5f);
        action_col[0].SetActive(true);
        action_col[0].rigidbody.WakeUp();
        yield return new WaitForSeconds(0.1f);
        action_col[0].SetActive(false);        
        yield return new WaitForSeconds(0.3f);
        mainchara.animation.CrossFade("chara_nagara@idel",0.3f);
        yield return new WaitForSeconds(0.3f);        
        SpeakFalse();
        }
    }

    /// <summary>
    /// Flips the shared soundONOFF flag between 0 and 1 and applies the change to BGMONOFF and
    /// BGMBASE. Start reads the same flag on the next load.
    /// </summary>
    public void SoundONOFF() {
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

    /// <summary>
    /// Give-up dialog: GiveupSel freezes the player, GiveupOK leaves without saving, and GiveupNG
    /// closes the dialog and restores control.
    /// </summary>
    public void GiveupSel() {
            BGMplay(0);
            giveup.SetActive (true);
            CHARASTOP();
    }
    public void GiveupOK() {
        BGMplay(0);
        Application.LoadLevel("Stage_select");	
    }
    public void GiveupNG() {
        BGMplay(7);
        giveup.SetActive (false);
        SpeakFalse();
    }

    /// <summary>
    /// CamaraIn and CamaraOut swap the zoom icons and write 0 or 1 into the shared
    /// CharaMainCamera.cameraPoint.
    /// </summary>
    public void CamaraIn() {
        BGMplay(11);
        ZOOMINicon.SetActive(false);
        ZOOMINicon2.SetActive(true);
        ZOOMOUTicon.SetActive(true);
        ZOOMOUTicon2.SetActive(false);
        CharaMainCamera.cameraPoint = 0;
    }
    public void CamaraOut() {
        BGMplay(10);
        ZOOMINicon.SetActive(true);
        ZOOMINicon2.SetActive(false);
        ZOOMOUTicon.SetActive(false);
        ZOOMOUTicon2.SetActive(true);
        CharaMainCamera.cameraPoint = 1;
    }

    /// <summary>
    /// Shows the help panel with the stage goal and freezes the player. Back closes it and restores
    /// control.
    /// </summary>
    public void HELP() {
        memopic.SetActive(true);
        picturesprite_memo.spriteName = "tutorial_04";
        helptext.text = "[FFFF00]-ステージ01・ナガラ-\n[FFFFFF]「見回り先生」\n[FFFF00]-クリア条件-\n[FFFFFF]「部のことを把握しよう」";
        help.SetActive (true);
        CHARASTOP();
        BGMplay(0);
    }
    public void Back() {
        help.SetActive (false);
        SpeakFalse();
        BGMplay(7);

    }

    /// <summary>
    /// Opens a share page in the browser, with the escaped progress message appended as the text
    /// parameter.
    /// </summary>
    public void TWT() {	
		Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=" + WWW.EscapeURL("現在Ｎ１面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}

    /// <summary>
    /// Assigning a new clip and calling Play cuts off whatever this source was playing, so rapid
    /// sounds replace each other.
    /// </summary>
    public void BGMplay(int BGMno) {
        audioSource.clip = BGM[BGMno];
        audioSource.Play();
    }

    public void BGM2play(int BGMno) {
        audioSource2.clip = BGM2[BGMno];
        audioSource2.Play();
    }

    /// <summary>
    /// Resets val and chara_val to 0, which also turns off the miwa animation branch in SpeakFalse.
    /// </summary>
    public void Main() {
        val = 0;
        chara_val = 0;
    }
}
