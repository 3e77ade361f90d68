/*
 * Drives a stage-select menu in Unity. On start it applies the saved sound setting, copies every
 * progress value from the static StageSaveFlag into PlayerPrefs, and shows each stage icon whose
 * flag is 1. Button handlers such as stage02_miko or Shutdown open a shared confirmation panel,
 * set its label and store a numeric code in stagearea. Select_OK later turns that code into a
 * scene load, a quit, or closing the panel, while stage_SS first shifts some codes by 5 to choose
 * a story-scene variant. stagearea is the only state carried between the two clicks, so a
 * selection handler must run before either confirm method.
 */
using UnityEngine;

/// <summary>
/// Stage select.
/// </summary>
public class StageSelect : MonoBehaviour{

	/// <summary>
	/// Clip table for audioSource, indexed by BGMplay. Index 0 plays when the confirmation panel
	/// opens and index 1 when ShutNG closes it, so fewer than two entries makes those calls throw.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[3];
	/// <summary>
	/// Plays whichever clip BGMplay assigns from BGM.
	/// </summary>
	public AudioSource audioSource;
	public AudioClip[] BGM2 = new AudioClip[3];
	/// <summary>
	/// Started or stopped only in Start, according to StageSaveFlag.soundONOFF.
	/// </summary>
	public AudioSource audioSource2;	//サウンド確認
	public GameObject BGMBOX;	//サウンドの親
	/// <summary>
	/// Confirmation panel that every selection method opens; in this class only ShutNG closes it.
	/// </summary>
	public GameObject stagemessage;
	/// <summary>
	/// Extra object enabled only by selections whose codes stage_SS can remap to a story scene;
	/// ShutNG hides it again.
	/// </summary>
	public GameObject story;
	public UILabel stagetext;
	/// <summary>
	/// Code of the pending choice, read by Select_OK. Values below 1000 are the miko line and the
	/// joint stages (0 to 145), 1000s the belbevik line, 2000s minami, 3000s nagara, 4000s extra
	/// stages and 5000s endings. 6666 marks a still-locked stage and 9999 means quit. A code ending
	/// in 5 picks the story-scene variant, so 35 loads stage03ss_miko. The field starts at 0, so
	/// confirming with no prior selection loads OP_miko.
	/// </summary>
	public int stagearea = 0;
	/// <summary>
	/// Start and SoundONOFF switch its sprite name between the sound-on sprite and the one with a
	/// trailing "-".
	/// </summary>
	public UISprite BGMicon_onoff;	//ミニアイコンのサウンド！
	public AudioSource BGMONOFF;	//ボタン押した時に鳴らすやつ
	public GameObject BGMBASE;	//何もしない場合のサウンドの親
//みこ
	public GameObject stageicon_01;	//ステージ01みこ解放!allo
	public GameObject stageicon_02;	//ステージ02みこ解放!allo
	public GameObject stageicon_03;	//ステージ03みこ解放!allo
	public GameObject stageicon_04;	//ステージ04みこ解放!allo
	public GameObject stageicon_05;	//ステージ05みこ解放!allo
	public GameObject stageicon_06;	//ステージ06みこ解放!allo
	public GameObject stageicon_07;	//ステージ07みこ解放!allo
//太郎
	public GameObject stageicon_01taro;	//ステージ01タロウマル解放!allo
	public GameObject stageicon_02taro;	//ステージ02タロウマル解放!allo
	public GameObject stageicon_03taro;	//ステージ03タロウマル解放!allo
	public GameObject stageicon_04taro;	//ステージ04タロウマル解放!allo
	public GameObject stageicon_05taro;	//ステージ05タロウマル解放!allo
	public GameObject stageicon_06taro;	//ステージ06タロウマル解放!allo
	public GameObject stageicon_07taro;	//ステージ07タロウマル解放!allo
//合流部分
	public GameObject stageicon_08stop_miko;	//ステージ08みこ解放!途中経過!allo
	public GameObject stageicon_08stop_belbevik;	//ステージ08タロウマル解放!途中経過!allo
	/// <summary>
	/// Shown only when both stage08 and stage08taro are 1; Start then hides the two partial icons
	/// above it.
	/// </summary>
	public GameObject stageicon_08;	//ステージ08みこタロウマル解放!allo
	public GameObject stageicon_09;	//ステージ09解放!allo
	public GameObject stageicon_10;	//ステージ10解放!allo
	public GameObject stageicon_11;	//ステージ11解放!allo
//南
	public GameObject stageicon_00minami;	//ステージ00南解放!allo
	public GameObject stageicon_01minami;	//ステージ01南解放!allo
	public GameObject stageicon_02minami;	//ステージ02南解放!allo
	public GameObject stageicon_03minami;	//ステージ03南解放!allo
	public GameObject stageicon_04minami;	//ステージ04南解放!allo
	public GameObject stageicon_05minami;	//ステージ05南解放!allo
//長良
	public GameObject stageicon_00nagara;	//ステージ00長良解放!allo
	public GameObject stageicon_01nagara;	//ステージ01長良解放!allo
	public GameObject stageicon_02nagara;	//ステージ02長良解放!allo
	public GameObject stageicon_EDnagara;	//長良エンド解放!allo
//合流みこ南
	public GameObject stageicon_12stop_miko;	//ステージ12みこ解放!途中経過!allo
	public GameObject stageicon_12stop_minami;	//ステージ12みな解放!途中経過!allo
	/// <summary>
	/// Shown only when both stage12 and stage12minami are 1, replacing the two partial icons above
	/// it.
	/// </summary>
	public GameObject stageicon_12;	//ステージ12みこみな解放!allo
	public GameObject stageicon_13;	//ステージ13解放!allo
	public GameObject stageicon_14;	//ステージ14解放!allo
//エンド
	public GameObject stageicon_ED01;	//エンド01解放!allo
	public GameObject stageicon_ED02;	//エンド02解放!allo
	public GameObject stageicon_ED03;	//エンド03解放!allo
	public GameObject stageicon_ED04;	//エンド04解放!allo
//EX
	public GameObject stageicon_EX;	//エクストラ解放!allo
	/// <summary>
	/// Driven by the ending flag stageEDif, not by a stage EX flag.
	/// </summary>
	public GameObject stageicon_EX2;	//エンド05解放!allo
	public GameObject stageicon_EX3;	//エクストラ２解放!allo

	// Use this for initialization
	public virtual void Start (){

		//音ミュート判定
		if(StageSaveFlag.soundONOFF==0){
			// soundONOFF 0 means sound on, so the sound parent is enabled and audioSource2 is
			// unmuted and played. The two checks are separate ifs, so any value other than 0 or 1
			// changes neither the audio nor the icon.
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		// Value 1 means muted: the source is stopped before its parent object is deactivated, and
		// the icon takes the "-" sprite.
		if(StageSaveFlag.soundONOFF==1){
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}

		//保存フラグ格納
		PlayerPrefs.SetInt("「ステージ１フラグ」",StageSaveFlag.stage01);
		PlayerPrefs.SetInt("「ステージ２フラグ」",StageSaveFlag.stage02);
		PlayerPrefs.SetInt("「ステージ３フラグ」",StageSaveFlag.stage03);
		PlayerPrefs.SetInt("「ステージ４フラグ」",StageSaveFlag.stage04);
		PlayerPrefs.SetInt("「ステージ５フラグ」",StageSaveFlag.stage05);
		PlayerPrefs.SetInt("「ステージ６フラグ」",StageSaveFlag.stage06);
		PlayerPrefs.SetInt("「ステージ７フラグ」",StageSaveFlag.stage07);
		PlayerPrefs.SetInt("「ステージ８フラグ」",StageSaveFlag.stage08);
		PlayerPrefs.SetInt("「ステージ１太郎丸フラグ」",StageSaveFlag.stage01taro);
		PlayerPrefs.SetInt("「ステージ２太郎丸フラグ」",StageSaveFlag.stage02taro);
		PlayerPrefs.SetInt("「ステージ３太郎丸フラグ」",StageSaveFlag.stage03taro);
		PlayerPrefs.SetInt("「ステージ４太郎丸フラグ」",StageSaveFlag.stage04taro);
		PlayerPrefs.SetInt("「ステージ５太郎丸フラグ」",StageSaveFlag.stage05taro);
		PlayerPrefs.SetInt("「ステージ６太郎丸フラグ」",StageSaveFlag.stage06taro);
		PlayerPrefs.SetInt("「ステージ７太郎丸フラグ」",StageSaveFlag.stage07taro);
		PlayerPrefs.SetInt("「ステージ８太郎丸フラグ」",StageSaveFlag.stage08taro);
		PlayerPrefs.SetInt("「バッドエンドＡ」",StageSaveFlag.stageBAD01);
		PlayerPrefs.SetInt("「バッドエンドＢ」",StageSaveFlag.stageBAD02);
		PlayerPrefs.SetInt("「バッドエンドＣ」",StageSaveFlag.stageBAD03);
		PlayerPrefs.SetInt("「ステージ９フラグ」",StageSaveFlag.stage09);
		PlayerPrefs.SetInt("「ステージ１０フラグ」",StageSaveFlag.stage10);
		PlayerPrefs.SetInt("「ステージ１１フラグ」",StageSaveFlag.stage11);
		PlayerPrefs.SetInt("「ステージ０南フラグ」",StageSaveFlag.stageOPminami);
		PlayerPrefs.SetInt("「ステージ１南フラグ」",StageSaveFlag.stage01minami);
		PlayerPrefs.SetInt("「ステージ２南フラグ」",StageSaveFlag.stage02minami);
		PlayerPrefs.SetInt("「ステージ３南フラグ」",StageSaveFlag.stage03minami);
		PlayerPrefs.SetInt("「ステージ４南フラグ」",StageSaveFlag.stage04minami);
		PlayerPrefs.SetInt("「ステージ５南フラグ」",StageSaveFlag.stage05minami);
		PlayerPrefs.SetInt("「ステージ１２南フラグ」",StageSaveFlag.stage12minami);
		PlayerPrefs.SetInt("「ステージ１２フラグ」",StageSaveFlag.stage12);
		PlayerPrefs.SetInt("「ステージ１３フラグ」",StageSaveFlag.stage13);
		PlayerPrefs.SetInt("「ステージ１４フラグ」",StageSaveFlag.stage14);
		PlayerPrefs.SetInt("「エンディングＡ」",StageSaveFlag.stageED01);
		PlayerPrefs.SetInt("「エンディングＢ」",StageSaveFlag.stageED02);
		PlayerPrefs.SetInt("「エンディングＣ」",StageSaveFlag.stageED03);
		PlayerPrefs.SetInt("「エンディングＤ」",StageSaveFlag.stageED04);
		PlayerPrefs.SetInt("「エンディングIF」",StageSaveFlag.stageEDif);
		PlayerPrefs.SetInt("「ステージ０長良フラグ」",StageSaveFlag.stageOPnagara);
		PlayerPrefs.SetInt("「ステージ１長良フラグ」",StageSaveFlag.stage01nagara);
		PlayerPrefs.SetInt("「ステージ２長良フラグ」",StageSaveFlag.stage02nagara);
		PlayerPrefs.SetInt("「長良エンドフラグ」",StageSaveFlag.stageEDnagara);
		PlayerPrefs.SetInt("「ステージ１ＥＸフラグ」",StageSaveFlag.stage01EX);
		PlayerPrefs.SetInt("「ステージ２ＥＸフラグ」",StageSaveFlag.stage02EX);
		PlayerPrefs.SetInt("「ステージ３ＥＸフラグ」",StageSaveFlag.stage03EX);
		PlayerPrefs.SetInt("「アーカイブ１」",StageSaveFlag.archives01);
		PlayerPrefs.SetInt("「アーカイブ２」",StageSaveFlag.archives02);
		PlayerPrefs.SetInt("「アーカイブ３」",StageSaveFlag.archives03);
		PlayerPrefs.SetInt("「アーカイブ４」",StageSaveFlag.archives04);
		PlayerPrefs.SetInt("「アーカイブ５」",StageSaveFlag.archives05);
		PlayerPrefs.SetInt("「アーカイブ６」",StageSaveFlag.archives06);
		PlayerPrefs.SetInt("「アーカイブ７」",StageSaveFlag.archives07);
		PlayerPrefs.SetInt("「アーカイブ８」",StageSaveFlag.archives08);
		PlayerPrefs.SetInt("「アーカイブ９」",StageSaveFlag.archives09);
		PlayerPrefs.SetInt("「アーカイブ１０」",StageSaveFlag.archives10);
		PlayerPrefs.SetInt("「アーカイブ１１」",StageSaveFlag.archives11);
		PlayerPrefs.SetInt("「アーカイブ１２」",StageSaveFlag.archives12);
//表示判定
		//みこ
		if(StageSaveFlag.stage02==1) stageicon_02.SetActive(true);
		if(StageSaveFlag.stage03==1) stageicon_03.SetActive(true);
		if(StageSaveFlag.stage04==1) stageicon_04.SetActive(true);
		if(StageSaveFlag.stage05==1) stageicon_05.SetActive(true);
		if(StageSaveFlag.stage06==1) stageicon_06.SetActive(true);
		if(StageSaveFlag.stage07==1) stageicon_07.SetActive(true);
		//太郎
		if(StageSaveFlag.stage01taro==1) stageicon_01taro.SetActive(true);
		if(StageSaveFlag.stage02taro==1) stageicon_02taro.SetActive(true);
		if(StageSaveFlag.stage03taro==1) stageicon_03taro.SetActive(true);
		if(StageSaveFlag.stage04taro==1) stageicon_04taro.SetActive(true);
		if(StageSaveFlag.stage05taro==1) stageicon_05taro.SetActive(true);
		if(StageSaveFlag.stage06taro==1) stageicon_06taro.SetActive(true);
		if(StageSaveFlag.stage07taro==1) stageicon_07taro.SetActive(true);
		//合流
		if(StageSaveFlag.stage08==1) stageicon_08stop_miko.SetActive(true);
		if(StageSaveFlag.stage08taro==1) stageicon_08stop_belbevik.SetActive(true);
		if(StageSaveFlag.stage08==1&&StageSaveFlag.stage08taro==1){
			stageicon_08.SetActive(true);	//ステージ８
			stageicon_08stop_miko.SetActive(false);
			stageicon_08stop_belbevik.SetActive(false);
		}
		// Stages 9 to 11 depend only on their own flags, not on whether the stage 8 merge
		// happened.
		if(StageSaveFlag.stage09==1) stageicon_09.SetActive(true);
		if(StageSaveFlag.stage10==1) stageicon_10.SetActive(true);
		if(StageSaveFlag.stage11==1) stageicon_11.SetActive(true);

		//南
		if(StageSaveFlag.stageOPminami==1) stageicon_00minami.SetActive(true);
		if(StageSaveFlag.stage01minami==1) stageicon_01minami.SetActive(true);
		if(StageSaveFlag.stage02minami==1) stageicon_02minami.SetActive(true);
		if(StageSaveFlag.stage03minami==1) stageicon_03minami.SetActive(true);
		if(StageSaveFlag.stage04minami==1) stageicon_04minami.SetActive(true);
		if(StageSaveFlag.stage05minami==1) stageicon_05minami.SetActive(true);
		//合流
		if(StageSaveFlag.stage12==1) stageicon_12stop_miko.SetActive(true);
		if(StageSaveFlag.stage12minami==1) stageicon_12stop_minami.SetActive(true);
		if(StageSaveFlag.stage12==1&&StageSaveFlag.stage12minami==1){
			stageicon_12.SetActive(true);	//ステージ１２
			stageicon_12stop_miko.SetActive(false);
			stageicon_12stop_minami.SetActive(false);
		}
		if(StageSaveFlag.stage13==1) stageicon_13.SetActive(true);
		if(StageSaveFlag.stage14==1) stageicon_14.SetActive(true);

		//エンディング
		if(StageSaveFlag.stageED01==1) stageicon_ED01.SetActive(true);
		if(StageSaveFlag.stageED02==1) stageicon_ED02.SetActive(true);
		if(StageSaveFlag.stageED03==1) stageicon_ED03.SetActive(true);
		if(StageSaveFlag.stageED04==1) stageicon_ED04.SetActive(true);
		// The icon named EX2 follows the ending flag stageEDif.
		if(StageSaveFlag.stageEDif==1) stageicon_EX2.SetActive(true);

		//EX
		if(StageSaveFlag.stage01EX==1&&StageSaveFlag.stageEDnagara==1) stageicon_EX.SetActive(true);	//エクストラ解放

		//長良
		if(StageSaveFlag.stageOPnagara==1) stageicon_00nagara.SetActive(true);
		if(StageSaveFlag.stage01nagara==1) stageicon_01nagara.SetActive(true);
		if(StageSaveFlag.stage02nagara==1) stageicon_02nagara.SetActive(true);
		if(StageSaveFlag.stageEDnagara==1) stageicon_EDnagara.SetActive(true);

	}


	// Update is called once per frame
	public virtual void Update (){
	
	}

	//ログからの会話シーン割り込み用
	public virtual void stage_SS(){
		
		//ステージｘｘを直リンクしたときの処理
		if(stagearea==30) stagearea=35;
		if(stagearea==50) stagearea=55;

		// Joint stages 12 and 14 follow the same rule: 120 becomes 125 and 140 becomes 145.
		if(stagearea==120) stagearea=125;
		if(stagearea==140) stagearea=145;

		// Same +5 rule for this character's story chapters: 1020 becomes 1025, which Select_OK
		// maps to "stage02ss_belbevik".
		if(stagearea==1020) stagearea=1025;
		if(stagearea==1040) stagearea=1045;
		if(stagearea==1060) stagearea=1065;

		//以下合流
		if(stagearea==80) stagearea=85;

		//以下南
		if(stagearea==2020) stagearea=2025;
		if(stagearea==2030) stagearea=2035;
		if(stagearea==2040) stagearea=2045;

		//Decision
		Select_OK();
	}

	//以下キャラ分け表示
	public virtual void OP_miko(){
		// Every selection method follows this pattern: show the panel, switch to clip 0, set the
		// label, then store the code that Select_OK will act on.
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "オープニング・ミコ\n   「日常に入る邪魔」";
		stagearea=0;
	}
	public virtual void stage01_miko(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ01・ミコ\n   「初心者の通路」";
		stagearea=10;
	}
	public virtual void stage02_miko(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ02・ミコ\n   「買い物ポイント」";
		stagearea=20;
	}
	public virtual void stage03_miko(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ03・ミコ\n   「ゲット＆ゲット」";
		// story is enabled only for stages that have an ss scene in Select_OK; stage_SS is the
		// path that reaches it.
		story.SetActive(true);
		stagearea=30;
	}
	public virtual void stage04_miko(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ04・ミコ\n   「スポット・ザ・ディフェンス」";
		stagearea=40;
	}
	public virtual void stage05_miko(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ05・ミコ\n   「合言葉は本」";
		story.SetActive(true);
		stagearea=50;
	}
	public virtual void stage06_miko(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ06・ミコ\n   「ムゲン回廊」";
		stagearea=60;
	}
	public virtual void stage07_miko(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ07・ミコ\n   「プリーズ・ゴー・アップ」";
		stagearea=70;
	}
	public virtual void OP_belbevik(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "オープニング・タロウマル\n   「ハプニングは突然に」";
		// The belbevik line uses codes 1000 to 1070 in steps of 10.
		stagearea=1000;
	}
	public virtual void stage01_belbevik(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ01・タロウマル\n   「テーマの出会い」";
		stagearea=1010;
	}
	public virtual void stage02_belbevik(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ02・タロウマル\n   「謎解きオモチャ」";
		story.SetActive(true);
		stagearea=1020;
	}
	public virtual void stage03_belbevik(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ03・タロウマル\n   「インテリ・インテリア」";
		stagearea=1030;
	}
	public virtual void stage04_belbevik(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ04・タロウマル\n   「お天気おにいさん」";
		story.SetActive(true);
		stagearea=1040;
	}
	public virtual void stage05_belbevik(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ05・タロウマル\n   「ゲームセンターＱＸ」";
		stagearea=1050;
	}
	public virtual void stage06_belbevik(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ06・タロウマル\n   「トライ＆エラー」";
		story.SetActive(true);
		stagearea=1060;
	}
	public virtual void stage07_belbevik(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ07・タロウマル\n   「上にまいりまーす」";
		stagearea=1070;
	}
	//合流
	public virtual void Stage_08(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ08\n   「導かれし僕たち」";
		story.SetActive(true);
		stagearea=80;
	}
	public virtual void ED05(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "エンディング\n   「ルール破りの代償」";
		// ED05 uses 5050, which Select_OK routes to stageED05.
		stagearea=5050;
	}
	public virtual void Stage_09(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ09\n   「入れ替わってる！」";
		stagearea=90;
	}
	public virtual void Stage_10(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ10\n   「これを連携と呼ぶ」";
		stagearea=100;
	}
	public virtual void Stage_11(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ11\n   「探し物は何ですか」";
		stagearea=110;
	}
	public virtual void ED04(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "エンディング\n   「とても大事な忘れ物」";
		stagearea=5040;
	}
	//以下南
	public virtual void OP_minami(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "オープニング・ミナミ\n   「ピンチかも…っす」";
		// minami codes run from 2000 to 2050 in steps of 10.
		stagearea=2000;
	}
	public virtual void stage01_minami(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ01・ミナミ\n   「事前チェックは大事っす」";
		stagearea=2010;
	}
	public virtual void stage02_minami(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ02・ミナミ\n   「無限ループ怖いっす」";
		story.SetActive(true);
		stagearea=2020;
	}
	public virtual void stage03_minami(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ03・ミナミ\n   「お立ち台タイムっす」";
		story.SetActive(true);
		stagearea=2030;
	}
	public virtual void stage04_minami(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ04・ミナミ\n   「肉体労働タイムっす」";
		story.SetActive(true);
		stagearea=2040;
	}
	public virtual void stage05_minami(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ05・ミナミ\n   「ショウタイムっす」";
		stagearea=2050;
	}

	//以下長良
	public virtual void OP_nagara(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "オープニング・ナガラ\n   「謎の違和感」";
		// nagara codes run 3000 to 3020, and its ending uses 5060.
		stagearea=3000;
	}
	public virtual void stage01_nagara(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ01・ナガラ\n   「見回り先生」";
		stagearea=3010;
	}
	public virtual void stage02_nagara(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ02・ナガラ\n   「刹那の見切り」";
		stagearea=3020;
	}
	public virtual void ED_nagara(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "エンディング・ナガラ\n   「昔と今と…」";
		stagearea=5060;
	}

	//以下合流ステージ詳細部分
	public virtual void Stage_12(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ12\n   「地下だヨ！全員集合」";
		story.SetActive(true);
		stagearea=120;
	}
	public virtual void Stage_13(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ13\n   「混沌ディスカッション」";
		stagearea=130;
	}
	public virtual void Stage_14(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ14\n   「ＴＨＥ 脱出ゲーム」";
		story.SetActive(true);
		stagearea=140;
	}
	public virtual void ED01(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "エンディング\n   「異変との決別」";
		stagearea=5010;
	}
	public virtual void ED02(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "エンディング\n   「いつもの日常へ」";
		stagearea=5020;
	}
	public virtual void ED03(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "エンディング\n   「サヨウナラ」";
		stagearea=5030;
	}
	public virtual void Stage_stop(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ステージ解放フラグ未遂\n   「もう片方の話を進めよう」";
		// 6666 makes confirming act like cancelling, because Select_OK sends it to ShutNG.
		stagearea=6666;
	}
	//以下エクストラステージ
	public virtual void Stage_EX01(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "エクストラステージ\n   「かくれんぼ」";
		stagearea=4000;
	}
	public virtual void Stage_EX02(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "エンディング\n   「おかえりなさい」";
		stagearea=4010;
	}
	public virtual void Stage_EX03(){
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "エクストラステージ\n   「異世界者を倒せ」";
		stagearea=4020;
	}

	//OK処理
	public virtual void Select_OK(){
		// Each code is tested with its own if, not else-if, so every check runs. The codes are
		// distinct, though, so at most one branch matches. 9999 requests quit, which Unity ignores
		// in the editor. A code with no matching branch, such as 1005, does nothing, and the panel
		// stays open.
		if(stagearea==9999)	Application.Quit();
		if(stagearea==6666)	ShutNG();
		// Code 0 is both the OP_miko choice and the field's starting value.
		if(stagearea==0)	Application.LoadLevel("OP_miko");
		if(stagearea==10)	Application.LoadLevel("stage01_miko");
		if(stagearea==20)	Application.LoadLevel("stage02_miko");
		if(stagearea==30)	Application.LoadLevel("stage03_miko");
		// Codes ending in 5 are reached only through stage_SS, since no selection method sets them
		// directly.
		if(stagearea==35)	Application.LoadLevel("stage03ss_miko");
		if(stagearea==40)	Application.LoadLevel("stage04_miko");
		if(stagearea==50)	Application.LoadLevel("stage05_miko");
		if(stagearea==55)	Application.LoadLevel("stage05ss_miko");
		if(stagearea==60)	Application.LoadLevel("stage06_miko");
		if(stagearea==70)	Application.LoadLevel("stage07_miko");
		
		if(stagearea==1000)	Application.LoadLevel("OP_belbevik");
		if(stagearea==1010)	Application.LoadLevel("stage01_belbevik");
		if(stagearea==1020)	Application.LoadLevel("stage02_belbevik");
		if(stagearea==1025)	Application.LoadLevel("stage02ss_belbevik");
		if(stagearea==1030)	Application.LoadLevel("stage03_belbevik");
		if(stagearea==1040)	Application.LoadLevel("stage04_belbevik");
		if(stagearea==1045)	Application.LoadLevel("stage04ss_belbevik");
		if(stagearea==1050)	Application.LoadLevel("stage05_belbevik");
		if(stagearea==1060)	Application.LoadLevel("stage06_belbevik");
		if(stagearea==1065)	Application.LoadLevel("stage06ss_belbevik");
		if(stagearea==1070)	Application.LoadLevel("stage07_belbevik");
		
		if(stagearea==80)	Application.LoadLevel("Stage08");
		if(stagearea==85)	Application.LoadLevel("Stage08ss");
		if(stagearea==90)	Application.LoadLevel("Stage09");
		if(stagearea==100)	Application.LoadLevel("Stage10");
		if(stagearea==110)	Application.LoadLevel("Stage11");
		// Ending codes 5040 and 5050 are listed with the joint stages they follow, but they share
		// the 5000 range with the other endings.
		if(stagearea==5040)	Application.LoadLevel("stageED04");
		if(stagearea==5050)	Application.LoadLevel("stageED05");

		if(stagearea==2000)	Application.LoadLevel("OP_minami");
		if(stagearea==2010)	Application.LoadLevel("stage01_minami");
		if(stagearea==2020)	Application.LoadLevel("stage02_minami");
		if(stagearea==2025)	Application.LoadLevel("stage02ss_minami");
		if(stagearea==2030)	Application.LoadLevel("stage03_minami");
		if(stagearea==2035)	Application.LoadLevel("stage03ss_minami");
		if(stagearea==2040)	Application.LoadLevel("stage04_minami");
		if(stagearea==2045)	Application.LoadLevel("stage04ss_minami");
		if(stagearea==2050)	Application.LoadLevel("stage05_minami");
		
		if(stagearea==3000)	Application.LoadLevel("OP_nagara");
		if(stagearea==3010)	Application.LoadLevel("stage01_nagara");
		if(stagearea==3020)	Application.LoadLevel("stage02_nagara");
		if(stagearea==5060)	Application.LoadLevel("stageED_nagara");

		if(stagearea==120)	Application.LoadLevel("Stage12");
		if(stagearea==125)	Application.LoadLevel("Stage12ss");
		if(stagearea==130)	Application.LoadLevel("Stage13");
		if(stagearea==140)	Application.LoadLevel("Stage14");
		if(stagearea==145)	Application.LoadLevel("Stage14ss");
		if(stagearea==5010)	Application.LoadLevel("stageED01");
		if(stagearea==5020)	Application.LoadLevel("stageED02");
		if(stagearea==5030)	Application.LoadLevel("stageED03");

		// Extra codes 4000 and 4020 load extra stages, while 4010 loads an ending scene.
		if(stagearea==4000)	Application.LoadLevel("stageEX");
		if(stagearea==4010)	Application.LoadLevel("stageED_EX");
		if(stagearea==4020)	Application.LoadLevel("EX03");
	}

	//アーカイブ
	public virtual void Archive(){
		// Loads its scene directly, without using stagearea or the confirmation panel.
		Application.LoadLevel("Archives");
	}
	//ヒント
	public virtual void Hint(){
		// Same direct load as Archive, for the hints scene.
		Application.LoadLevel("Hints");
	}

	//シャットダウン
	public virtual void Shutdown(){
		// Reuses the stage confirmation panel as a quit prompt; 9999 makes the next Select_OK call
		// Application.Quit.
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text = "ゲームを終了しますか？";
		stagearea=9999;
	}
	//いいえ
	public virtual void ShutNG(){
		// Cancel hides both the panel and the story object and switches the music to clip 1.
		// stagearea keeps its last value, so a later Select_OK without a new selection repeats the
		// old choice.
		stagemessage.SetActive(false);
		story.SetActive(false);
		BGMplay(1);
	}

	//BGM再生
	public virtual void BGMplay(int BGMno){
		// Assigning a new clip and calling Play restarts playback from that clip's beginning.
		// BGMno must be a valid index into BGM.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	//サウンドON/OFF
	public virtual void SoundONOFF(){
		
		// Flips StageSaveFlag.soundONOFF between 0 (on) and 1 (off) and mirrors it on BGMONOFF,
		// BGMBASE and the icon. Any nonzero value, not just 1, is treated as muted and switched
		// back to 0. Because the flag lives in StageSaveFlag, the setting carries into the next
		// Start, which reads it for audioSource2.
		if(StageSaveFlag.soundONOFF==0){	//音ミュート判定
			StageSaveFlag.soundONOFF = 1;
			BGMONOFF.mute = true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			print("off");
		}
		else{	//音ミュート判定
			// Turning sound back on reactivates BGMBASE first, then unmutes BGMONOFF and restarts
			// it from the beginning.
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF = 0;
			BGMONOFF.mute = false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print("on");
		}
	}

	//twitter
	public virtual void TWT(){
		Application.OpenURL("http://twitter.com/share?url=" + 
		                    "http://game-site.example/app.htm" +
		                    "&text=" + WWW.EscapeURL("コスプレ系脱出ゲーム「れげぶ！-結-」") );
	}
}
