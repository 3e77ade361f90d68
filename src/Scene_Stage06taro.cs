/*
 * Runs stage 06 of a click-to-explore scene, turning left clicks on 3D objects into dialogue, item
 * pickups, door and shutter moves, and character reactions that depend on the equipped outfit.
 * Update raycasts each click and matches the hit object by name, and most branches call CHARASTOP
 * to freeze touch control and show the speech panel until SpeakFalse restores it. Progress lives
 * in the shared Game_item_miko component (item, equipitem and gameflag arrays) and in static
 * StageSaveFlag values. The stage ends either when an object named chara_belbevik enters the
 * trigger or on the fourth step of speaknext, and both set StageSaveFlag.stage07taro to 1 before
 * loading Stage_select.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage06taro : MonoBehaviour
{
    /// <summary>
    /// Clip table used by BGMplay; the index passed in selects the clip, so every number used with
    /// BGMplay must exist in this array.
    /// </summary>
    public AudioClip[] BGM = new AudioClip[6];
    /// <summary>
    /// Single source shared by BGMplay, so each BGMplay call replaces whatever clip this source was
    /// playing.
    /// </summary>
    public AudioSource audioSource;
	
	/// <summary>
	/// Clip table for BGM2play, which plays on audioSource2, the source that Start mutes or plays
	/// according to the saved sound setting.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	
	/// <summary>
	/// Shown or hidden together with audioSource2 in Start, following StageSaveFlag.soundONOFF.
	/// </summary>
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	/// <summary>
	/// Step counter for speaknext; the obj_box click resets it to 0, and each speaknext call adds 1
	/// before choosing the step.
	/// </summary>
	public int val;
	public UILabel helptext; 
	public UILabel speaktext; 
	public GameObject speak;
	public GameObject flame,flame02,flame03,cicon;
	public GameObject UIcamera;
	public GameObject UIcamera2;
	
	public GameObject help; 
	
	public GameObject chara_lcium;
	public GameObject chara_bucyo;
	public GameObject chara_kasumi;
	
	/// <summary>
	/// Which side character last spoke (1, 2 or 3), so SpeakFalse can return only that character to
	/// its idle animation; 0 means none.
	/// </summary>
	public int chara_val;
	
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;
	public GameObject memopic;
	public GameObject itempic;
	public GameObject itempic_mini;
	public GameObject itempic_mini2;
	
	public GameObject charapic;
	public GameObject charapic_face;
	public GameObject clickstop;
	public GameObject mainchara;
	public GameObject itemselect;
	public GameObject QUIZ;
	public GameObject[] QUIZ_no = new GameObject[6];
	
	public GameObject EV;
	public GameObject door;
	public GameObject box;	
	public GameObject seed;
	public GameObject key;	
	public GameObject wallcol;	
	public GameObject stageclear;
	public GameObject anotheropen;	
	public GameObject shutter;	
	
	public GameObject giveup;
	public GameObject iconset;
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;
	
	/// <summary>
	/// Trigger colliders for each outfit action, switched on for about 0.1 s in ACTION so
	/// overlapping objects can react.
	/// </summary>
	public GameObject[] action_col = new GameObject[6];
	public GameObject[] action_efe = new GameObject[6];
	public GameObject[] action_ins = new GameObject[6];
	
	/// <summary>
	/// Object whose position Update copies every frame into maincharaX and maincharaZ, which ACTION
	/// uses to place effect instances.
	/// </summary>
	public GameObject efeectcol;
	
	public Vector3 maincharaPT; 
	public float maincharaX; 
	public float maincharaZ;
	
	public GameObject passbord01;	
	
	public GameObject fadein;	
	public TweenAlpha ef2;
	
	public GameObject aa; 
	/// <summary>
	/// Shared progress holder read and written by clicks, speaknext and ACTION; it is found on aa
	/// in Start.
	/// </summary>
	public Game_item_miko js; 
	/// <summary>
	/// Object hit by the latest click; speaknext also reads it to play the box opening animation.
	/// </summary>
	public GameObject sc;
	
	/// <summary>
	/// Resets the camera zoom point, applies the saved sound setting, then freezes control and
	/// shows the stage goal text, so the first SpeakFalse call gives control to the player.
	/// </summary>
	public virtual void Start()
	{
		CharaMainCamera.cameraPoint=0;
		// Must run before Update, since Update reads js on every frame.
		js = (Game_item_miko) aa.GetComponent(typeof(Game_item_miko));

        // soundONOFF 0 means sound on and 1 means off; any other value leaves audioSource2 and
        // BGMBOX as they were.
        if (StageSaveFlag.soundONOFF == 0)
        {
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName="miniicon_sound";
        }
        if (StageSaveFlag.soundONOFF == 1)
        {
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName="miniicon_sound-";
		}
		
		//タロウ君に喋らせる
		    //１動かすな！
		CHARASTOP();
		// Index 0 is played on nearly every click and panel change in this scene, together with
		// CHARASTOP or SpeakFalse.
		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]　ステージ06　クリア条件\n　「謎を解いて先に進もう」";
		
		// Marks item slots 0 to 2 as owned from the start; the obj_box branches in Update test
		// item[2].
		js.item[0]=true;
		js.item[1]=true;
		js.item[2]=true;
		
    }
	
	/// <summary>
	/// Each frame, tracks the character position, re-enables UIcamera2 and sets the wall collider
	/// from the equipped outfit, then handles at most one click.
	/// </summary>
	public virtual void Update()
	{
		// The copy happens every frame so that ACTION, which runs later as a coroutine, spawns
		// effects at the current spot.
		maincharaPT = efeectcol.transform.position; 
		maincharaX = maincharaPT.x; 
		maincharaZ = maincharaPT.z;
		
		// Undoes the Sel_col branch below, so a Sel_col click disables UIcamera2 for the rest of
		// that frame only.
		UIcamera2.SetActive(true);
		
		   //ゲーム開始時の消し忘れ防止
		if(js.equipitem[2]==true){ wallcol.SetActive(false); }
		else { wallcol.SetActive(true); }
		
		    //ゲーム　クリックイベント
		if(Input.GetMouseButtonDown(0) == true){
			
                //クリック取得
            sc = CLICK();
			
			// CLICK returns null when the ray hits nothing within 100 units, so clicks on empty
			// space do nothing.
			if(!sc) return;
				//UIパネル以外
			if(sc.name == "Sel_col"){ UIcamera2.SetActive(false); }
			
            else if(sc.name == "doorcol")
            {
						// Every talk branch uses the same sequence: freeze control, play clip 0,
						// show the panel, set the text; closing is left to SpeakFalse.
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "あれ…？ここが開かなくなってる…\nということは他に道があるのかな？";
            }
            else if (sc.name == "EV_buttun")
            {
				   //ＥＶ起動
				BGMplay(14);
				// Moves the elevator to a fixed world position over 2 seconds; nothing is frozen,
				// so the player keeps control while it moves.
				iTween.MoveTo(EV,new Vector3(41.77f,0.66f,12.8f),2f);
            }
            else if (sc.name == "BG_GameCenter_poster")
            {
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "オニスピ…やりたいなぁ…\n最近はアーケードも大変みたいだね";
            }
            else if (sc.name == "BG_GameCenter_UFO")
            {
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "ＵＦＯキャッチャーだね！\n役に立ちそうなものは入ってないよ";
            }
            else if (sc.name == "BG_GameCenter_game")
            {
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "アーケード筐体が置いてあるよ\n画面は…見ての通りだね";
            }
            else if (sc.name == "BG_GameCenter_Beverages")
            {
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "今は特に飲みたいものはないかなー";
            }
            else if (sc.name == "obj_ice")
            {
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "うわぁ…でっかい氷…\n[FFFD77]中になにかあるんだけどなぁ…\nどうにかして取れないかな？";
            }
            
            else if (sc.name == "BG_passage2_shutterB02")
            {
                        // gameflag[5] is set only by picking up shine_key below, so the shutter
                        // opens only after the key is collected; before that the key hint is
                        // shown.
                        if(js.gameflag[5]==true)
                        {
				                   //シャッター開く
				            BGMplay(15);
                            // Slides the shutter to a fixed position over 2 seconds, and control
                            // stays live.
                            iTween.MoveTo(shutter, new Vector3(18.47f, 1.92f, -15.83f), 2.0f);
                	    }
						else
						{
								CHARASTOP();
								BGMplay(0);
								speak.SetActive(true);
								speaktext.text = "[FFFD77]あれ…？カギ穴…かな？\n開かないシャッターだけど\n逆にカギがあれば開くってことだよね";
						}
				
            }
            
            
            else if (sc.name == "shine_seed")
            {
						CHARASTOP();
						BGMplay(13);
						speak.SetActive(true);
						speaktext.text = "\n　　[FFFD77]火種を手に入れた…？";
                        // gameflag[4] is what the equipitem[3] branch of ACTION checks, so this
                        // pickup switches that action from the fallback to the effect version.
                        js.gameflag[4]=true;
                        
                        //アイテムGET絵
						itempic_mini.SetActive(true);
            			seed.SetActive(false);
                        
            }  
            
            else if (sc.name == "shine_key")
            {

						CHARASTOP();
						BGMplay(13);
						speak.SetActive(true);
						speaktext.text = "\n　　　[FFFD77]カギを手に入れた";
                        // Unlocks the shutter branch above; the key object is then hidden so it
                        // cannot be clicked again.
                        js.gameflag[5]=true;
                        
                        //アイテムGET絵
						itempic_mini2.SetActive(true);
            			key.SetActive(false);
                        
            }
			
			else if (sc.name == "chara_lcium")
			{
				BGMplay(0);
				// Stored before the dialogue so SpeakFalse knows which character to return to
				// idle.
				chara_val=1;
				
				CHARASTOP();
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_lcium00";
				
                // Outfit checks run in the order 1, 2, 3, then default, so if more than one
                // equipitem flag were true the lowest index would pick the line.
                if (js.equipitem[1] == true)
                {
					charapic_face.SetActive(true); 
					picturesprite_chara_face.spriteName="chara_lcium03";
					
					speak.SetActive(true);
					speaktext.text = "ビリビリってやつ…私嫌いですわ\n静電気でも怖いですもの！";
					// sc is the clicked character here, so its own speaking animation plays;
					// SpeakFalse later cross-fades it back to idle.
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
				
                }
                else if (js.equipitem[2] == true)
                {
					
					speak.SetActive(true);
					speaktext.text = "その服地味ですわね…\nあ…見た目じゃなくて動作というか…\n何かするより着てるだけで十分みたいな";
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
                }
                else if (js.equipitem[3] == true)
                {
 					charapic_face.SetActive(true); 
					picturesprite_chara_face.spriteName="chara_lcium01";
         
					speak.SetActive(true);
					speaktext.text = "知ってる！マジシャンですわね！\n魔法を使う方ですわ！\nあの素晴らしい舞台は忘れられませんわ！";
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
                }
                else 
                {
 					charapic_face.SetActive(true); 
					picturesprite_chara_face.spriteName="chara_lcium05";
           
					speak.SetActive(true);
					speaktext.text = "あのお姉さん大人の女って感じですわね…\nでも私のお姉さまとは全然違いますわ\nなんというか…なんというか…";
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
                }
                
			}
			
			else if (sc.name == "chara_bucyo")
			{
				BGMplay(0);
				chara_val=2;
				
				CHARASTOP();
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_bucyo00";
				
                if (js.equipitem[1] == true)
                {
					
					speak.SetActive(true);
					speaktext.text = "このフロアもなんやかんや\n[FFFD77]電気で起動しそうなものは多そうやな…\n気が済むまで何度もビリビリってな";
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				
                }
                else if (js.equipitem[2] == true)
                {
 					charapic_face.SetActive(true); 
					picturesprite_chara_face.spriteName="chara_bucyo01";
          
					speak.SetActive(true);
					speaktext.text = "暖かそうな服やな…\nまあ普通に考えて[FFFD77]寒さには強いんやろな\n冷属性耐性ってやつやな！";
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
					
                }
                else if (js.equipitem[3] == true)
                {
        
					speak.SetActive(true);
					speaktext.text = "お！マジシャンやんか！\nなにかしら出せるんちゃうんか？\nそんでもって何かをどうにかできるんや";
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
                }
                else 
                {
 					charapic_face.SetActive(true); 
					picturesprite_chara_face.spriteName="chara_bucyo05";
          
					speak.SetActive(true);
					speaktext.text = "あの人カスミさん…やっけ？\n生徒会の人やったな\n綺麗でおしとやかに見えるんやけど\nなんやろなー…なんかなー…";
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
                }
                
			}
			
			else if (sc.name == "chara_kasumi")
			{
				BGMplay(0);
				chara_val=3;
				
				CHARASTOP();
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_kasumi00";
				
                if (js.equipitem[1] == true)
                {
					charapic_face.SetActive(true); 
					picturesprite_chara_face.spriteName="chara_kasumi03";
					
					speak.SetActive(true);
					speaktext.text = "もうダメよぉ…タロウマル君には\nもっと可愛い服の方が似合うと思うの";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
				
                }
                else if (js.equipitem[2] == true)
                {
					speak.SetActive(true);
					speaktext.text = "もこもこで暖かそうね\nでもまだそういう季節じゃないわね\nふふふ…あわてんぼうさんね";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
                }
                else if (js.equipitem[3] == true)
                {
        
					speak.SetActive(true);
					speaktext.text = "ふふ…その恰好も可愛いわね\n手品ができるのかしら…？\nえ？[FFFD77]タネも仕掛けも必要になる？\n[FFFFFF]意外にリアリストなのね";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
                }
                else 
                {
 					charapic_face.SetActive(true); 
					picturesprite_chara_face.spriteName="chara_kasumi01";
           
					speak.SetActive(true);
					speaktext.text = "うふふふ…\nタロウマル君と一緒になれて嬉しいわ\nお姉さんをエスコートしてくれるかしら？";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
                }
                
			}
			
			
            else if (sc.name == "obj_box" && js.item[2]==true)
            {
						// This branch comes before the plain obj_box test, so once item[2] is true
						// the box only says it is empty.
						CHARASTOP();
						BGMplay(0);
						speak.SetActive(true);
						speaktext.text = "\n　からっぽ！";
            }
			
            else if (sc.name == "obj_box")
            {
					// Starts the box sequence: flame02 replaces flame and val goes back to 0 so
					// the first speaknext call performs step 1.
					CHARASTOP();
					speak.SetActive(true);
					flame02.SetActive(true);
					flame.SetActive(false);
					val=0;
            		// The coroutine runs to its first yield before StartCoroutine returns, so step
            		// 1 still sees sc as the box just clicked.
            		StartCoroutine(speaknext());
            }
		}
	}

		//左クリックの情報を取得する
	public virtual GameObject CLICK()
	{
		// Casts a ray from the main camera through the mouse position and returns the first
		// collider's object within 100 units, or null when nothing is hit.
		Ray ray=new Ray(); RaycastHit hit=new RaycastHit();
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
			//ray,を飛して当たったオブジェクトにRay赤　hit、距離任意
		return ((Physics.Raycast (ray,out hit,100))? hit.collider.gameObject : null);
	}

 	//キャラは全部とめる
	public virtual void CHARASTOP()
	{
		//タッチを停止
		(((PuniCon_belbevik)UIcamera2.GetComponent(typeof(PuniCon_belbevik)))).enabled=false;
		((PuniCon_belbevik)UIcamera2.GetComponent(typeof(PuniCon_belbevik))).flg=false;
		// Removes the touch controller's spawned objects so no leftover input visuals remain while
		// control is frozen.
		Destroy(((PuniCon_belbevik)UIcamera2.GetComponent(typeof(PuniCon_belbevik))).insObj);
		Destroy(((PuniCon_belbevik)UIcamera2.GetComponent(typeof(PuniCon_belbevik))).insObj2);
		// clickstop is shown here and hidden again in SpeakFalse, so the two calls must come in
		// pairs for input to return.
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		iconset.SetActive(false);
		// Puts the main character in its idle pose as soon as the freeze starts.
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
	}

	/// <summary>
	/// Runs as a coroutine because Unity allows OnTriggerEnter to return IEnumerator. Only the
	/// object named chara_belbevik starts the ending. The waits of 0.6 s and then 1.4 s let the fade
	/// and the clear banner show before the scene changes.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "chara_belbevik")
		{
				//最終場面
			ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
        	// The alpha tween is started before the fade object is shown, and control is frozen
        	// right after so no clicks land during the ending.
        	ef2.Play(true); fadein.SetActive(true);

			CHARASTOP();
			yield return new WaitForSeconds(0.6f);

			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);

				//次のステージを解放
			StageSaveFlag.stage07taro=1;
			//LEVEL決定後
			Application.LoadLevel("Stage_select");
		}
	}

	
	/// <summary>
	/// Advances the box scene one step per call: step 1 gives the outfit, steps 2 and 3 show
	/// reaction lines, and step 4 fades out and clears the stage; with a value of 5 or more no step
	/// matches and only clip 0 plays.
	/// </summary>
	public virtual IEnumerator speaknext()
	{
		// The step is chosen after the increment, so val 0 gives step 1; the printed value is one
		// higher, for example 2 after the first step.
		val = val + 1;
		print (val +1 );
		
		BGMplay(0);
		
		if(val == 1)
		{
			itempic.SetActive(true);
			picturesprite_item.spriteName="Get_icon13";
			
			BGMplay(2);
			speaktext.text = "　\n[FFFF00]　マジシャン服を手に入れた！\n[FFFFFF]　手品師！タネも仕掛けもございます！";
			
			js.item[2] = true;
			// Relies on sc still being the box from the click that started this sequence.
			sc.animation.CrossFade("box@open",0.3f);
		}

		if(val == 2)
		{
			itempic.SetActive(false);
			mainchara.animation.CrossFade("chara_taromaru@smile",0.3f);
			speaktext.text = "わぁ！マジシャンだー\nこういう服一度着てみたかったんだよね！";
		}
		
		if(val == 3)
		{
			mainchara.animation.CrossFade("chara_bucyo@think",0.3f);
			speaktext.text = "なんか順調に衣装が増えてるけど\n肝心のミコちゃんには\n全然行き当たらず…か…";
		}
		
		// Step 4 repeats the ending of OnTriggerEnter, taking 2.0 s in total before Stage_select
		// loads.
		if(val == 4)
		{
			
			speak.SetActive(false);
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			ef2 = (TweenAlpha) fadein.GetComponent(typeof(TweenAlpha));
        	ef2.Play(true); fadein.SetActive(true);
			yield return new WaitForSeconds(0.6f);

			stageclear.SetActive(true);
			BGMplay(6);
			yield return new WaitForSeconds(1.4f);
			
			// Unlocks the next stage through the static save flag before the scene changes, so the
			// selection screen can read it.
			StageSaveFlag.stage07taro=1;
			//LEVEL決定後
			Application.LoadLevel("Stage_select");
		}
	}
	
	/// <summary>
	/// Reverses CHARASTOP: hides the speech, picture and memo panels, re-enables the touch
	/// component and restores item selection, icons and idle animations.
	/// </summary>
	public virtual void SpeakFalse()
	{
		speaktext.text = string.Empty;
		// The touch component is re-enabled, but its flg field cleared by CHARASTOP is not set
		// back here.
		clickstop.SetActive(false);
		(((PuniCon_belbevik)UIcamera2.GetComponent(typeof(PuniCon_belbevik)))).enabled=true;
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		itemselect.SetActive(true);
		iconset.SetActive(true);
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		
			//キャラのポーズを元に戻す
		if(chara_val == 1){ chara_lcium.animation.CrossFade("chara_lcium@idel",0.3f); }
		// Only the character matching chara_val is reset; chara_val itself keeps its value after
		// this call.
		if(chara_val == 2){ chara_bucyo.animation.CrossFade("chara_bucyo@idel",0.3f); }
		if(chara_val == 3){ chara_kasumi.animation.CrossFade("chara_kasumi@idel",0.3f); }
	}
	
	/// <summary>
	/// Plays the action for each equipped outfit by testing equipitem 0 to 5 one after another with
	/// separate if blocks, so several true flags would run their sequences in turn, each ending
	/// with SpeakFalse.
	/// </summary>
	public virtual IEnumerator ACTION()
	{
            
		   //ミコちゃん
		if(js.equipitem[0] == true)
		{
			// Timing for slot 0 is 0.1, 0.5, 0.1, 0.3 and 0.3 s of waits, so control comes back
			// about 1.3 s after the action starts.
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			
			mainchara.animation.CrossFade("chara_miko@action01",0.3f);
			
			yield return new WaitForSeconds(0.5f);
			
            				//アクションタッチ絵
			action_col[0].SetActive(true);
			// WakeUp makes the collider's rigidbody report contacts in the short time it is
			// active.
			action_col[0].rigidbody.WakeUp();

			yield return new WaitForSeconds(0.1f);
			// The collider is active for only one 0.1 s wait, which is the window in which a
			// target can be hit.
			action_col[0].SetActive(false);
			
			yield return new WaitForSeconds(0.3f);
			
			mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			
			SpeakFalse();
		}



		   //リセちゃん
		if(js.equipitem[1] == true)
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			
			mainchara.animation.CrossFade("chara_belbevik@robot",0.3f);
			
			yield return new WaitForSeconds(0.3f);
			            //音の再生
			BGMplay(12);
			yield return new WaitForSeconds(0.4f);
			
			BGMplay(19);
			
			// Creates a copy of the effect at the tracked x and z with a fixed height of 0.7 and a
			// yaw of 145 degrees; the copy is kept in action_ins[1].
			action_ins[1] = (GameObject)Instantiate(action_efe[1],new Vector3(maincharaX,0.7f,maincharaZ),Quaternion.Euler(0,145,0));
			action_ins[1].SetActive(true);
			
					//アクションタッチ絵
			action_col[1].SetActive(true);
			action_col[1].rigidbody.WakeUp();

			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive(false);
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
			
			yield return new WaitForSeconds(0.3f);
			
			SpeakFalse();
		}
		// Slot 2 makes no effect instance; it plays a sound and opens its collider window.
		if(js.equipitem[2] == true)
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			
            mainchara.animation.CrossFade("chara_belbevik@byebye",0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(20);
			
			yield return new WaitForSeconds(0.3f);
			
					//アクションタッチ絵
			action_col[2].SetActive(true);
			action_col[2].rigidbody.WakeUp();
            yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive(false);
			
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
			
			yield return new WaitForSeconds(0.3f);
			
			SpeakFalse();
		}
		if(js.equipitem[3] == true)
		{
                        
			// The magic effect needs the item from shine_seed; without it the fallback below runs.
			if(js.gameflag[4] == true)
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
			
				mainchara.animation.CrossFade("chara_belbevik@magic",0.3f);
				
				yield return new WaitForSeconds(0.6f);
				BGMplay(21);
			
				action_ins[3] = (GameObject)Instantiate(action_efe[3],new Vector3(maincharaX,0.5f,maincharaZ),Quaternion.Euler(0,145,0));
				action_ins[3].SetActive(true);
				
				yield return new WaitForSeconds(0.1f);
				action_col[3].SetActive(true);
				action_col[3].rigidbody.WakeUp();
				yield return new WaitForSeconds(0.1f);
				action_col[3].SetActive(false);
				
				yield return new WaitForSeconds(0.6f);
				mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
				
				yield return new WaitForSeconds(0.3f);
				
				SpeakFalse();
			}
			
			//火種がなかった時
			else
			{
				CHARASTOP();
				yield return new WaitForSeconds(0.1f);
			
				mainchara.animation.CrossFade("chara_miko@think",0.3f);
				
				yield return new WaitForSeconds(0.1f);
				
				BGMplay(8);
				
				yield return new WaitForSeconds(0.3f);
				
					//アクションタッチ絵
				action_col[2].SetActive(true);
				// The fallback opens action_col[2], the same collider used by the slot 2 action,
				// not action_col[3].
				action_col[2].rigidbody.WakeUp();
	            yield return new WaitForSeconds(0.1f);
				action_col[2].SetActive(false);
				
				yield return new WaitForSeconds(0.6f);
				mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
				
				yield return new WaitForSeconds(0.3f);
				
				SpeakFalse();	
			}
		}
		// Slots 4 and 5 follow the same freeze, animate, collider pulse and restore pattern with
		// different timings; slot 5 plays no sound.
		if(js.equipitem[4] == true)
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			
			mainchara.animation.CrossFade("chara_miko@god",0.3f);
			
			yield return new WaitForSeconds(0.2f);
			BGMplay(11);
			
			yield return new WaitForSeconds(0.2f);
			
			action_col[4].SetActive(true);
			action_col[4].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[4].SetActive(false);
			
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
			
			yield return new WaitForSeconds(0.3f);
			
			SpeakFalse();
		}
		if(js.equipitem[5] == true)
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			
			mainchara.animation.CrossFade("chara_miko@kime",0.3f);
			yield return new WaitForSeconds(0.1f);
			
			yield return new WaitForSeconds(0.3f);
			
			action_col[5].SetActive(true);
			action_col[5].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[5].SetActive(false);
			
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
			
			yield return new WaitForSeconds(0.3f);
			
			SpeakFalse();
		}
	}
    
	/// <summary>
	/// Toggles the saved sound flag between 0 and 1 and mutes or plays BGMONOFF to match, swapping
	/// the speaker icon as well.
	/// </summary>
	public virtual void SoundONOFF()
    {
        if (StageSaveFlag.soundONOFF == 0)
        {
            StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute=true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName="miniicon_sound-";
            print("off");
        }
        else
        {
			BGMBASE.SetActive(true);
            StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute=false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName="miniicon_sound";
            print("on");
        }
    }    
    
    /// <summary>
    /// Opens the give-up dialog and freezes control; GiveupOK or GiveupNG is expected next.
    /// </summary>
    public virtual void GiveupSel()
    {
    	BGMplay(0);
			giveup.SetActive(true);
		CHARASTOP();
    }
    
    /// <summary>
    /// Leaves for Stage_select without setting the unlock flag, so giving up does not open the next
    /// stage.
    /// </summary>
    public virtual void GiveupOK()
    {
    	BGMplay(0);
    		Application.LoadLevel("Stage_select");
    }
    
    /// <summary>
    /// Closes the dialog and goes through SpeakFalse to give control back.
    /// </summary>
    public virtual void GiveupNG()
    {
    		BGMplay(7);
    		giveup.SetActive(false);
		SpeakFalse();
    }
    
    /// <summary>
    /// Zoom in sets cameraPoint to 0, the same value Start uses, and swaps the in and out icon
    /// pairs.
    /// </summary>
    public virtual void CamaraIn()
    {
			BGMplay(11);
			ZOOMINicon.SetActive(false);
			ZOOMINicon2.SetActive(true);
			ZOOMOUTicon.SetActive(true);
			ZOOMOUTicon2.SetActive(false);
			// CharaMainCamera reads this static value, so the zoom setting lasts until one of
			// these methods or Start changes it.
			CharaMainCamera.cameraPoint = 0;
    }
    
    /// <summary>
    /// Zoom out sets cameraPoint to 1 and shows the opposite icon pair from CamaraIn.
    /// </summary>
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
	/// Shows the help memo and its text, then freezes control; Back closes it.
	/// </summary>
	public virtual void HELP()
	{
			memopic.SetActive(true);
			picturesprite_memo.spriteName="tutorial_04";
			helptext.text = "[FFFF00]-ステージ06・タロウマル-\n[FFFFFF]「トライ＆エラー」\n[FFFF00]-クリア条件-\n[FFFFFF]「謎を解いて先に進もう」";
		help.SetActive(true);
		CHARASTOP();
		BGMplay(0);
	}
	
	/// <summary>
	/// Hides help and restores control through SpeakFalse, then plays clip 7, the same clip
	/// GiveupNG plays on closing.
	/// </summary>
	public virtual void Back()
	{
		help.SetActive(false);
		SpeakFalse();
		BGMplay(7);
	}
		
    public virtual void TWT()
    {
        Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&text=" + WWW.EscapeURL("現在６面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
    }
    
    /// <summary>
    /// Plays one clip from BGM on audioSource; an index outside the array makes the array access
    /// throw.
    /// </summary>
    public virtual void BGMplay(int BGMno)
    {
        audioSource.clip = BGM[BGMno];    
        audioSource.Play();
    }
    
    /// <summary>
    /// Same as BGMplay but uses BGM2 and audioSource2.
    /// </summary>
    public virtual void BGM2play(int BGMno)
    {
        audioSource2.clip = BGM2[BGMno];    
        audioSource2.Play();
    }
    /// <summary>
    /// Sets both counters back to 0, which is the state where neither speaknext nor SpeakFalse acts
    /// on a character.
    /// </summary>
    public virtual void Main()
    {
    	val = 0;
    	chara_val = 0;
    }
    }
