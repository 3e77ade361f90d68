/*
 * Runs the hint scene. Start matches the audio objects to the shared sound setting and reveals the
 * hint button for each stage whose StageSaveFlag value is 1. Button handlers then open one hint
 * panel, return to the list, switch scenes, toggle sound and confirm quitting. Opening a hint
 * hides the hint_set list and activates one hint_ panel, and most handlers also show the character
 * face with a chosen sprite. Back hides every panel and the face and restores the list.
 * StageSaveFlag.soundONOFF, 0 for on and 1 for off, is the state carried between scenes.
 */
using UnityEngine;

[System.Serializable]	
public class Scene_Hint : MonoBehaviour
{
	/// <summary>
	/// Effect clips played through audioSource by BGMplay. This class passes only 0 when opening
	/// something and 1 when going back or cancelling, so at least two entries are needed.
	/// </summary>
	public AudioClip[] BGM=new AudioClip[3];
	public AudioSource audioSource;
	
	public AudioClip[] BGM2=new AudioClip[3];
	/// <summary>
	/// Start plays or stops this source to match the saved sound flag. The SoundONOFF button works
	/// on BGMONOFF and BGMBASE instead, with BGMicon_onoff updated in both places.
	/// </summary>
	public AudioSource audioSource2;
	
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	public GameObject stagemessage;
	public UILabel stagetext;
	
	public int stagearea=0;
	
	//各ステージ
	public GameObject charapic_face;
	/// <summary>
	/// The face object and the sprite it shows. Most hint handlers set spriteName as they activate
	/// the face. Back hides the face but leaves the last sprite name in place.
	/// </summary>
	public UISprite picturesprite_chara_face;

	/// <summary>
	/// The hintNN fields are list buttons that Start unlocks from save flags. The hint_NN fields
	/// further down are the panels that the matching ArchiveNN handlers open.
	/// </summary>
	public GameObject hint01;	//れげぶ1-1
	public GameObject hint02;
	public GameObject hint03;
	public GameObject hint04;
	public GameObject hint05;
	public GameObject hint06;
	public GameObject hint07;
	
	public GameObject hint01taro;	//夕陽川1-1
	public GameObject hint02taro;
	public GameObject hint03taro;	//夕陽川1-2
	public GameObject hint04taro;
	public GameObject hint05taro;
	public GameObject hint06taro;
	public GameObject hint07taro;
	public GameObject hint08;	//夕陽川真
	public GameObject hint09;	//夕陽川2
	public GameObject hint10;	//夕陽川3
	public GameObject hint11;	//夕陽川4
	
	public GameObject hint01minami;//南2-1
	public GameObject hint02minami;
	public GameObject hint03minami;
	public GameObject hint04minami;
	public GameObject hint05minami;
	
	public GameObject hint01nagara;	//ながら
	public GameObject hint02nagara;
	
	public GameObject hint12;	//夕陽川EXゴール
	public GameObject hint13;	//Minami EXゴール
	public GameObject hint14;	//ながら EXゴール
	public GameObject hintEX;
	
	//各ステージ表示
	public GameObject hint_01;
	public GameObject hint_02;
	public GameObject hint_03;
	public GameObject hint_04;
	public GameObject hint_05;
	public GameObject hint_06;
	public GameObject hint_07;
	
	public GameObject hint_01taro;
	public GameObject hint_02taro;
	public GameObject hint_03taro;
	public GameObject hint_04taro;
	public GameObject hint_05taro;
	public GameObject hint_06taro;
	public GameObject hint_07taro;
	public GameObject hint_08;
	public GameObject hint_09;
	public GameObject hint_10;
	public GameObject hint_11;
	
	public GameObject hint_01minami;
	public GameObject hint_02minami;
	public GameObject hint_03minami;
	public GameObject hint_04minami;
	public GameObject hint_05minami;
	
	public GameObject hint_01nagara;
	public GameObject hint_02nagara;
	
	public GameObject hint_12;
	public GameObject hint_13;
	public GameObject hint_14;
	public GameObject hint_EX;
	
	/// <summary>
	/// The hint button list. Every hint handler hides it while a panel is open, and Back is the
	/// only method here that shows it again.
	/// </summary>
	public GameObject hint_set;
	
	
	/// <summary>
	/// Runs once on load. The two sound checks are separate ifs, so a soundONOFF outside 0 and 1
	/// matches neither and leaves the scene's audio objects as authored. Each hint button is only
	/// activated here, never deactivated, so a button already active in the scene stays visible
	/// whatever its flag.
	/// </summary>
	public virtual void Start ()
	{
		if (StageSaveFlag.soundONOFF == 0)
		{
			BGMBOX.SetActive(true);
			audioSource2.mute=false;
			audioSource2.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
		}
		if (StageSaveFlag.soundONOFF == 1)
		{
			audioSource2.mute=true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
		}
		
		
		if (StageSaveFlag.stage02==1){
    		hint02.SetActive(true);
		}
		if (StageSaveFlag.stage03==1){
    		hint03.SetActive(true);
		}
		if (StageSaveFlag.stage04==1){
    		hint04.SetActive(true);
		}
		if (StageSaveFlag.stage05==1){
    		hint05.SetActive(true);
		}
		if (StageSaveFlag.stage06==1){
    		hint06.SetActive(true);
		}
		if (StageSaveFlag.stage07==1){
    		hint07.SetActive(true);
		}
		

		if (StageSaveFlag.stage01taro==1){
    		hint01taro.SetActive(true);
		}
		
		if (StageSaveFlag.stage02taro==1){
    		hint02taro.SetActive(true);
		}
		
		if (StageSaveFlag.stage03taro==1){
    		hint03taro.SetActive(true);
		}
		
		if (StageSaveFlag.stage04taro==1){
    		hint04taro.SetActive(true);
		}
		
		if (StageSaveFlag.stage05taro==1){
    		hint05taro.SetActive(true);
		}
		
		if (StageSaveFlag.stage06taro==1){
    		hint06taro.SetActive(true);
		}
		
		if (StageSaveFlag.stage07taro==1){
    		hint07taro.SetActive(true);
		}
		
		// Both flags are needed here: stage08 at 1 with stage08taro at 0 leaves hint08 hidden.
		if (StageSaveFlag.stage08==1 && StageSaveFlag.stage08taro==1){
    		hint08.SetActive(true);
		}
		
		
		if (StageSaveFlag.stage09==1){
    		hint09.SetActive(true);
		}
		
		if (StageSaveFlag.stage10==1){
    		hint10.SetActive(true);
		}
		
		if (StageSaveFlag.stage11==1){
    		hint11.SetActive(true);
		}
		

		
		if (StageSaveFlag.stage01minami==1){
    		hint01minami.SetActive(true);
		}
		
		if (StageSaveFlag.stage02minami==1){
    		hint02minami.SetActive(true);
		}
		
		if (StageSaveFlag.stage03minami==1){
    		hint03minami.SetActive(true);
		}		
		
		if (StageSaveFlag.stage04minami==1){
    		hint04minami.SetActive(true);
		}
		
		if (StageSaveFlag.stage05minami==1){
    		hint05minami.SetActive(true);
		}
		

		
		if (StageSaveFlag.stage01nagara==1){
    		hint01nagara.SetActive(true);
		}
		
		if (StageSaveFlag.stage02nagara==1){
    		hint02nagara.SetActive(true);
		}
		
		
		// Likewise, hint12 appears only when stage12 and stage12minami are both 1.
		if (StageSaveFlag.stage12==1 && StageSaveFlag.stage12minami==1){
    		hint12.SetActive(true);
		}
		
		if (StageSaveFlag.stage13==1){
    		hint13.SetActive(true);
		}
		
		if (StageSaveFlag.stage14==1){
    		hint14.SetActive(true);
		}
		
		// Any one of the three EX flags is enough here; for example, stage02EX at 1 with the other
		// two at 0 still reveals hintEX.
		if (StageSaveFlag.stage01EX==1 || StageSaveFlag.stage02EX==1 || StageSaveFlag.stage03EX==1){
    		hintEX.SetActive(true);
		}
		
	}
	
	public virtual void Update(){
		
	}
	
	//各アーカイブの呼び出しバタン
	
	public virtual void Archive01(){
		// Each hint handler follows this pattern: show the face, pick its sprite, hide the list,
		// show one panel and play clip 0. Panels are hidden only by Back, so opening a second hint
		// without Back would leave both active.
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami01";
		hint_set.SetActive(false);
		hint_01.SetActive(true);
		BGMplay(0);
	}

	public virtual void Archive02(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami02";
		hint_set.SetActive(false);
		hint_02.SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive03(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami01";
		hint_set.SetActive(false);
		hint_03.SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive04(){
		// This handler has no face step. After Back the face is inactive, so this hint shows
		// without a portrait; if the face were still active, it would keep the previous hint's
		// sprite.
		hint_set.SetActive(false);
		hint_04.SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive05(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami01";
		hint_set.SetActive(false);
		hint_05.SetActive(true);
		
		BGMplay(0);
	}
	
	public virtual void Archive06(){
		// Like Archive04, this handler leaves the face object and its sprite untouched.
		hint_set.SetActive(false);
		hint_06.SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive07(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami03";
		hint_set.SetActive(false);
		hint_07.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive01taro(){
		// Like Archive04, this handler does not show the face or set its sprite.
		hint_set.SetActive(false);
		hint_01taro.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive02taro(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami01";
		hint_set.SetActive(false);
		hint_02taro.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive03taro(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami02";
		hint_set.SetActive(false);
		hint_03taro.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive04taro(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami03";
		hint_set.SetActive(false);
		hint_04taro.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive05taro(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami01";
		hint_set.SetActive(false);
		hint_05taro.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive06taro(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami02";
		hint_set.SetActive(false);
		hint_06taro.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive07taro(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami03";
		hint_set.SetActive(false);
		hint_07taro.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive08(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami03";
		hint_set.SetActive(false);
		hint_08.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive09(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami01";
		hint_set.SetActive(false);
		hint_09.SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive10(){
		// Like Archive04, this handler leaves the face as it was.
		hint_set.SetActive(false);
		hint_10.SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive11(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami02";
		hint_set.SetActive(false);
		hint_11.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive01minami(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami04";
		hint_set.SetActive(false);
		hint_01minami.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive02minami(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami03";
		hint_set.SetActive(false);
		hint_02minami.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive03minami(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami01";
		hint_set.SetActive(false);
		hint_03minami.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive04minami(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami02";
		hint_set.SetActive(false);
		hint_04minami.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive05minami(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami02";
		hint_set.SetActive(false);
		hint_05minami.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive01nagara(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami01";
		hint_set.SetActive(false);
		hint_01nagara.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive02nagara(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami01";
		hint_set.SetActive(false);
		hint_02nagara.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive12(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami03";
		hint_set.SetActive(false);
		hint_12.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive13(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami03";
		hint_set.SetActive(false);
		hint_13.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive14(){
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami03";
		hint_set.SetActive(false);
		hint_14.SetActive(true);
		BGMplay(0);
	}
	
	public virtual void ArchiveEX(){
		// This panel is reachable only after Start has revealed hintEX, which needs at least one
		// of the three EX flags to be 1.
		charapic_face.SetActive(true);
		picturesprite_chara_face.spriteName="chara_minami01";
		hint_set.SetActive(false);
		hint_EX.SetActive(true);
		BGMplay(0);
	}
	
	
	
	public virtual void Back(){
		// Deactivates every hint_ panel, whichever one is open, then shows the list, hides the
		// face and plays clip 1. A panel added to this class must also be added here, or it stays
		// on screen after Back.
		hint_01.SetActive(false);
		hint_02.SetActive(false);
		hint_03.SetActive(false);
		hint_04.SetActive(false);
		hint_05.SetActive(false);
		hint_06.SetActive(false);
		hint_07.SetActive(false);
		
		hint_01taro.SetActive(false);
		hint_02taro.SetActive(false);
		hint_03taro.SetActive(false);
		hint_04taro.SetActive(false);
		hint_05taro.SetActive(false);
		hint_06taro.SetActive(false);
		hint_07taro.SetActive(false);
		hint_08.SetActive(false);
		hint_09.SetActive(false);
		hint_10.SetActive(false);
		hint_11.SetActive(false);
		
		hint_01minami.SetActive(false);
		hint_02minami.SetActive(false);
		hint_03minami.SetActive(false);
		hint_04minami.SetActive(false);
		hint_05minami.SetActive(false);
		
		hint_01nagara.SetActive(false);
		hint_02nagara.SetActive(false);
		
		hint_12.SetActive(false);
		hint_13.SetActive(false);
		hint_14.SetActive(false);
		hint_EX.SetActive(false);
		
		hint_set.SetActive(true);
		
		charapic_face.SetActive(false);
		BGMplay(1);
	}
	
	public virtual void Archive(){
		// Archive and StageSelect load scenes by name, and each name must be present in the build
		// settings.
		Application.LoadLevel("Archives");
	}
	
	public virtual void StageSelect(){
		Application.LoadLevel("Stage_select");
	}
	
	public virtual void TWT(){
		 // The title text is URL-escaped before the share page opens, so that its non-ASCII
		 // characters survive in the query string.
		 Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&"+
                            "text=" + WWW.EscapeURL("コスプレ系脱出ゲーム「れげぶ！-結-」"));
	}
	
	public virtual void SoundONOFF(){
		// A value of 0 turns sound off: the flag becomes 1, BGMONOFF is muted and stopped, BGMBASE
		// is hidden and the icon switches. Any other value, including one outside 0 and 1, turns
		// sound back on and sets the flag to 0. Because the flag is static, the next scene's Start
		// reads the choice.
		if(StageSaveFlag.soundONOFF==0){
			StageSaveFlag.soundONOFF=1;
			BGMONOFF.mute=true;
			BGMONOFF.Stop();
			BGMBASE.SetActive(false);
			BGMicon_onoff.spriteName = "miniicon_sound-";
			print("off");       
		}else{  
			BGMBASE.SetActive(true);
			StageSaveFlag.soundONOFF=0;
			BGMONOFF.mute=false;
			BGMONOFF.Play();
			BGMicon_onoff.spriteName = "miniicon_sound";
			print("on");
		}
	}
	
	public virtual void BGMplay(int BGMno)
	{
		// Replacing the clip and calling Play restarts audioSource, so a clip still sounding is
		// cut off. An index past the end of BGM throws.
		audioSource.clip=BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Shutdown(){
		// Shows the quit dialog with its prompt text; ShutOK then quits, and ShutNG closes the
		// dialog.
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text="ゲームを終了しますか？";
	}
	
	public virtual void ShutOK(){
		BGMplay(0);
		 // Application.Quit is ignored in the editor and takes effect only in a built player.
		 Application.Quit();
	}
	
	public virtual void ShutNG(){
		// Only hides the dialog and plays clip 1, the same clip Back uses; no other state changes.
		stagemessage.SetActive(false);
		BGMplay(1);
	}
	
}
