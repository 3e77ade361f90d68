/*
 * Runs the second stage: a pose puzzle with four robots, card pickups, dialogue, an elevator
 * button and a trigger that clears the stage. Start and Update read and write flags on the shared
 * Game_item_miko component, whose gameflag, item and equipitem arrays decide which dialogue and
 * which actions apply. Each interaction calls CHARASTOP to freeze the player and hide the item UI,
 * and SpeakFalse undoes that when the dialogue or action ends. Sounds go through BGMplay, which
 * reuses one AudioSource, and scene changes go through Application.LoadLevel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Scene_Stage02taro : MonoBehaviour 
{
	/// <summary>
	/// Sound-effect clips, indexed by the number passed to BGMplay and played on audioSource.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	
	/// <summary>
	/// Clips for the second source, which Start mutes or plays according to the saved sound
	/// setting.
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
	
	public GameObject flame_tuto1;
	public GameObject flame_tuto2;
	public GameObject flame_tuto3;
	
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject help;
	
	public GameObject chara_lcium;
	/// <summary>
	/// Set to 1 once the player has talked to chara_lcium, so SpeakFalse knows to return that
	/// character to idle.
	/// </summary>
	public int chara_val;
	
	public GameObject robot01;
	/// <summary>
	/// Pose state of the first robot, cycling 0, 1, 2, 0 on each click; the other three robot
	/// fields work the same way.
	/// </summary>
	public int robot01_val;
	
	public GameObject robot02;
	public int robot02_val;
	
	public GameObject robot03;
	public int robot03_val;
	
	public GameObject robot04;
	public int robot04_val;
	
	/// <summary>
	/// Index i holds the pickup for shine_key0(i+1), and keypic[i] is the picture shown once it is
	/// collected.
	/// </summary>
	public GameObject[] keybox = new GameObject[4];
	public GameObject[] keypic = new GameObject[4];
	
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
	public GameObject EV;
	public GameObject door; 
	public GameObject doorcol; 
	
	
	public GameObject stageclear;
	public GameObject anotheropen;
	public GameObject simbol;
	public GameObject giveup;
	public GameObject iconset;
	
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;
	
	/// <summary>
	/// Indexed by equipitem slot: action_col is the hit volume ACTION enables briefly, and
	/// action_efe is the prefab cloned into action_ins.
	/// </summary>
	public GameObject[] action_col = new GameObject[6];
	public GameObject[] action_efe = new GameObject[6];
	public GameObject[] action_ins = new GameObject[6];
	
	public GameObject efeectcol;
	/// <summary>
	/// Refreshed every frame from efeectcol so ACTION can spawn effects at the player's current X
	/// and Z.
	/// </summary>
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;

   	public GameObject fadein;
	public TweenAlpha ef2;

	public GameObject aa;
	public Game_item_miko js;
	
	public GameObject sc;

	//スタートルーチン
    public void Start() {
		// Resets the camera mode to 0, the same value CamaraIn sets.
		CharaMainCamera.cameraPoint=0;
		
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
		// A setting of 0 turns background music on and 1 turns it off; any other value matches
		// neither branch and leaves the box and icon as they are in the scene.
		if(StageSaveFlag.soundONOFF== 0){
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();    
		   	BGMicon_onoff.spriteName = "miniicon_sound";
		}
		   
		   if(StageSaveFlag.soundONOFF==1){
			audioSource2.mute = true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		
		//キャラ動きを止める
		CHARASTOP();
		
		//チュートリアル読み上げ
			BGMplay(0);
			speak.SetActive(true);
			speaktext.text = "\n[FFFF00]　ステージ02　クリア条件\n　「謎を解いて先に進もう」";
			// gameflag[1] marks the robot puzzle as unsolved; Update clears it when the puzzle is
			// solved.
			js.gameflag[1]=true;
    }

	//ルーチン
    public void Update() {
		
		   maincharaPT =efeectcol.transform.position;
		   maincharaX =maincharaPT.x;
		   maincharaZ =maincharaPT.z;
		   
		   // Turned back on every frame, so hiding it after a click on Sel_col lasts only until
		   // the next Update.
		   UIcamera2.SetActive(true);
		   
		   
		   
		   // The solution is robot poses 2, 0, 1, 2. For example, robot_01 needs two clicks from 0
		   // and robot_03 one. Clearing gameflag[1] in this block makes the door open only once,
		   // even if the poses stay matched.
		   if(js.gameflag[1]==true && robot01_val== 2 && robot02_val== 0 && robot03_val== 1 && robot04_val== 2){
			   
			   BGMplay(5);
				door.animation.CrossFade("door@open",0.3f);
				
				//キャラ動きを止める
				CHARASTOP();
				speak.SetActive(true);
				speaktext.text = "あれ？\n[FFFF00]どこかで何かが開いた音がしたよ";
				
				doorcol.SetActive(false);
				js.gameflag[1]=false;
				// gameflag[2] records that the door is open, which changes chara_lcium's dialogue.
				js.gameflag[2]=true;
			}
		   
		   
		   
		   
		    //クリック
			if (Input.GetMouseButtonDown(0)) {
			sc =CLICK();
			// Clicks that hit no collider within 100 units end this frame's click handling.
			if(sc ==null) return;
			
			if(sc.name == "Sel_col"){
				
				UIcamera2.SetActive(false);
				
				}
			
			
			if(sc.name == "robot_01"){
				
				
				// The else-if chain advances exactly one step per click; separate ifs would jump
				// from 0 to 0 in a single frame.
				if(robot01_val== 0){
					BGMplay(12);
	
					robot01.animation.CrossFade("robot@pose02",0.3f);
					robot01_val= 1;
					}
					
					
				else if(robot01_val== 1){
					BGMplay(12);
					
					robot01.animation.CrossFade("robot@pose03",0.3f);
					robot01_val= 2;
					}
					
				else if(robot01_val== 2){
					BGMplay(12);
					
					robot01.animation.CrossFade("robot@pose01",0.3f);
					robot01_val= 0;
					}
				}
				
			if(sc.name == "robot_02"){
				
				
				if(robot02_val== 0){
					BGMplay(12);
	
					robot02.animation.CrossFade("robot@pose02",0.3f);
					robot02_val= 1;
					}
					
					
				else if(robot02_val== 1){
					BGMplay(12);
					
					robot02.animation.CrossFade("robot@pose03",0.3f);
					robot02_val= 2;
					}
					
				else if(robot02_val== 2){
					BGMplay(12);
					
					robot02.animation.CrossFade("robot@pose01",0.3f);
					robot02_val= 0;
					}
				}
				
			
			if(sc.name == "robot_03"){
				
				
				if(robot03_val== 0){
					BGMplay(12);
	
					robot03.animation.CrossFade("robot@pose02",0.3f);
					robot03_val= 1;
					}
					
					
				else if(robot03_val== 1){
					BGMplay(12);
					
					robot03.animation.CrossFade("robot@pose03",0.3f);
					robot03_val= 2;
					}
					
				else if(robot03_val== 2){
					BGMplay(12);
					
					robot03.animation.CrossFade("robot@pose01",0.3f);
					robot03_val= 0;
					}
				}
			
			
			if(sc.name == "robot_04"){
				
				
				if(robot04_val== 0){
					BGMplay(12);
	
					robot04.animation.CrossFade("robot@pose02",0.3f);
					robot04_val= 1;
					}
					
					
				else if(robot04_val== 1){
					BGMplay(12);
					
					robot04.animation.CrossFade("robot@pose03",0.3f);
					robot04_val= 2;
					}
					
				else if(robot04_val== 2){
					BGMplay(12);
					
					robot04.animation.CrossFade("robot@pose01",0.3f);
					robot04_val= 0;
					}
				}
				
				
				
				
				if(sc.name == "shine_key01"){
			
			CHARASTOP();
			
			speak.SetActive(true);
			BGMplay(13);
			speaktext.text = "\n[FFFF00]　　謎のカード[FFFFFF]　を手にいれた！";
			keybox[0].SetActive(false);
			keypic[0].SetActive(true);
				// Keys 1 to 4 set gameflag[4] to gameflag[7]. Clicking the same key again repeats
				// the message and sets the same flag.
				js.gameflag[4]= true;
			}
			
			
			if(sc.name == "shine_key02"){
			
			CHARASTOP();
			
			speak.SetActive(true);
						
			BGMplay(13);
			speaktext.text = "\n[FFFF00]　　謎のカード[FFFFFF]　を手にいれた！";
			keybox[1].SetActive(false);
			keypic[1].SetActive(true);
				js.gameflag[5]= true;
			}
			
			if(sc.name == "shine_key03"){
            			
			CHARASTOP();
			
			speak.SetActive(true);
			BGMplay(13);
			speaktext.text = "\n[FFFF00]　　謎のカード[FFFFFF]　を手にいれた！";
			keybox[2].SetActive(false);
			keypic[2].SetActive(true);
				js.gameflag[6]= true;
			}

			if(sc.name == "shine_key04"){
			
			CHARASTOP();
			
			speak.SetActive(true);
						
			BGMplay(13);
			speaktext.text = "\n[FFFF00]　　謎のカード[FFFFFF]　を手にいれた！";
			keybox[3].SetActive(false);
			keypic[3].SetActive(true);
				js.gameflag[7]= true;
			}         	
			//BGimg
			if(sc.name == "BG_ToyStore_poster01"){
				
				//キャラ動きを止める
				CHARASTOP();
				
				//チュートリアル読み上げ
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "最近流行りのロボットアニメの\nポスターだよ\n[FFFD77]ロボット…か…\nそっちを調べてみようかな？";
				
			} 
			
			if(sc.name == "BG_ToyStore_poster03"){
				
				//キャラ動きを止める
				CHARASTOP();
				
				//チュートリアル読み上げ
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "トーナメント表がある\nカードゲームの大会でもあるのかな";
				
			} 
			
			if(sc.name == "ShowCube"){
				
				//キャラ動きを止める
				CHARASTOP();
				
				//チュートリアル読み上げ
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "食玩やトレカ等が色々並べてある\nあくまで玩具はお菓子のおまけなんだけど\n今は逆転しちゃってるよね";
				
			}
			
			if(sc.name == "RegiCube"){
				
				//キャラ動きを止める
				CHARASTOP();
				
				//チュートリアル読み上げ
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "なんの変哲もないレジだ\nそういえば店員さんもいない…\nこれも異変の影響かなぁ";
				
			}
			
			
			if(sc.name == "BG_passage_window01"){
				
				//キャラ動きを止める
				CHARASTOP();
				
				//チュートリアル読み上げ
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "ガラスの奥の様子が見える\n中はホビーショップだよ";
				
			}
			
			if(sc.name == "BG_passage_shutterA01"){
				
				//キャラ動きを止める
				CHARASTOP();
				
				//チュートリアル読み上げ
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "防火シャッターかな…\nがっちりしまっちゃってる\nここから先に進むのは無理かな";
				
			}
			
			if(sc.name == "BG_passage_shutterB01"){
				
				//キャラ動きを止める
				CHARASTOP();
				
				//チュートリアル読み上げ
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "シャッターが降りてる\nちょっと開きそうになさそうだね";
				
			}
			
			
			
			//キャラ
			if(sc.name == "chara_lcium"){
				
				BGMplay(0);
				//キャラ動きを止める
				chara_val= 1;
				CHARASTOP();
				
				//キャラ画像呼び出し
				charapic.SetActive(true);
				charapic_face.SetActive(true);
				
				// Dialogue order: wearing equipitem[1] comes first, then the opened door, then all
				// four cards, then the default hint. Wearing the suit hides every other line.
				if((js.equipitem[1]==true)){
                   
					picturesprite_chara.spriteName = "chara_lcium00";
					picturesprite_chara_face.spriteName = "chara_lcium05";
					speak.SetActive(true);
					speaktext.text = "な…なんですの？その恰好は…\nふざけてないで先に行きましょう？\nすぐに私も続きますわ…";
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
					
				}
				
				else if((js.gameflag[2]==true)){
					
					picturesprite_chara.spriteName = "chara_lcium00";
					picturesprite_chara_face.spriteName = "chara_lcium01";
					speak.SetActive(true);
					speaktext.text = "あっ！すごいすごい\n奥の扉が開いたみたいですわ！\nへぇ～流石ですわ！お兄さん！";
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
				}
				
				//key
				else if((js.gameflag[4]==true && js.gameflag[5]==true && js.gameflag[6]==true && js.gameflag[7]==true)){
					
					picturesprite_chara.spriteName = "chara_lcium00";
					picturesprite_chara_face.spriteName = "chara_lcium01";
					speak.SetActive(true);
					speaktext.text = "カードを全部そろえましたのね！\nでもこれなんなのかしらね…？\n[FFFD77]それそれ枠が違う…元は１枚なのかしら？\nそれにこの緑色の塊はいったい何？";
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
				}
				
				else{
					picturesprite_chara.spriteName = "chara_lcium00";
					picturesprite_chara_face.spriteName = "chara_lcium02";
					speak.SetActive(true);
					speaktext.text = "はぁ…なんでこんなことに…\n[FFFD77]そういえば色んなところで何かが\nキラっと光ったのを見ましたわ…[FFFFFF]\nなにかのカードみたいでしたけど？";
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
				
				}
                
			}
			
			
			//アイテムオブジェクト
    		if(sc.name == "obj_box"){

				// item[0] means the suit has already been taken, so a second open only reports the
				// box empty.
				if((js.item[0]==true)){
					//キャラ動きを止める
	            	CHARASTOP();
		
					//チュートリアル読み上げ
					BGMplay(0);
                	speak.SetActive(true);
                	speaktext.text = "\n　からっぽ！";
				}
				
				else{
		
				sc.animation.CrossFade("box@open",0.3f);
		
				//キャラ動きを止める
	            	CHARASTOP();
		
				//チュートリアル読み上げ
				flame.SetActive(false);
				// Shows the tutorial frame that TUTO3 later swaps for the costume tutorial memo.
				flame_tuto3.SetActive(true);
				itempic.SetActive(true);
                picturesprite_item.spriteName = "Get_icon11";
                speak.SetActive(true);
				
				BGMplay(2);
                speaktext.text = "　\n[FFFF00]　ロボットスーツを手に入れた！\n[FFFFFF]ロボットの着ぐるみ…いわゆるガワコス";
				js.item[0]=true;
				}
	    	}
			
			if(sc.name == "EV_buttun"){
			
				// The button works only while equipitem[1] is worn. It then moves EV to a fixed
				// position over 2 seconds and does not call CHARASTOP, so the player stays free.
				if(js.equipitem[1]==true){
					BGMplay(14);
				iTween.MoveTo(EV,new Vector3(-8.251f, 0.677f, 22.825f),2);
					}
					else{
					//キャラ動きを止める
	            	CHARASTOP();
		
					//チュートリアル読み上げ
					BGMplay(0);
                	speak.SetActive(true);
                	speaktext.text = "うーん…？\nボタンが固くて押しこめないっぽい\n[FFFD77]こっちも固い手の状態で\n調べれば反応するかも…";

						}
			
			}
			
			
		    }
       
    }
	
	
	/// <summary>
	/// Casts a ray from the main camera through the mouse position and returns the first hit object
	/// within 100 units, or null when nothing is hit.
	/// </summary>
	public GameObject CLICK () {
		Ray ray = new Ray();
		RaycastHit hit = new RaycastHit();
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (!Physics.Raycast(ray, out hit, 100)) return null;
		return hit.collider.gameObject;
	}
	
		/// <summary>
		/// Locks input by disabling the PuniCon_belbevik controller and destroying its two spawned
		/// objects. It then shows the click blocker, hides item selection and icons, and sets the
		/// player to idle. SpeakFalse re-enables the controller.
		/// </summary>
		public void CHARASTOP () {
		
		UIcamera2.GetComponent<PuniCon_belbevik>().enabled=false;
		UIcamera2.GetComponent<PuniCon_belbevik>().flg=false;
		Destroy(UIcamera2.GetComponent<PuniCon_belbevik>().insObj);
		Destroy(UIcamera2.GetComponent<PuniCon_belbevik>().insObj2);
		clickstop.SetActive(true);
		itemselect.SetActive(false);
		iconset.SetActive(false);
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		
	}
	

	/// <summary>
	/// Runs as a coroutine because Unity allows OnTriggerEnter to return IEnumerator; only the
	/// chara_belbevik object triggers the clear.
	/// </summary>
	public IEnumerator OnTriggerEnter (Collider other) {
    if (other.gameObject.name == "chara_belbevik"){
		
		
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		CHARASTOP();
		
	yield return new WaitForSeconds(0.6f);
	
		stageclear.SetActive(true);
		
		BGMplay(6);
		yield return new WaitForSeconds(1.4f);
		
		StageSaveFlag.stage03taro=1;
		Application.LoadLevel("Stage_select");
    	}
    }
	
	/// <summary>
	/// Swaps the item picture and the tutorial frame for the costume tutorial memo, reversing what
	/// the box pickup showed.
	/// </summary>
	public void TUTO3(){
		
		BGMplay(0);
		itempic.SetActive(false);
		flame.SetActive(true);
		flame_tuto3.SetActive(false);
		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_03";
		
		speaktext.text = "\n[FFFF00]　手に入れた衣装についての説明です";
		
	}
	
	/// <summary>
	/// Counterpart of CHARASTOP: clears the text, hides every dialogue panel, unlocks input and
	/// restores the item UI. It does not reset the controller's flg, which CHARASTOP cleared.
	/// </summary>
	public void SpeakFalse()
	{	
		speaktext.text = string.Empty;
		clickstop.SetActive(false);
		UIcamera2.GetComponent<PuniCon_belbevik>().enabled=true;
		
		charapic.SetActive(false);
		charapic_face.SetActive(false);
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		
		itemselect.SetActive(true);
		iconset.SetActive(true);
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		// chara_lcium returns to idle only after it has been spoken to, since chara_val is 0 until
		// then.
		if(chara_val ==1){
		chara_lcium.animation.CrossFade("chara_lcium@idel",0.3f);
		}
		
		
	}
	
	
	//キャラアクション
	public IEnumerator ACTION () {
		
		//ビーム
		if(js.equipitem[0]==true){
			
		
		
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_miko@action01");
		
		yield return new WaitForSeconds(0.5f);
		action_col[0].SetActive(true);
		// Wakes the rigidbody so the physics step checks the newly enabled hit volume during its
		// short active window.
		action_col[0].rigidbody.WakeUp();
		
		
		
		

		yield return new WaitForSeconds(0.1f);		
		action_col[0].SetActive(false);
		
		yield return new WaitForSeconds(0.3f);
		
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		yield return new WaitForSeconds(0.3f);
		

		SpeakFalse();
		
		}
		
		//弾いてビーム
		if(js.equipitem[1]==true){
		
		
		
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_belbevik@robot",0.3f);

		yield return new WaitForSeconds(0.3f);
		BGMplay(12);
		yield return new WaitForSeconds(0.4f);
		BGMplay(19);
		// Spawns the robot effect at the player's cached X and Z, 0.7 units up, turned 145 degrees
		// about Y.
		action_ins[1] = (GameObject)Instantiate(action_efe[1],new Vector3(maincharaX, 0.7f, maincharaZ), Quaternion.Euler(0, 145, 0));
		action_ins[1].SetActive(true);
		action_col[1].SetActive(true);
		action_col[1].rigidbody.WakeUp();
		
		
		

		yield return new WaitForSeconds(0.1f);		
		action_col[1].SetActive(false);
		
		
		yield return new WaitForSeconds(0.1f);
		
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		yield return new WaitForSeconds(0.3f);
		
		

		SpeakFalse();
		
		}
		
		//にゃ
		if(js.equipitem[2]==true){
		
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_miko@cat");
		
		yield return new WaitForSeconds(0.1f);
		BGMplay(8);
		
		yield return new WaitForSeconds(0.3f);
		action_col[2].SetActive(true);
		action_col[2].rigidbody.WakeUp();
		
		
		
		

		yield return new WaitForSeconds(0.1f);		
		action_col[2].SetActive(false);
		
		yield return new WaitForSeconds(0.6f);
		
		mainchara.animation.CrossFade("chara_taromaru@idel",0.3f);
		yield return new WaitForSeconds(0.3f);

		SpeakFalse();
		
		}
		
		//弾く
		if(js.equipitem[3]==true){
		
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_miko@gun");
		
		yield return new WaitForSeconds(0.3f);
			BGMplay(10);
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
		
		//カーゴド
		if(js.equipitem[4]==true){
		
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_miko@god");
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
		
		//きめポーズ
		if(js.equipitem[5]==true){
		
		CHARASTOP();
		yield return new WaitForSeconds(0.1f);
		mainchara.animation.CrossFade("chara_miko@kime");
		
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
		/// Toggles the saved setting: 0 becomes 1 and mutes, and any other value becomes 0 and
		/// plays. It acts on BGMONOFF and BGMBASE, not the source and box that Start sets up.
		/// </summary>
		public void SoundONOFF () {
		
			    if(StageSaveFlag.soundONOFF== 0){
			    	StageSaveFlag.soundONOFF=1;
			    	BGMONOFF.mute = true;
			    	BGMONOFF.Stop();
			    	BGMBASE.SetActive(false);
				   	BGMicon_onoff.spriteName = "miniicon_sound-";
			    	print ("off");
				    }
			    
			 	else{
			 		BGMBASE.SetActive(true);
			    	StageSaveFlag.soundONOFF=0;
			    	 BGMONOFF.mute =false;
			    	BGMONOFF.Play();
				   	BGMicon_onoff.spriteName = "miniicon_sound";
			    	print ("on");
			    	}
			
		}
		
		
			
		/// <summary>
		/// Opens the quit confirmation and locks the player; GiveupOK or GiveupNG closes it.
		/// </summary>
		public void GiveupSel () {
            
            BGMplay(0);
            	//中止
           	giveup.SetActive(true);
			CHARASTOP();
				
            
        }
		
		/// <summary>
		/// Leaves for stage select without setting any clear flag.
		/// </summary>
		public void GiveupOK () {
            
						
						BGMplay(0);
           	Application.LoadLevel("Stage_select");
				
            
        }
		
		public void GiveupNG () {
            
           BGMplay(7);
           giveup.SetActive(false);
			SpeakFalse();
				
            
        }
		
		/// <summary>
		/// Mode 0 shows the zoom-out icon and hides the zoom-in one; CamaraOut swaps both and sets
		/// mode 1.
		/// </summary>
		public void CamaraIn () {
			BGMplay(11);
            //Camara
			ZOOMINicon.SetActive(false);
			ZOOMINicon2.SetActive(true);
			ZOOMOUTicon.SetActive(true);
			ZOOMOUTicon2.SetActive(false);
			CharaMainCamera.cameraPoint=0;
				
            
        }
		
		public void CamaraOut () {
            
            BGMplay(10);
			//Camara
			ZOOMINicon.SetActive(true);
			ZOOMINicon2.SetActive(false);
			ZOOMOUTicon.SetActive(false);
			ZOOMOUTicon2.SetActive(true);
			CharaMainCamera.cameraPoint=1;
				
            
        }
    
	/// <summary>
	/// Shows the stage summary and help memo and locks the player; Back closes it and unlocks
	/// through SpeakFalse.
	/// </summary>
	public  void HELP () {

		memopic.SetActive(true);
		picturesprite_memo.spriteName = "tutorial_04";
		helptext.text = "[FFFF00]-ステージ02・タロウマル-\n[FFFFFF]「謎解きオモチャ」\n[FFFF00]-クリア条件-\n[FFFFFF]「謎を解いて先へ進もう」";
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
		Application.OpenURL("http://twitter.com/share?url=http://game-studio.example/escape_app.htm" + "&text=" + WWW.EscapeURL("現在２面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}
	
	/// <summary>
	/// Replaces the clip on the single effect source and restarts it, so a new sound cuts off
	/// whichever one is still playing.
	/// </summary>
	public void BGMplay(int BGMno){
		
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
		
	}
	
	public void BGM2play(int BGMno){
		
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
		
	}
	
	
	/// <summary>
	/// Resets val and the talked-to flag for chara_lcium to 0.
	/// </summary>
	public void Main () {
		val=0;
		chara_val=0;
	
	}
	
	
}
