/*
 * Runs the stage 02 shop scene. Clicks are turned into scene objects by a raycast, each object
 * gets its own dialogue, and a checkout puzzle lets the player carry up to two priced goods to a
 * register character. Update dispatches each click by the hit object's name. CHARASTOP freezes
 * player control while a message or sequence is on screen, and SpeakFalse gives control back when
 * called from UI buttons or at the end of ACTION. Pickup state is shared with a Game_item_miko
 * component through its gameflag array, and saved progress lives in StageSaveFlag statics.
 * Entering the exit trigger plays the clear sequence and loads stage select.
 */
using System;

using Boo.Lang;

using UnityEngine;

using System.Collections;




[System.Serializable]
public class Scene_Stage02miko : MonoBehaviour
{
	//BGM
	public AudioClip[] BGM = new AudioClip[6];
	/// <summary>
	/// Plays the clips from the BGM array. BGMplay swaps its clip, so a new sound cuts off one that
	/// is still playing.
	/// </summary>
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3];
	/// <summary>
	/// Second source, for the BGM2 clips. Start mutes or plays it according to the saved sound
	/// setting.
	/// </summary>
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	/// <summary>
	/// Source and object toggled by SoundONOFF when the setting changes during play.
	/// </summary>
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	//装飾構物
	public UILabel helptext;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject flame;
	public GameObject UIcamera;//オブジェクトをクリックしたときに、オブジェクトの説明
	public GameObject UIcamera2;//コントローラー
	public GameObject help;//ヘルプ
	public GameObject chara_dornemex;
	/// <summary>
	/// Set to 1 once the register character has been clicked, so SpeakFalse knows to return it to
	/// idle. Main resets it to 0.
	/// </summary>
	public int chara_val;
	
	//アイテム獲得シーン変数
	public UISprite get_miniitem1;
	public UISprite get_miniitem2;
	public GameObject miniitem1;
	public GameObject miniitem2;
	/// <summary>
	/// Prices of the first and second goods held. They are summed at the register only when
	/// item_val is 2, and they are overwritten on the next pickup rather than cleared.
	/// </summary>
	public int item_money1;
	public int item_money2;
	/// <summary>
	/// Number of goods currently held, from 0 to 2. Each pickup raises it by one, filling slot 1
	/// before slot 2. Every register visit with two goods sets it back to 0.
	/// </summary>
	public int item_val;
	/// <summary>
	/// Shelf objects for the six goods. Update hides entry i whenever js.gameflag[i] is true, so a
	/// taken item vanishes and reappears once its flag is cleared.
	/// </summary>
	public GameObject[] itembox = new GameObject[6];
	public UISprite picturesprite_memo;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public UISprite picturesprite_chara_face;
	public GameObject memopic;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject charapic_face;
	public GameObject clickstop;
	
	//装飾物
	public GameObject mainchara;
    public GameObject itemselect;
	public GameObject archives;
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
	/// One entry per equipped item: a collider pulsed for 0.1 seconds, an effect prefab, and the
	/// spawned copy. Index i matches js.equipitem[i] in ACTION.
	/// </summary>
	public GameObject[] action_col = new GameObject[6];
	public GameObject[] action_efe = new GameObject[6];
	public GameObject[] action_ins = new GameObject[6];
	public GameObject efeectcol;
	/// <summary>
	/// Position of efeectcol, copied every frame. ACTION spawns the punch effect at its X and Z.
	/// </summary>
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;
	
	//フェードアウト演出
	public GameObject fadein;
	public TweenAlpha ef2;
	
	public GameObject aa;
	/// <summary>
	/// Item and flag store fetched from aa in Start. Every method that reads js depends on Start
	/// having run first.
	/// </summary>
	public Game_item_miko js;
	/// <summary>
	/// Object hit by the latest click, or null when the ray hit nothing.
	/// </summary>
	public GameObject sc;

	
	/// <summary>
	/// Order matters here: js is fetched before the item flag is set, and CHARASTOP runs before the
	/// opening message, so the player cannot move until SpeakFalse closes it.
	/// </summary>
	public void Start()
	{
		CharaMainCamera.cameraPoint = 0;
		// An archive found on an earlier visit is hidden, so it cannot be collected twice.
		if(StageSaveFlag .archives01==1)
		{
			archives.SetActive(false);
		}
		//初期処理
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
		//初回オープン演出
		if(StageSaveFlag .soundONOFF==0)
		{
			this.BGMBOX.SetActive(true);
			audioSource2.mute=false;
			audioSource2.Play();
			BGMicon_onoff.spriteName="miniicon_sound";
		}
		// 0 means sound on and 1 means off. Any other value leaves audioSource2 and the icon as
		// the scene set them.
		if(StageSaveFlag .soundONOFF==1)
		{
			audioSource2.mute=true;
			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName="miniicon_sound-";
		}
		//イベント停止
		CHARASTOP();
		//BGM
		BGMplay(0);
		//must
		js.item[0]= true;
		//character事情
		speak.SetActive(true);
		speaktext.text="\n[FFFF00]　ステージ02　クリア条件\n　「謎を解いて先へ進もう」";
	}
	
	/// <summary>
	/// Runs every frame, but past the position copy it does work only on the frame the left button
	/// goes down.
	/// </summary>
	public void Update()
	{
		//真の中の数値を取る
		maincharaPT = efeectcol.transform.position;
		maincharaX = maincharaPT.x;
		maincharaZ = maincharaPT.z;
		
		// The controller camera is turned back on every frame, so hiding it for a Sel_col click
		// lasts only until the next Update.
		UIcamera2.SetActive(true);
		if(Input.GetMouseButtonDown(0)==true)
		{
			//クリックo範囲の対象取得
			sc=CLICK();
			// A click that hits no collider returns early, so the shelf refresh below is skipped
			// for it.
			if(sc==null)
			{
				return;
			}
			if(sc.name=="Sel_col")
			{
				UIcamera2.SetActive(false);
			}
			//各アイテムを取得判定
			if(js.gameflag[0]==true)
			{
				// Shelf visibility is refreshed only on clicks, so a gameflag change shows on the
				// following click. For example, after a failed checkout the goods reappear on the
				// next click.
				itembox[0].SetActive(false);
			}
			else
			{
				itembox[0].SetActive(true);
			}
			if(js.gameflag[1]==true)
			{
				itembox[1].SetActive(false);
			}
			else
			{
				itembox[1].SetActive(true);
			}
			if(js.gameflag[2]==true)
			{
				itembox[2].SetActive(false);
			}
			else
			{
				itembox[2].SetActive(true);
			}
			if(js.gameflag[3]==true)
			{
				itembox[3].SetActive(false);
			}
			else
			{
				itembox[3].SetActive(true);
			}
			if(js.gameflag[4]==true)
			{
				itembox[4].SetActive(false);
			}
			else
			{
				itembox[4].SetActive(true);
			}
			if(js.gameflag[5]==true)
			{
				itembox[5].SetActive(false);
			}
			else
			{
				itembox[5].SetActive(true);
			}
			//アーカイブ発見
			if(sc.name=="obj_archive")
			{
				// At most one branch of this chain runs per click, chosen by the hit object's
				// name. Any other name gets only the shelf refresh.
				CHARASTOP();
				BGMplay(2);
				speak.SetActive(true);
				speaktext.text="\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます";
				// Saved at once, so Start hides the archive on later visits.
				StageSaveFlag .archives01=1;
				archives.SetActive(false);
			}
			else if(sc.name=="BG_foodcenter_ice")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text="アイスとか冷凍食品とかが\n入ってるみたいね…\nキンキンに冷えてるわよ";
			}
			else if(sc.name=="SnakeCube")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text="お菓子が色々置いてある\n私は大好きよ！お菓子！\nでも店員もいないし買えなさそうね";
			}
			else if(sc.name=="obj_paper")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text="[FFFF00]「お札１枚で買えておつりの無い\n　金額をレジに表示させよ\n　さすれば道は開かれん…」[FFFFFF]\nって書いてあるわ…エラそうねー";
			}
			else if(sc.name=="BG_warehouse_shutter")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text="業務用エレベーター…ね\nなんだかちょっと怖いけど\nこれで移動するしかなさそうね";
			}
			//エレベーター起動
			else if(sc.name=="EV_buttun")
			{
				BGMplay(13);
				// Moves the elevator to a fixed scene position over 2 seconds. Player control is
				// not stopped for this.
				iTween.MoveTo(EV,new Vector3(-8.251f,0.677f	,22.825f),2);
			}
			
			else if(sc.name=="shine_bento")
			{
				CHARASTOP();
				speak.SetActive(true);
				// With both hands full the item is only described, and no flag or price changes.
				// The same pattern repeats for the five goods below, which differ only in flag
				// index, sprite and price (500, 400, 300, 200, 100).
				if(item_val==2)
				{
					BGMplay(0);
					speaktext.text="\n[FFFF00]　　お弁当　600円[FFFFFF]　のようだ…\n　両手がふさがっていてもう持てない";
				}
				else
				{
					BGMplay(12);
					// Setting the flag hides this shelf item on the next click, through the
					// itembox refresh above.
					js.gameflag[0]= true;
					speaktext.text="\n[FFFF00]　　お弁当　600円[FFFFFF]　を手に取った";
					
					//ミニでスプライトを表示
					if(item_val==0)
					{
						// The item goes into the first free slot. With item_val 0 it lands in slot
						// 1 and item_val becomes 1; with 1 it lands in slot 2 and item_val becomes
						// 2.
						miniitem1.SetActive(true);
						get_miniitem1.spriteName="MiniGet_shop01";
						//数値化
						item_money1 = 600;
						item_val=1;
					}
					else if(item_val==1)
					{
						miniitem2.SetActive(true);
						get_miniitem2.spriteName="MiniGet_shop01";
						//数値化
						item_money2 = 600;
						item_val=2;
					}
				}
			}
			else if(sc.name=="shine_meet")
			{
				CHARASTOP();
				speak.SetActive(true);
				if(item_val==2)
				{
					BGMplay(0);
					speaktext.text="\n[FFFF00]　　　お肉　500円[FFFFFF]　のようだ…\n　両手がふさがっていてもう持てない";
				}
				else
				{
					BGMplay(12);
					js.gameflag[1]= true;
					speaktext.text="\n[FFFF00]　　　お肉　500円[FFFFFF]　を手に取った";
					
					//ミニでスプライトを表示
					if(item_val==0)
					{
						miniitem1.SetActive(true);
						get_miniitem1.spriteName="MiniGet_shop02";
						//数値化
						item_money1 = 500;
						item_val=1;
					}
					else if(item_val==1)
					{
						miniitem2.SetActive(true);
						get_miniitem2.spriteName="MiniGet_shop02";
						//数値化
						item_money2 = 500;
						item_val=2;
					}
				}
			}
			else if(sc.name=="shine_fish")
			{
				CHARASTOP();
				speak.SetActive(true);
				if(item_val==2)
				{
					BGMplay(0);
					speaktext.text="\n[FFFF00]　　　お魚　400円[FFFFFF]　のようだ…\n　両手がふさがっていてもう持てない";
				}
				else
				{
					BGMplay(12);
					js.gameflag[2]= true;
					speaktext.text="\n[FFFF00]　　　お魚　400円[FFFFFF]　を手に取った";
					
					//ミニでスプライトを表示
					if(item_val==0)
					{
						miniitem1.SetActive(true);
						get_miniitem1.spriteName="MiniGet_shop03";
						//数値化
						item_money1 = 400;
						item_val=1;
					}
					else if(item_val==1)
					{
						miniitem2.SetActive(true);
						get_miniitem2.spriteName="MiniGet_shop03";
						//数値化
						item_money2 = 400;
						item_val=2;
					}
				}
			}
			else if(sc.name=="shine_tomato")
			{
				CHARASTOP();
				speak.SetActive(true);
				if(item_val==2)
				{
					BGMplay(0);
					speaktext.text="\n[FFFF00]　　　トマト　300円[FFFFFF]　のようだ…\n　両手がふさがっていてもう持てない";
				}
				else
				{
					BGMplay(12);
					js.gameflag[3]= true;
					speaktext.text="\n[FFFF00]　　　トマト　300円[FFFFFF]　を手に取った";
					
					//ミニでスプライトを表示
					if(item_val==0)
					{
						miniitem1.SetActive(true);
						get_miniitem1.spriteName="MiniGet_shop04";
						//数値化
						item_money1 = 300;
						item_val=1;
					}
					else if(item_val==1)
					{
						miniitem2.SetActive(true);
						get_miniitem2.spriteName="MiniGet_shop04";
						//数値化
						item_money2 = 300;
						item_val=2;
					}
				}
			}
			else if(sc.name=="shine_potato")
			{
				CHARASTOP();
				speak.SetActive(true);
				if(item_val==2)
				{
					BGMplay(0);
					speaktext.text="\n[FFFF00]　　　ぽてち　200円[FFFFFF]　のようだ…\n　両手がふさがっていてもう持てない";
				}
				else
				{
					BGMplay(12);
					js.gameflag[4]= true;
					speaktext.text="\n[FFFF00]　　　ぽてち　200円[FFFFFF]　を手に取った";
					
					//ミニでスプライトを表示
					if(item_val==0)
					{
						miniitem1.SetActive(true);
						get_miniitem1.spriteName="MiniGet_shop05";
						//数値化
						item_money1 = 200;
						item_val=1;
					}
					else if(item_val==1)
					{
						miniitem2.SetActive(true);
						get_miniitem2.spriteName="MiniGet_shop05";
						//数値化
						item_money2 = 200;
						item_val=2;
					}
				}
			}
			else if(sc.name=="shine_ice")
			{
				CHARASTOP();
				speak.SetActive(true);
				if(item_val==2)
				{
					BGMplay(0);
					speaktext.text="\n[FFFF00]　　　アイス　100円[FFFFFF]　のようだ…\n　両手がふさがっていてもう持てない";
				}
				else
				{
					BGMplay(12);
					js.gameflag[5]= true;
					speaktext.text="\n[FFFF00]　　　アイス　100円[FFFFFF]　を手に取った";
					
					//ミニでスプライトを表示
					if(item_val==0)
					{
						miniitem1.SetActive(true);
						get_miniitem1.spriteName="MiniGet_shop06";
						//数値化
						item_money1 = 100;
						item_val=1;
					}
					else if(item_val==1)
					{
						miniitem2.SetActive(true);
						get_miniitem2.spriteName="MiniGet_shop06";
						//数値化
						item_money2 = 100;
						item_val=2;
					}
				}
			}
			else if(sc.name=="chara_dornemex")
			{
				BGMplay(0);
				chara_val=1;
				CHARASTOP();
				charapic.SetActive(true);
				speak.SetActive(true);
				picturesprite_chara.spriteName = "chara_dornemex00";
				// Flag 7 marks the puzzle as solved and is checked before the held count, so after
				// the solve the register only gives a hint line.
				if(js.gameflag[7]==true)
				{
					speaktext.text="まぁここにいても仕方ないし\n奥に様子でも見に行こうぜ？";
					sc.animation.CrossFade("chara_neo@speak",0.3f);
				}
				else if(item_val==2)
				{
					// Only a pair totalling exactly 1000 solves the puzzle. For example, bento 600
					// plus fish 400 gives 1000, while meat 500 plus tomato 300 gives 800 and falls
					// to the else branch.
					if(item_money1 + item_money2 == 1000)
					{
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName = "chara_dornemex05";
						BGMplay(5);
						speaktext.text="はいよっ！\n1000円ジャストになりまーす！\n……ってなんだ？\n[FFFD77]店の奥の方から何か音がしなかったか？";
						sc.animation.CrossFade("chara_miko@think",0.3f);
						// All six goods are flagged as taken, so their shelf objects stay hidden,
						// and flag 7 records the solve. The door then opens and its blocking
						// collider is removed.
						js.gameflag[0]=true;
						js.gameflag[1]=true;
						js.gameflag[2]=true;
						js.gameflag[3]=true;
						js.gameflag[4]=true;
						js.gameflag[5]=true;
						js.gameflag[7]=true;
						miniitem1.SetActive(false);
						miniitem2.SetActive(false);
						door.animation.CrossFade("door@open",0.3f);
						doorcol.SetActive(false);
						item_val= 0;
					}
					else
					{
						// A wrong total is shown to the player. The six flags are then cleared, so
						// the goods return to their shelves on the next click, and both hands are
						// emptied. The price fields keep their old values until overwritten.
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName = "chara_dornemex01";
						speaktext.text = "ほらよっと\n[FFFD77]しめて " + (item_money1+item_money2) + "円 になりまーす！[FFFFFF]\nへへっ…なーんてな\nんじゃ商品は元の位置に戻しておくぜ";
						sc.animation.CrossFade("chara_neo@smile",0.3f);
						js.gameflag[0]= false;
						js.gameflag[1]= false;
						js.gameflag[2]= false;
						js.gameflag[3]= false;
						js.gameflag[4]= false;
						js.gameflag[5]= false;
						miniitem1.SetActive(false);
						miniitem2.SetActive(false);
						item_val = 0;
					}
				}
				else if(item_val==1)
				{
					speaktext.text="お？一個でいいのか？\nせっかくだからもう一個あったほうが\n何か打ちがいがあるんだけどなー";
					sc.animation.CrossFade("chara_neo@speak",0.3f);
				}
				else if(item_val==0)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_dornemex01";
					speaktext.text="へへへ…レジがあるぜ\n私はバイトで使ってるから慣れてるぜ\nそうだなー…せっかくだから\n[FFFD77]何か持って来たらレジとおしてやるぜ？";
					sc.animation.CrossFade("chara_neo@speak",0.3f);
				}
			}
		}
	}
	
	/// <summary>
	/// Casts a ray from the main camera through the mouse position, up to 100 units, and returns
	/// the object of the first collider hit, or null if nothing is hit. A camera tagged as main
	/// must exist.
	/// </summary>
	public GameObject CLICK()
	{
		var ray = new Ray();
		var hit = new RaycastHit();
		    
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		    
		if (Physics.Raycast(ray, out hit, 100))
		{
			return hit.collider.gameObject;
			
		}
		else
		{
			return null;
		}
	}
	
	//立ち止まり
	public void CHARASTOP()
	{
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).enabled = false;
		
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).flg = false;
		
		// The controller's two spawned objects are destroyed so none remain while control is
		// frozen. SpeakFalse re-enables the controller but does not recreate them.
		Destroy(((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).insObj);
		
		Destroy(((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).insObj2);
		
		// clickstop blocks UI input until SpeakFalse hides it. The item and icon menus are hidden
		// for the same span.
		clickstop.SetActive(true);
		
		itemselect.SetActive(false);
		
		iconset.SetActive(false);
		
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
	}
	
	//クリア演出
	public IEnumerator OnTriggerEnter(Collider other)
	{
		// Unity runs this IEnumerator as a coroutine, and only an object named chara_miko starts
		// the sequence. The fade starts and control stops, the clear object shows after 0.6
		// seconds, and the scene changes 1.4 seconds later, 2.0 seconds in all.
		if(other.gameObject.name=="chara_miko")
		{	//ですspri-と
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			//イベント停止
			CHARASTOP();
			yield return new WaitForSeconds(0.6f);
			//clearオブジェ表示
			stageclear.SetActive(true);
			BGMplay(6);
			// After this wait, stage 03 is unlocked in the save flags before stage select loads,
			// so the select screen sees it.
			yield return new WaitForSeconds(1.4f);
			//とりあえずステージ03を開けておく
			StageSaveFlag .stage03=1;
			//戻る
			Application.LoadLevel("Stage_select");
		}
	}
	
	/// <summary>
	/// Closes any message or picture and returns control, undoing CHARASTOP. It is the common exit
	/// for dialogue, help, give-up and ACTION.
	/// </summary>
	public void SpeakFalse()
	{
		speaktext.text = string.Empty;
		
		clickstop.SetActive(false);
		
		((PuniCon_miko)UIcamera2.GetComponent(typeof(PuniCon_miko))).enabled = true;
		
		charapic.SetActive(false);
		
		charapic_face.SetActive(false);
		
		itempic.SetActive(false);
		
		memopic.SetActive(false);
		
		speak.SetActive(false);
		
		itemselect.SetActive(true);
		
		iconset.SetActive(true);
		
		mainchara.animation.CrossFade("chara_miko@idel",0.3f);
		// The register character is returned to idle only if it has been spoken to.
		if(chara_val==1)
		{
			chara_dornemex.animation.CrossFade("chara_neo@idel",0.3f);
		}
	}
	
	//アイテム押下
	public IEnumerator ACTION()
	{
		// Each equipped item runs its own sequence: stop control, play the pose, and enable its
		// collider for 0.1 seconds with the rigidbody woken so physics registers the hit. It then
		// returns to idle and calls SpeakFalse. The checks are separate ifs, so if several
		// equipitem entries are true, their sequences run one after another.
		if(js.equipitem[0]==true)
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.5f);
			action_col[0].SetActive(true);
			action_col[0].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[0].SetActive(false);
			yield return new WaitForSeconds(0.3f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if(js.equipitem[1]==true)
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@panch",0.3f);
			yield return new WaitForSeconds(0.7f);
			BGMplay(9);
			// Only this item spawns an effect, placed at the cached X and Z at height 0.6 and
			// turned 145 degrees about Y. The copy is kept in action_ins[1] and is not destroyed
			// here.
			action_ins[1] =(GameObject)Instantiate (action_efe[1], new Vector3(maincharaX,0.6f,maincharaZ), Quaternion.Euler(0,145,0));
			action_ins[1].SetActive(true);
			action_col[1].SetActive(true);
			action_col[1].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[1].SetActive(false);
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if(js.equipitem[2]==true)
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@cat",0.3f);
			yield return new WaitForSeconds(0.1f);
			BGMplay(8);
			yield return new WaitForSeconds(0.3f);
			action_col[2].SetActive(true);
			action_col[2].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[2].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if(js.equipitem[3]==true)
		{
			CHARASTOP();
			yield return new WaitForSeconds(0.1f);
			mainchara.animation.CrossFade("chara_miko@gun",0.3f);
			yield return new WaitForSeconds(0.3f);
			BGMplay(10);
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(true);
			action_col[3].rigidbody.WakeUp();
			yield return new WaitForSeconds(0.1f);
			action_col[3].SetActive(false);
			yield return new WaitForSeconds(0.6f);
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if(js.equipitem[4]==true)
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
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
		if(js.equipitem[5]==true)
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
			mainchara.animation.CrossFade("chara_miko@idel",0.3f);
			yield return new WaitForSeconds(0.3f);
			SpeakFalse();
		}
	}
	
	/// <summary>
	/// Flips the saved sound setting between 0 (on) and 1 (off) and updates BGMONOFF, BGMBASE and
	/// the icon to match. The change persists through StageSaveFlag.
	/// </summary>
	public void SoundONOFF()
	{
		if(StageSaveFlag .soundONOFF==0)
		{
			StageSaveFlag .soundONOFF=1;
			BGMONOFF.mute=true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName="miniicon_sound-";
			print ("off");
		}
		else
		{
			BGMBASE.SetActive(true);
			StageSaveFlag .soundONOFF =0;
			BGMONOFF.mute=false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName="miniicon_sound";
			print ("on");
		}
	}
	
	/// <summary>
	/// Opens the give-up confirmation and freezes control. GiveupOK leaves for stage select, and
	/// GiveupNG closes the dialog through SpeakFalse.
	/// </summary>
	public void GiveupSel()
	{
		BGMplay(0);
		giveup.SetActive(true);
		CHARASTOP();
	}
	
	public void GiveupOK()
	{
		BGMplay(0);
		Application.LoadLevel("Stage_select");
	}
	
	public void GiveupNG()
	{
		BGMplay(7);
		giveup.SetActive(false);
		SpeakFalse();
	}
	
	/// <summary>
	/// Sets the shared camera point to 0 and swaps the zoom icons; CamaraOut does the reverse with
	/// 1. Start also sets 0, so each stage begins in the CamaraIn state.
	/// </summary>
	public void CamaraIn()
	{
		BGMplay(11);
		ZOOMINicon.SetActive(false);
		ZOOMINicon2.SetActive(true);
		ZOOMOUTicon.SetActive(true);
		ZOOMOUTicon2.SetActive(false);
		CharaMainCamera.cameraPoint = 0;
	}
	
	public void CamaraOut()
	{
		BGMplay(10);
		ZOOMINicon.SetActive(true);
		ZOOMINicon2.SetActive(false);
		ZOOMOUTicon.SetActive(false);
		ZOOMOUTicon2.SetActive(true);
		CharaMainCamera.cameraPoint = 1;
	}
	
	/// <summary>
	/// Shows the help panel with the stage name and goal, and freezes control. Back closes it and
	/// restores control.
	/// </summary>
	public void HELP()
	{
		memopic.SetActive(true);
		picturesprite_memo.spriteName="tutorial_04";
		helptext.text = "[FFFF00]-ステージ02・ミコ-\n[FFFFFF]「買い物ポイント」\n[FFFF00]-クリア条件-\n[FFFFFF]「謎を解いて先へ進もう」";
		help.SetActive(true);
		CHARASTOP();
		BGMplay(0);
	}
	
	public void Back()
	{
		help.SetActive(false);
		SpeakFalse();
		BGMplay(7);
	}
	
	//twitter
	public void TWT()
	{
		Application.OpenURL("http://twitter.com/share?url=http://gamestudio.example/regebu_app.htm&text=" + WWW.EscapeURL("現在２面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」"));
	}
	
	/// <summary>
	/// Swaps the clip on audioSource and starts it. BGMno must be a valid index of BGM as assigned
	/// in the Inspector; this class uses indices from 0 up to 13.
	/// </summary>
	public void  BGMplay (int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	/// <summary>
	/// Same as BGMplay, but for audioSource2 and the BGM2 clips.
	/// </summary>
	public void BGM2play(int BGMno)
	{
		audioSource2.clip = BGM2[BGMno];
		audioSource2.Play();
	}
	
	//保険
	public void Main()
	{
		//初期化
		chara_val=0;
		// Sets both counters back to 0. It does not clear the price fields or any flags.
		item_val=0;

	}
}
