/*
 * Runs stage twelve's seating puzzle. Each frame it records the active player character's
 * position, and on a mouse click it raycasts into the scene and branches on the name of the object
 * hit: a desk opens a seat picker, the monitor shows a hint, and a character plays its dialogue.
 * change_val chooses which of the two player sides, the miko set or the belbevik set, every branch
 * acts on. CHARASTOP and SpeakFalse work as a pair: the first locks point-and-click movement and
 * enters the dialogue state, the second closes the dialogue and gives control back. Once the ten
 * desk slots hold the required names and two game flags are set, Update starts speaknext, whose
 * steps lead to the fade, the clear banner and the load of Stage_select.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class Scene_Stage12 : MonoBehaviour {
	
	public AudioClip[] BGM = new AudioClip[6];		// パブリック変数、BGM読み込みよう
	public AudioSource audioSource;
	
	public AudioClip[] BGM2 = new AudioClip[3];		// パブリック変数、BGM読み込みよう
	public AudioSource audioSource2;

	public GameObject BGMBOX;
	
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	
	public GameObject BGMBASE;
	
	public UILabel helptext;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject flame;
	public GameObject flame02;
	public GameObject flame03;
	public GameObject flame04;
	
	public GameObject UIcamera; // 呼び出す


	public GameObject help; // 説明絵
	public GameObject circle; //白を出す為のもの
	public GameObject cicon;	// 操作説明　ボタン
	public GameObject passbord01;
	
	public GameObject white; // 回転白
	
	public GameObject chara_miko;//ゲームオブジェクトを格納するよう
	public GameObject chara_dornemex;//ゲームオブジェクトを格納するよう
	public GameObject chara_runaru;//ゲームオブジェクトを格納するよう
	public GameObject chara_takuto;//ゲームオブジェクトを格納するよう
	public GameObject chara_taromaru;//ゲームオブジェクトを格納するよう
	public GameObject chara_lcium;//ゲームオブジェクトを格納するよう
	public GameObject chara_bucyo;
	public GameObject chara_kasumi;
	public GameObject chara_minami;
	public GameObject chara_miwa;
	public GameObject chara_homare;
	public GameObject chara_kaicyo;
	public GameObject chara_dornemex2;//ゲームオブジェクトを格納するよう
	public GameObject chara_runaru2;//ゲームオブジェクトを格納するよう
	public GameObject chara_takuto2;//ゲームオブジェクトを格納するよう
	public GameObject chara_lcium2;//ゲームオブジェクトを格納するよう
	public GameObject chara_bucyo2;
	public GameObject chara_kasumi2;
	public GameObject chara_minami2;
	public GameObject chara_miwa2;
	public GameObject chara_homare2;
	public GameObject chara_kaicyo2;
	public GameObject chara_sel;
	
	/// <summary>
	/// Index 0 to 9 of the desk clicked last, taken from the end of its name, so desk01_cls04 gives
	/// 4. desk_chara holds one character name per desk in the same indexing, and Update compares it
	/// with the solution order.
	/// </summary>
	public int desk_val=0;
	public string[] desk_chara = new string[10];
	/// <summary>
	/// Starts at 0, which matches no branch in SpeakFalse, so no character is sent back to idle
	/// until one has been spoken to.
	/// </summary>
	public int chara_val=0;
	
	/// <summary>
	/// Step counter for speaknext. Update sets it to 0 just before starting the coroutine, so the
	/// first step run is 1.
	/// </summary>
	public int val=0;
	public GameObject[] red_icon   = new GameObject[8];
	public GameObject[] bule_icon  = new GameObject[8];
	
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
	/// 0 makes the miko side active. Any other value selects the belbevik side in Update, CHARASTOP
	/// and SpeakFalse. The click branches test 0 and 1 explicitly, so any other value opens the
	/// speech box but sets no text.
	/// </summary>
	public int change_val=0;
	
	public GameObject stageclear;
	public GameObject giveup;
	
	public GameObject iconset;
	
	public GameObject ZOOMINicon;
	public GameObject ZOOMOUTicon;
	
	public GameObject ZOOMINicon2;
	public GameObject ZOOMOUTicon2;
	
	public GameObject[] action_col = new GameObject[6];
	public GameObject[] action_efe = new GameObject[6];
	public GameObject[] action_ins = new GameObject[6];
	
	public GameObject efeectcol;
	public GameObject efeectcol2;
	/// <summary>
	/// Refreshed every frame from efeectcol while the miko side is active. The mainchara2 fields
	/// track efeectcol2 in the same way for the other side.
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
	public Game_item_twin js;
	
	public GameObject sc;
	
	// Use this for initialization
	public virtual void Start () {
		// CharaMainCamera.cameraPoint is static and so keeps its value across scene loads.
		// Resetting it here makes the camera start from point 0 whatever the previous stage left
		// in it.
		CharaMainCamera.cameraPoint=0;
		
		// js must be set before the first Update, because Update reads js.gameflag on every frame.
		js=(Game_item_twin)aa.GetComponent(typeof(Game_item_twin));
		
		
	// A soundONOFF value of 0 plays audioSource2 and shows the sound-on icon. A value of 1 mutes
	// and stops it, hides BGMBOX and shows the off icon. Any other value leaves the audio and the
	// icon as they are.
	if(StageSaveFlag.soundONOFF==0)
	{
		BGMBOX.SetActive(true);
		audioSource2.mute = false;
		audioSource2.Play();
		
		BGMicon_onoff.spriteName = "miniicon_sound";
	}
	
	if(StageSaveFlag.soundONOFF==1)
	{
		audioSource2.mute =true;	
		audioSource2.Stop();
	
		BGMBOX.SetActive(false);
		
		BGMicon_onoff.spriteName = "miniicon_sound-";
	}	
		
		// Locks movement for the opening message. Control stays locked until SpeakFalse re-enables
		// the active side's controller.
		CHARASTOP();
	
		BGMplay(0);
		
		
		// Sets all twelve entries of js.item, indices 0 through 11, to true when the stage starts.
		js.item[0]=true;
		js.item[1]=true;
		js.item[2]=true;
		js.item[3]=true;
		js.item[4]=true;
		js.item[5]=true;
		js.item[6]=true;
		js.item[7]=true;
		js.item[8]=true;
		js.item[9]=true;
		js.item[10]=true;
		js.item[11]=true;
		
		speak.SetActive(true);
		speaktext.text="\n[FFFF00]　ステージ12　クリア条件\n「皆を正しい席に座らせよう」";
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// The active side's UIcamera2 is re-enabled on every frame, so turning it off elsewhere
		// only lasts until the next Update.
		if(change_val==0)
		{
			
			maincharaPT = efeectcol.transform.position;
			maincharaX  = maincharaPT.x;
			maincharaZ  = maincharaPT.z;
			UIcamera2_miko.SetActive(true);
		}
		else
		{
			mainchara2PT = efeectcol2.transform.position;
			mainchara2X  = mainchara2PT.x;
			mainchara2Z  = mainchara2PT.z;
			UIcamera2_belbevik.SetActive(true);
		}

		
		// Clear test: gameflag 7 and 10 must both be set, and each desk slot must hold an exact
		// name, for example slot 0 kaicyo and slot 9 dornemex. One wrong or empty slot fails the
		// whole test.
		if(js.gameflag[7]==true && js.gameflag[10]==true &&
		desk_chara[0]=="kaicyo" && desk_chara[1]=="minami" &&
		desk_chara[2]=="homare" && desk_chara[3]=="miwa" &&
		desk_chara[4]=="lcium" && desk_chara[5]=="takuto" &&
		desk_chara[6]=="runaru" && desk_chara[7]=="kasumi" &&
		desk_chara[8]=="bucyo" && desk_chara[9]=="dornemex")
		{
				CHARASTOP();
				
				speak.SetActive(true);
				flame02.SetActive(true);
				flame.SetActive(false);
				val=0;
				StartCoroutine(speaknext());
				// Clearing gameflag[7] lets this block fire only once. If it stayed set, the test
				// would pass again on the next frame, reset val to 0 and start another speaknext.
				js.gameflag[7]=false;
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			// CLICK returns null when nothing is hit within 100 units. The return then skips every
			// name check for this frame.
			sc=CLICK();
			if(!sc) return;
			
			// 選択UIとクリック判定別状態になるよう
			if(sc.name=="Sel_col")
			{
				if( change_val==0 )
				{
					UIcamera2_miko.SetActive(false);
				}
				else
				{
					UIcamera2_belbevik.SetActive(false);
				}
			}
				
			
			
			// The ten desk branches differ only in desk_val. Each one locks movement, opens
			// chara_sel, hides cicon and swaps flame for flame04. The else-if chain means at most
			// one desk matches a click.
			if(sc.name=="desk01_cls00"){
				CHARASTOP();
				BGMplay(0);
				
				desk_val=0;
				chara_sel.SetActive(true);
				cicon.SetActive(false);
				
				flame .SetActive(false);
				flame04.SetActive(true);
				speak .SetActive(true);
				
				speaktext.text="\nここには誰を座らせますか？";

			}
			else if(sc.name=="desk01_cls01"){
				CHARASTOP();
				BGMplay(0);
				
				desk_val=1;
				chara_sel.SetActive(true);
				cicon.SetActive(false);
				
				flame .SetActive(false);
				flame04.SetActive(true);
				speak .SetActive(true);
				
				speaktext.text="\nここには誰を座らせますか？";

			}
			else if(sc.name=="desk01_cls02"){
				CHARASTOP();
				BGMplay(0);
				
				desk_val=2;
				chara_sel.SetActive(true);
				cicon.SetActive(false);
				
				flame .SetActive(false);
				flame04.SetActive(true);
				speak .SetActive(true);
				
				speaktext.text="\nここには誰を座らせますか？";

			}
			else if(sc.name=="desk01_cls03"){
				CHARASTOP();
				BGMplay(0);
				
				desk_val=3;
				chara_sel.SetActive(true);
				cicon.SetActive(false);
				
				flame .SetActive(false);
				flame04.SetActive(true);
				speak .SetActive(true);
				
				speaktext.text="\nここには誰を座らせますか？";

			}
			else if(sc.name=="desk01_cls04"){
				CHARASTOP();
				BGMplay(0);
				
				desk_val=4;
				chara_sel.SetActive(true);
				cicon.SetActive(false);
				
				flame .SetActive(false);
				flame04.SetActive(true);
				speak .SetActive(true);
				
				speaktext.text="\nここには誰を座らせますか？";

			}
			else if(sc.name=="desk01_cls05"){
				CHARASTOP();
				BGMplay(0);
				
				desk_val=5;
				chara_sel.SetActive(true);
				cicon.SetActive(false);
				
				flame .SetActive(false);
				flame04.SetActive(true);
				speak .SetActive(true);
				
				speaktext.text="\nここには誰を座らせますか？";

			}
			else if(sc.name=="desk01_cls06"){
				CHARASTOP();
				BGMplay(0);
				
				desk_val=6;
				chara_sel.SetActive(true);
				cicon.SetActive(false);
				
				flame .SetActive(false);
				flame04.SetActive(true);
				speak .SetActive(true);
				
				speaktext.text="\nここには誰を座らせますか？";

			}
			else if(sc.name=="desk01_cls07"){
				CHARASTOP();
				BGMplay(0);
				
				desk_val=7;
				chara_sel.SetActive(true);
				cicon.SetActive(false);
				
				flame .SetActive(false);
				flame04.SetActive(true);
				speak .SetActive(true);
				
				speaktext.text="\nここには誰を座らせますか？";

			}
			else if(sc.name=="desk01_cls08"){
				CHARASTOP();
				BGMplay(0);
				
				desk_val=8;
				chara_sel.SetActive(true);
				cicon.SetActive(false);
				
				flame .SetActive(false);
				flame04.SetActive(true);
				speak .SetActive(true);
				
				speaktext.text="\nここには誰を座らせますか？";

			}
			else if(sc.name=="desk01_cls09"){
				CHARASTOP();
				BGMplay(0);
				
				desk_val=9;
				chara_sel.SetActive(true);
				cicon.SetActive(false);
				
				flame .SetActive(false);
				flame04.SetActive(true);
				speak .SetActive(true);
				
				speaktext.text="\nここには誰を座らせますか？";

			}
			
			
			
			
			//監視カメラ(TV)
			if(sc.name=="BG_LastArea_tv"){
				if( change_val==0 ){
					CHARASTOP();
					BGMplay(0);
					
					speak.SetActive(true);
					if( js.equipitem[0]==true )
					{
						speaktext.text="\n画面には何も映っていないわね…";
					}
					else
					{
						speaktext.text="んん～？\n画面になにか映しだされたみたいね\n[FFFF00]皆が映ってるけど様子が変ね";
					}		
				}
				else if ( change_val==1 )
				{
					CHARASTOP();
					BGMplay(0);
					
					speak.SetActive(true);
					if( js.equipitem[7]==true )
					{
						speaktext.text="\n画面には何も映っていないね…";
					}
					else
					{
						speaktext.text="あれ…？\n画面になにか映しだされたみたい\n[FFFF00]映ってるのはこの部屋…かな？";
					}
				}
			}
			
			// Every character branch follows one pattern. It calls BGMplay(0), sets chara_val,
			// calls CHARASTOP and opens the speech box with a portrait. It then picks the text,
			// and sometimes a face sprite, by change_val, and crossfades that character's @speak
			// clip over 0.3 seconds.
			if(sc.name=="chara_dornemex")
			{
				BGMplay(0);
				// chara_val records who was spoken to, so SpeakFalse can send that character back
				// to idle. The values are dornemex 1, runaru 2, takuto 3, lcium 4, bucyo 5, kasumi 6,
				// miko 7, taromaru 8, minami 9, miwa 10, homare 11, kaicyo 12.
				chara_val=1;
				CHARASTOP();
				
				speak.SetActive(true);
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_dornemex00";
				
				if(change_val==1)
				{
					speaktext.text="部屋が狭いのに対して随分大人数だな\nカメラは引いた状態にしておいた方が\n色々進めやすいかもな\n…メタいこと言うようだけどな";
					// This character's animation clips are named chara_neo, not chara_dornemex.
					sc.animation.CrossFade("chara_neo@speak",0.3f);	
				}
				else if(change_val==0)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_dornemex01";
					
					speaktext.text="随分人数増えたよなー\nこれ皆ミコの知り合いか？\n思えばお前友達増えたよなー\nいいことじゃん！";			
					sc.animation.CrossFade("chara_neo@speak",0.3f);
				}
					

			}
			
			if(sc.name=="chara_runaru")
			{
				BGMplay(0);
				chara_val=2;
				CHARASTOP();

				speak.SetActive(true);
				picturesprite_chara.spriteName="chara_runaru00";
				charapic.SetActive(true);
				
				// On the miko side this character shows only the portrait. charapic_face is turned
				// on only in the belbevik branch.
				if(change_val==0)
				{
					speaktext.text="地下にこんな部屋があるなんてね…\nイベント用の特別フロア？\nそれとも倉庫か何かなのかな…？";		
					sc.animation.CrossFade("chara_runaru@speak",0.3f);	
				}
				else if(change_val==1)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_runaru05";
					speaktext.text="この部屋は元々あった部屋なのかな？\nそれとも異変によって作られた部屋なのか\nどちらにせよ普通に立ち入れる\n感じの場所じゃないね…";		
					sc.animation.CrossFade("chara_runaru@speak",0.3f);	
				}
			}
			
			if(sc.name=="chara_takuto")
			{
				BGMplay(0);
				chara_val=3;
				CHARASTOP();
				
				speak.SetActive(true);
				picturesprite_chara.spriteName="chara_takuto00";
				charapic.SetActive(true);

				
				if(change_val==1)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_takuto05";
					
					speaktext.text="ゲーム機と…学校の机か？\n妙な取り合わせだな\n何をするための空間なんだよ…ここは";
					sc.animation.CrossFade("chara_takuto@speak",0.3f);
				}
				else if(change_val==0)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_takuto03";
					speaktext.text="この部屋にあるのはゲーム機と\n机と椅子のセットがいくつか…\nそれと大き目のモニタ…か\nどうしたらいいんだ？";				
					sc.animation.CrossFade("chara_takuto@speak",0.3f);
				}
			}
			
			if(sc.name=="chara_lcium")
			{
				BGMplay(0);
				chara_val=4;
				CHARASTOP();

				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_lcium00";
				speak.SetActive(true);
				
				if(change_val==1)
				{		
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_lcium01";
					
					speaktext.text="これって日本の学生の机ですわよね\n私…座ってみたいですわ！！";			
					sc.animation.CrossFade("chara_lcium@speak",0.3f);
				}
				else if(change_val==0)
				{
					speaktext.text="面白そうな空間ですわね！\n先に進めそうな道もないですし\nここが最後の部屋ですの？";		
					sc.animation.CrossFade("chara_lcium@speak",0.3f);	
				}
			}
			
			if(sc.name=="chara_bucyo")
			{
				BGMplay(0);
				chara_val=5;
				CHARASTOP();

				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_bucyo00";
				speak.SetActive(true);
				
				if(change_val==0)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_bucyo03";
					speaktext.text="椅子の数がちょうど人数分やな…\nこれってやっぱ何か意味があるんやろか";
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}
				else if(change_val==1)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_bucyo01";
					
					speaktext.text="あのゲーム機はまあミコちゃんと\nタロマル君用なんやろな…\n俺らがどこに座るかやなー";			
					sc.animation.CrossFade("chara_bucyo@speak",0.3f);
				}
				
			}
			
			if(sc.name=="chara_kasumi")
			{
				BGMplay(0);
				chara_val=6;
				CHARASTOP();

				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_kasumi00";
				speak.SetActive(true);
				
				if(change_val==0)
				{
					speaktext.text="あらあらあら…\nオカルト研究会の皆さんに\n生徒会の人達まで巻き込まれてたなんてね";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
				}
				else if(change_val==1)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_kasumi01";
					speaktext.text="私とタロウマルくんに\n生徒会長と副生徒会長まで…\nこれで生徒会のメンバー揃っちゃったわね";
					sc.animation.CrossFade("chara_kasumi@speak",0.3f);
				}
				
			}
			
			if(sc.name=="chara_minami")
			{
				BGMplay(0);
				chara_val=9;
				CHARASTOP();

				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_minami00";
				speak.SetActive(true);
				
				if(change_val==0)
				{
					speaktext.text="ミコっち～\nようやく合流できたっすね！\nこの部屋なんすけど…なんか妙な気配を\n感じるっす…気を付けるっすよ";
					sc.animation.CrossFade("chara_minami@speak",0.3f);
				}
				else if(change_val==1)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_minami01";
					speaktext.text="タロちゃんとも会えて嬉しいっす！\nえ？今回は一人でスタートしたんすか？\n珍しいっすねぇ…\nいつもはミコっちと一緒っすのに";
					sc.animation.CrossFade("chara_minami@speak",0.3f);
				}
				
			}
			
			if(sc.name=="chara_miwa")
			{
				BGMplay(0);
				chara_val=10;
				CHARASTOP();

				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_miwa00";
				speak.SetActive(true);
				
				if(change_val==0)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_miwa01";
					speaktext.text="うふふふっふ…またミコさんですかぁ\nいや…私は嬉しいですよぉぉ～\n今回はどんな異変とその終焉を\n見せてくれるのでしょうか";
					sc.animation.CrossFade("chara_miwa@speak",0.3f);
				}
				else if(change_val==1)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_miwa04";
					speaktext.text="タロウマルさんも来てたんですねぇ\nほうほう…自分も能力を使えたと？\nアナタ…傍にいすぎてだんだん\nミコさんに浸食されてません？";
					sc.animation.CrossFade("chara_miwa@speak",0.3f);
				}
				
			}
			
			if(sc.name=="chara_homare")
			{
				BGMplay(0);
				chara_val=11;
				CHARASTOP();

				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_homare00";
				speak.SetActive(true);
				
				if(change_val==0)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_homare05";
					speaktext.text="ミコ君か…これはまた君の…\nいやすまない…君も被害者だからな\nしかしなぜ君が狙われ\n我々も巻き込まれるのか？";
					sc.animation.CrossFade("chara_homare@speak",0.3f);
				}
				else if(change_val==1)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_homare01";
					speaktext.text="タロマル君か…君も難儀なものだな\nまぁ彼女の為ならやぶさかではない感じか\nふ…守ってあげたまえ";
					sc.animation.CrossFade("chara_homare@speak",0.3f);
				}
			}
			
			if(sc.name=="chara_kaicyo")
			{
				BGMplay(0);
				chara_val=12;
				CHARASTOP();

				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_kaicyo00";
				speak.SetActive(true);
				
				if(change_val==0)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_kaicyo05";
					speaktext.text="やれやれまたあなたですか…\nレトロゲーム部もオカルト研究会も\n本当に困った人たちですねぇ…";
					sc.animation.CrossFade("chara_kaicyo@speak",0.3f);
				}
				else if(change_val==1)
				{
					charapic_face.SetActive(true);
					picturesprite_chara_face.spriteName="chara_kaicyo03";
					speaktext.text="タロウマル君…またですか…\n見た感じ前回よりまた\n巻き込まれた人が増えてますね\n関連性とか何かあるのでしょうか";
					sc.animation.CrossFade("chara_kaicyo@speak",0.3f);
				}
			}
			
					
			// Each player character can be spoken to only from the other side: chara_miko when
			// change_val is 1, chara_belbevik when it is 0. Clicking the active character's own
			// object matches neither branch.
			if(change_val==1 && sc.name=="chara_miko")
			{
				BGMplay(0);
				chara_val=7;
				CHARASTOP();
				
				speak.SetActive(true);
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_miko00";
				speaktext.text="今回もアンタと交代することで\n得られる情報があるかもね\n頼むわよタロマル";
				sc.animation.CrossFade("chara_miko@speak",0.3f);
			}
			
			else if(change_val==0 && sc.name=="chara_belbevik")
			{
				BGMplay(0);
				chara_val=8;
				CHARASTOP();
				
				speak.SetActive(true);
				charapic.SetActive(true);
				picturesprite_chara.spriteName="chara_taromaru00";
				speaktext.text="ちょっと狭くて移動しにくそうだけど\n二人で頑張ろうね！\nたぶんもうすぐゴールだよ";
				sc.animation.CrossFade("chara_taromaru@speak",0.3f);				
			}
		}
	}
	
	
	// クリック判定
	public virtual GameObject CLICK(){
		// Both values are replaced before use: ray by ScreenPointToRay, and hit by the out
		// parameter.
		Ray ray  =new Ray();
		RaycastHit hit=new RaycastHit();
		
		ray =Camera.main.ScreenPointToRay(Input.mousePosition);
		
		// Casts from the main camera through the mouse position with a maximum distance of 100. It
		// returns the GameObject of the first collider hit, or null on a miss.
		return (Physics.Raycast(ray,out hit,100))?hit.collider.gameObject:null;
	}
	
	// ポイントクリックを一回のみ使用可能にするよう
	public virtual void CHARASTOP()
	{
		// For the active side this hides iconset, disables the PuniCon controller, clears its flg,
		// destroys its insObj and insObj2, shows the clickstop overlay and hides the item
		// selector. SpeakFalse undoes the enable and visibility steps but does not set flg back or
		// recreate the destroyed objects.
		iconset.SetActive(false);
		
		if(change_val==0){
			UIcamera2_miko.GetComponent<PuniCon_miko>().enabled=false;
			UIcamera2_miko.GetComponent<PuniCon_miko>().flg=false;
			Destroy(UIcamera2_miko.GetComponent<PuniCon_miko>().insObj);
			Destroy(UIcamera2_miko.GetComponent<PuniCon_miko>().insObj2);
			
			clickstop_miko.SetActive(true);
			itemselect_miko.SetActive(false);
			
			// Forces the idle clip with a 0.3 second crossfade so the active character is idle
			// while input is locked.
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		}
		else
		{
			UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().enabled=false;
			UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().flg=false;
			Destroy(UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().insObj);
			Destroy(UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().insObj2);
	
			clickstop_belbevik.SetActive(true);
			itemselect_belbevik.SetActive(false);
			
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}
	}
	
	//クリア時のアニメーション
	public virtual IEnumerator CLEAR(){
		// Fades the screen with TweenAlpha and locks movement. After 0.6 seconds it shows
		// stageclear and calls BGMplay(6). After a further 1.4 seconds, 2.0 seconds in total, it
		// sets StageSaveFlag.stage12 to 1 and loads Stage_select.
		ef2=(TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		
		fadein.SetActive(true);
		CHARASTOP();
		
		yield return new WaitForSeconds (0.6f);
		
		stageclear.SetActive(true);
		BGMplay(6);
		yield return new WaitForSeconds (1.4f);
		StageSaveFlag.stage12=1;
		Application.LoadLevel("Stage_select");
	}
	
	// ステージ始まった時、ミコが入場するカメラ
	public virtual IEnumerator COMEON(){
		// Hides the speech box and flame02 first, so the entry fade starts with no dialogue on
		// screen.
		speak.SetActive(false);
		
		flame02.SetActive(false);
		
		ef2=(TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		
		fadein.SetActive(true);
		yield return new WaitForSeconds (1);
		
		// The move happens after the one-second wait, while the forward fade has had time to cover
		// the screen. The tween then plays back over 0.5 seconds before fadein is turned off.
		mainchara.transform.position = new Vector3(-25.9f, 0.45f, -20.4f);
		ef2.Play(false);
		
		yield return new WaitForSeconds (0.5f);
		fadein.SetActive(false);
		
		flame03.SetActive(true);
		speak.SetActive(true);
		
	}
	
	//会話文を空白にする
	public virtual void SpeakFalse()
	{
		//値初期化
		speaktext.text=string.Empty;
		
		//speak非アクティブ化
		charapic.SetActive(false);
		// Only one of the two portraits may have been turned on, but both are hidden so that no
		// face sprite from an earlier speaker is left showing.
		charapic_face.SetActive(false);
		
		itempic.SetActive(false);
		memopic.SetActive(false);
		speak.SetActive(false);
		
		// Reverses CHARASTOP for the active side: the icons come back, the clickstop overlay goes
		// away, and the controller and item selector are enabled again.
		iconset.SetActive(true);
		
		if(change_val==0){
			clickstop_miko.SetActive(false);
			UIcamera2_miko.GetComponent<PuniCon_miko>().enabled=true;
			itemselect_miko.SetActive(true);
			
			chara_miko.animation.CrossFade("chara_miko@idel",0.3f);
		}
		else
		{
			clickstop_belbevik.SetActive(false);
			UIcamera2_belbevik.GetComponent<PuniCon_belbevik>().enabled=true;
			itemselect_belbevik.SetActive(true);
			
			chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		}
		
		// chara_val is not reset here, so a second SpeakFalse with no new dialogue returns the
		// same character to idle again.
		if(chara_val==1)chara_dornemex     .animation.CrossFade("chara_neo@idel",0.3f);
		if(chara_val==2)chara_runaru  .animation.CrossFade("chara_runaru@idel",0.3f);
		if(chara_val==3)chara_takuto  .animation.CrossFade("chara_takuto@idel",0.3f);
		if(chara_val==4)chara_lcium   .animation.CrossFade("chara_lcium@idel",0.3f);
		if(chara_val==5)chara_bucyo   .animation.CrossFade("chara_bucyo@idel",0.3f);
		if(chara_val==6)chara_kasumi  .animation.CrossFade("chara_kasumi@idel",0.3f);
		if(chara_val==7)chara_miko    .animation.CrossFade("chara_miko@idel",0.3f);
		if(chara_val==8)chara_taromaru.animation.CrossFade("chara_taromaru@idel",0.3f);
		if(chara_val==9)chara_minami  .animation.CrossFade("chara_minami@idel",0.3f);
		if(chara_val==10)chara_miwa    .animation.CrossFade("chara_miwa@idel",0.3f);
		if(chara_val==11)chara_homare   .animation.CrossFade("chara_homare@idel",0.3f);
		if(chara_val==12)chara_kaicyo   .animation.CrossFade("chara_kaicyo@idel",0.3f);
	}
	
	
	//会話繰り返し
	public virtual IEnumerator speaknext()
	{
		//値増加
		val++;
		
		//確認
		print(val+1);

		// Each call advances val by one. The call from Update gives step 1, the result banner with
		// BGMplay(25). Steps 2 and 3 show the taromaru and then the miko portrait. Step 4 fades
		// out and leaves the scene. Steps 1 to 3 finish without yielding, and values above 4 do
		// nothing.
		if(val==1){
			BGMplay(25);
			speaktext.text="\n[FFFD77]正しい組み合わせで着席しました\n　　これより最終議論を始めます";
			
		}	
		
		
		if(val==2){
			BGMplay(0);
			charapic.SetActive(true);
			picturesprite_chara.spriteName="chara_taromaru00";
				
			speaktext.text="…あ…これでいいみたいだね…\nミコちゃん僕たちも座っておこうよ";
		}
		
		if(val==3){
			BGMplay(0);
			picturesprite_chara.spriteName="chara_miko00";
			
			speaktext.text="なんで私たちはゲーム機に着席するのよ\nまあいいわ…最終議論っての始めましょ";
		}
		
		if(val==4){
			BGMplay(0);
			
			speak.SetActive(false);
			
			// Step 4 clears the dialogue before the fade. It then uses the same 0.6 plus 1.4
			// second timing as CLEAR.
			charapic.SetActive(false);
			charapic_face.SetActive(false);
			
			ef2=(TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			
			fadein.SetActive(true);
			yield return new WaitForSeconds (0.6f);
			
			stageclear.SetActive(true);
			BGMplay(6);	
			yield return new WaitForSeconds (1.4f);
			
			// Stores 1 in StageSaveFlag.stage13 just before Stage_select is loaded.
			StageSaveFlag.stage13=1;
			Application.LoadLevel("Stage_select");
		}
	}


}
