/*
 * Runs stage 04's click-driven scene: each left click is raycast into the 3D scene, and the hit
 * object's name picks a line of dialogue, a sound or a change of state. Progress is kept in the
 * Game_item_miko component found on aa, whose item, gameflag and equipitem bool arrays decide
 * which text is shown. Opening the box is the one step shown here that advances the stage: it sets
 * item[1], removes the door's click collider and plays the door animation. Most branches call
 * CHARASTOP first to freeze movement, and the speech panel is later dismissed through SpeakFalse,
 * which gives control back.
 */
using UnityEngine;


[System.Serializable]
public partial class Scene_Stage04taro : MonoBehaviour
{

	public AudioClip[] BGM;
	public AudioSource audioSource;
	public AudioClip[] BGM2;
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
	public GameObject chara_lcium;
	public GameObject chara_bucyo;
	/// <summary>
	/// Which character spoke last: 1 for chara_lcium and 2 for chara_bucyo; SpeakFalse reads it to
	/// return only that character to its idle animation.
	/// </summary>
	public int chara_val;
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
	/// All three arrays are indexed by equipitem slot in ACTION: action_col objects are switched on
	/// briefly, action_efe holds prefabs and action_ins keeps the spawned copy.
	/// </summary>
	public GameObject[] action_col;
	public GameObject[] action_efe;
	public GameObject[] action_ins;
	public GameObject efeectcol;

	/// <summary>
	/// Refreshed every frame from efeectcol so that ACTION can spawn its effect at the current X/Z
	/// position.
	/// </summary>
	public Vector3 maincharaPT;
	public float maincharaX;
	public float maincharaZ;
	public GameObject passbord01;
	public GameObject fadein;
	public TweenAlpha ef2;

	/// <summary>
	/// These sizes are only defaults, because Unity replaces serialized public fields with the
	/// values saved in the scene after construction.
	/// </summary>
	public Scene_Stage04taro()
	{
		BGM = new UnityEngine.AudioClip[6]; 
		BGM2 = new UnityEngine.AudioClip[3];
		action_col = new GameObject[6];
		action_efe = new GameObject[6];
		action_ins = new GameObject[6];
	}

	public GameObject aa;
	/// <summary>
	/// Looked up from aa in Start, which Unity runs before the first Update, so the click handlers
	/// can read it.
	/// </summary>
	public Game_item_miko js;


	public virtual void Start()
	{
		// Sets the shared camera point to 0, the same value CamaraIn sets.
		CharaMainCamera.cameraPoint = 0;

		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;

		//音オンオフ
		if (StageSaveFlag.soundONOFF == 0)
		{
			this.BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";

		}

		if (StageSaveFlag.soundONOFF == 1)
		{
			audioSource2.mute = true;


			audioSource2.Stop();
			this.BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}


		CHARASTOP();

		BGMplay(0);
		speak.SetActive(true);
		speaktext.text = "\n[FFFF00]　ステージ04　クリア条件\n　「謎を解いて先に進もう」";

		// Item 0 counts as held from the start of the stage.
		js.item[0] = true;

	}
	public GameObject sc;


	public virtual void Update()
	{
		maincharaPT = efeectcol.transform.position;
		maincharaX = maincharaPT.x;
		maincharaZ = maincharaPT.z;

		// Reactivated every frame, so the Sel_col switch-off below lasts only until the next
		// Update.
		UIcamera2.SetActive(true);
		if (Input.GetMouseButtonDown(0))
		{
			sc = CLICK();

			// A miss within 100 units returns null, and Unity's bool conversion also treats a
			// destroyed object as false.
			if (!sc) { return; }

			// These are separate ifs, but the names are all different, so at most one branch runs
			// per click.
			if (sc.name == "Sel_col")
			{
				UIcamera2.SetActive(false);
			}

			if (sc.name == "BG_warehouse_shutter")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "動いてる…\nこのエレベーターに乗れるのかな？\n次は３Ｆに行くってこと？";

			}

			if (sc.name == "EV_buttun")
			{
				BGMplay(14);
				// iTween moves the elevator to a fixed world point over 2 seconds; pressing again
				// starts a new tween to the same point.
				iTween.MoveTo(EV, new Vector3(-8.251f, 0.677f, 22.825f), 2.0f);
			}

			if (sc.name == "BG_InteriorShop_radio")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				// The radio reads gameflag[2], the wall TV gameflag[1] and the shop TV
				// gameflag[0]; when a flag is false the object is shown as switched off.
				if (js.gameflag[2] == true)
				{
					speaktext.text = "[FFFD77]「19日の日曜日快晴となりましたね！\n今日から三日間は晴れるでしょう！」[FFFFFF]\nラジオのＤＪが生き生きと話してるよ";
				}

				else
				{
					speaktext.text = "レトロな外見なラジオだね\n[FFFD77]電源ははいってないみたい…";
				}


			}

			if (sc.name == "BG_InteriorShop_tv")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				if (js.gameflag[1] == true)
				{
					speaktext.text = "[FFFD77]「今日はあいにくの雨となりましたが\n明日25日は雨は上がり曇りとなります」[FFFFFF]\nなんだ天気予報かー…\nつまらないけど大事だよね";
				}

				else
				{
					speaktext.text = "壁掛けテレビだよね\n家でも大きな画面で番組が見たいなー";

				}


			}

			if (sc.name == "BG_InteriorShop_tv02")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);

				if (js.gameflag[0] == true)
				{
					speaktext.text = "[FFFD77]「三日続いた晴れでしたが\n残念ながら今日は朝から雨となりました…\nしかし明日はまた晴れることでしょう」[FFFFFF]\n週間天気予報かな？断片的だけど…";
				}

				else
				{
					speaktext.text = "店頭におかれてるテレビだね\nこういうのって電源はつきっぱなしだと\n思うんだけど…[FFFD77]なんか消えてるね？";

				}

			}

			if (sc.name == "doorcol")
			{
				CHARASTOP();
				BGMplay(0);
				speak.SetActive(true);
				speaktext.text = "あれ？ドアが閉じちゃってる…\nうーん…まぁ…開くべき時が\n来たら開くんじゃないかな";
			}


			if (sc.name == "PassBoard")
			{
				// Once gameflag[8] is set, the board only repeats that the shutter is open;
				// otherwise it hides cicon, swaps flame for flame03 and opens the pass board
				// input.
				if (js.gameflag[8] == true)
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "パスコードは入力したから\nシャッターはもう開いてるよ…";
				}

				else
				{
					BGMplay(0);
					CHARASTOP();
					speak.SetActive(true);
					cicon.SetActive(false);
					flame03.SetActive(true);
					flame.SetActive(false);
					passbord01.SetActive(true);
					speaktext.text = "\n[FFFF00]　　　パスコードの入力をお願いします";
				}

			}


			//キャラ
			if (sc.name == "chara_lcium")
			{
				BGMplay(0);
				// Set before branching so that SpeakFalse later returns this character to idle.
				chara_val = 1;
				//アイテム持ってたら
				if (js.item[1])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_lcium00";
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName = "chara_lcium01";
					speak.SetActive(true);
					speaktext.text = "[FFFD77]さっき奥の扉が開きましてよ！\n[FFFFFF]また何か進展があったみたいですわね\nふふふ～流石ですわ～！";

					sc.animation.CrossFade("chara_lcium@speak", 0.3f);
				}

				else
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_lcium00";

					if (js.equipitem[1])
					{
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName = "chara_lcium05";
						speak.SetActive(true);
						speaktext.text = "うーん…私…\nロボットとかあまり好きじゃないんですの\nやっぱり変身する女の子の方が\n見てて楽しいですわ…";
						sc.animation.CrossFade("chara_lcium@speak", 0.3f);
					}

					else
					{
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName = "chara_lcium02";
						speak.SetActive(true);
						speaktext.text = "おじさんみたいなお兄さんが\n仲間に増えましたわね\nところで上に向かってるみたいですけど\n出口へ向かってますの？大丈夫ですの？";
						sc.animation.CrossFade("chara_lcium@speak", 0.3f);
					}
				}
			}

			if (sc.name == "chara_bucyo")
			{
				BGMplay(0);
				chara_val = 2;
				//アイテム持ってたら
				if (js.item[1])
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					speak.SetActive(true);
					speaktext.text = "何か手に入れてきたみたいやな\nそれはそうと[FFFD77]部屋の奥で音がしたで？\n[FFFFFF]こうやって先に進んでる感じなんかー";
					sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
				}

				else
				{
					CHARASTOP();
					charapic.SetActive(true);
					picturesprite_chara.spriteName = "chara_bucyo00";
					if (js.equipitem[1])
					{
						charapic_face.SetActive(true);
						picturesprite_chara_face.spriteName = "chara_bucyo01";
						speak.SetActive(true);
						speaktext.text = "おっ！ロボアニメのボックサーやな！\n見たところプラモかと思いきや\n動力補助として電気通ってるみたいやな\n[FFFD77]電気を流して何か動かせるちゃうん？";
						sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
					}

					else
					{
						speak.SetActive(true);
						speaktext.text = "タロウマルくんもここに来てたんやなー\nやっぱ知ってる顔に会うと安心するわ\nいつもこういうのを解決してくれてる\nミコちゃんがいないんは不安やけど";
						sc.animation.CrossFade("chara_bucyo@speak", 0.3f);
					}

				}
			}

			if (sc.name == "obj_box")
			{
				// Only the first click gives the item; because item[1] is set here, later clicks
				// fall to the empty message.
				if (js.item[1])
				{
					CHARASTOP();
					BGMplay(0);
					speak.SetActive(true);
					speaktext.text = "\n　からっぽ！";
				}

				else
				{
					CHARASTOP();
					itempic.SetActive(true);
					picturesprite_item.spriteName = "Get_icon12";
					speak.SetActive(true);
					BGMplay(2);
					speaktext.text = "　\n[FFFF00]　　防寒着を手に入れた！\n[FFFFFF]　ぬくぬくあったか…むしろ暑い";
					js.item[1] = true;
					sc.animation.CrossFade("box@open", 0.3f);
					// Turning off doorcol stops clicks from reaching the closed-door message once
					// the door starts opening.
					doorcol.SetActive(false);
					door.animation.CrossFade("door@open", 0.3f);

				}

			}
		}
	}
}
