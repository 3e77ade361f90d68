/*
 * Runs the archive menu scene. On start it matches the audio objects to the shared sound setting
 * and reveals unlocked character and mini archive icons from static StageSaveFlag values. UI
 * button handlers then open and close archive panels, switch scenes, toggle sound and confirm
 * quitting. Each full archive opener hides the logo, activates one panel from arc and plays clip
 * 0; the mini openers skip the logo step. Back undoes every opener at once and plays clip 1.
 * StageSaveFlag.soundONOFF is the state shared with other scenes: 0 means sound on and 1 means
 * off.
 */
using UnityEngine;

[System.Serializable]	
public class Scene_Archive : MonoBehaviour
{
	/// <summary>
	/// Clips for the effect source audioSource, indexed by BGMplay. Callers in this class pass only
	/// 0 (opening or confirming) and 1 (Back and ShutNG), so the array needs at least two entries;
	/// the size of 3 is only the default before the inspector sets it.
	/// </summary>
	public AudioClip[] BGM=new AudioClip[3];
	public AudioSource audioSource;
	
	public AudioClip[] BGM2=new AudioClip[3];
	/// <summary>
	/// Start plays or silences this source to match StageSaveFlag.soundONOFF. The SoundONOFF button
	/// does not touch it and works on BGMONOFF and BGMBASE instead.
	/// </summary>
	public AudioSource audioSource2;
	
	/// <summary>
	/// Start sets BGMBOX and BGMicon_onoff from the saved flag, and SoundONOFF toggles BGMONOFF and
	/// BGMBASE. BGMicon_onoff is updated in both places, so the icon always follows the flag.
	/// </summary>
	public GameObject BGMBOX;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	
	/// <summary>
	/// Confirmation dialog and its label: Shutdown shows it and sets the prompt text, and ShutNG
	/// hides it again.
	/// </summary>
	public GameObject stagemessage;
	public UILabel stagetext;
	
	public int stagearea=0;
	
	/// <summary>
	/// Start only turns on indices 1 through 14, each paired with hiding the same index in
	/// arc_none. Index N of both arrays must therefore refer to the same archive slot.
	/// </summary>
	public GameObject[] charaIcon = new GameObject[16];
	/// <summary>
	/// Index 0 to 11 here matches the flags archives01 to archives12 in Start and the arc_mini
	/// panels opened by the Archive_mini handlers.
	/// </summary>
	public GameObject[] miniIcon = new GameObject[12];
	
	public GameObject rogo;
	
	/// <summary>
	/// Holds one panel per ArchiveNN button plus index 16, which Archive05 opens instead of index 5
	/// once stage09 is 1. Back deactivates all 17 entries, so the array must hold at least that
	/// many.
	/// </summary>
	public GameObject[] arc= new GameObject[17];
	public GameObject[] arc_none= new GameObject[16];
	
	public GameObject[] arc_mini= new GameObject[12];
	
	
	/// <summary>
	/// Runs once when the scene loads. The two sound checks are separate ifs, so a soundONOFF value
	/// other than 0 or 1 matches neither and leaves the box, source and icon as authored in the
	/// scene. For each flag equal to 1 the matching icon is activated and its arc_none placeholder
	/// hidden; nothing here deactivates an icon.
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
    		charaIcon[1].SetActive(true);
			arc_none[1].SetActive(false);
		}
		
		if (StageSaveFlag.stage04==1){
    		charaIcon[2].SetActive(true);
			arc_none[2].SetActive(false);
		}
		
		if (StageSaveFlag.stage06==1){
    		charaIcon[3].SetActive(true);
			arc_none[3].SetActive(false);
		}
		
		
		
		if (StageSaveFlag.stage01taro==1){
    		charaIcon[4].SetActive(true);
			arc_none[4].SetActive(false);
		}
		
		if (StageSaveFlag.stage02taro==1){
    		charaIcon[5].SetActive(true);
			arc_none[5].SetActive(false);
		}
		
		if (StageSaveFlag.stage05taro==1){
    		charaIcon[6].SetActive(true);
			arc_none[6].SetActive(false);
		}
		
		if (StageSaveFlag.stage07taro==1){
    		charaIcon[7].SetActive(true);
			arc_none[7].SetActive(false);
		}
		
		
		
		if (StageSaveFlag.stage01minami==1){
    		charaIcon[8].SetActive(true);
			arc_none[8].SetActive(false);
		}
		
		if (StageSaveFlag.stage03minami==1){
    		charaIcon[9].SetActive(true);
			arc_none[9].SetActive(false);
		}
		
		if (StageSaveFlag.stage04minami==1){
    		charaIcon[10].SetActive(true);
			arc_none[10].SetActive(false);
		}
		
		if (StageSaveFlag.stage05minami==1){
    		charaIcon[11].SetActive(true);
			arc_none[11].SetActive(false);
		}
		
		
		
		if (StageSaveFlag.stage01nagara==1){
    		charaIcon[12].SetActive(true);
			arc_none[12].SetActive(false);
		}
		
		
		
		if (StageSaveFlag.stageED01==1){
    		charaIcon[13].SetActive(true);
			arc_none[13].SetActive(false);
		}
		
		if (StageSaveFlag.stageEDif==1){
    		charaIcon[14].SetActive(true);
			arc_none[14].SetActive(false);
		}
		
		
		
		
		//ミニアーカイブの状況
		if (StageSaveFlag.archives01==1){
    		// Mini icons have no placeholder to hide, unlike the character icons above, so each
    		// flag only activates one object.
    		miniIcon[0].SetActive(true);
		}
		
		if (StageSaveFlag.archives02==1){
    		miniIcon[1].SetActive(true);
		}
		
		if (StageSaveFlag.archives03==1){
    		miniIcon[2].SetActive(true);
		}
		
		if (StageSaveFlag.archives04==1){
    		miniIcon[3].SetActive(true);
		}
		
		if (StageSaveFlag.archives05==1){
    		miniIcon[4].SetActive(true);
		}
		
		if (StageSaveFlag.archives06==1){
    		miniIcon[5].SetActive(true);
		}
		
		if (StageSaveFlag.archives07==1){
    		miniIcon[6].SetActive(true);
		}
		
		if (StageSaveFlag.archives08==1){
    		miniIcon[7].SetActive(true);
		}
		
		if (StageSaveFlag.archives09==1){
    		miniIcon[8].SetActive(true);
		}
		
		if (StageSaveFlag.archives10==1){
    		miniIcon[9].SetActive(true);
		}
		
		if (StageSaveFlag.archives11==1){
    		miniIcon[10].SetActive(true);
		}
		if (StageSaveFlag.archives12==1){
    		miniIcon[11].SetActive(true);
		}
		
		
		
	}
	
	public virtual void Update(){
		
	}
	
	//アーカイブの呼び出しバタン
	public virtual void Archive00(){
		// Every ArchiveNN handler follows the same steps: hide the logo, show panel arc[NN] and
		// play clip 0. Nothing here hides a panel opened earlier, so Back is the path that closes
		// them.
		rogo.SetActive(false);
		arc[0].SetActive(true);
		BGMplay(0);
	}

	public virtual void Archive01(){
		rogo.SetActive(false);
		arc[1].SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive02(){
		rogo.SetActive(false);
		arc[2].SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive03(){
		rogo.SetActive(false);
		arc[3].SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive04(){
		rogo.SetActive(false);
		arc[4].SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive05(){
		rogo.SetActive(false);
		
		// With stage09 at 1 the alternate panel arc[16] opens instead of arc[5]. Back closes both,
		// so either choice is undone.
		if(StageSaveFlag.stage09==1){
			arc[16].SetActive(true);
		}else{
			arc[5].SetActive(true);
		}
		
		
		BGMplay(0);
	}
	
	public virtual void Archive06(){
		rogo.SetActive(false);
		arc[6].SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive07(){
		rogo.SetActive(false);
		arc[7].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive08(){
		rogo.SetActive(false);
		arc[8].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive09(){
		rogo.SetActive(false);
		arc[9].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive10(){
		rogo.SetActive(false);
		arc[10].SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive11(){
		rogo.SetActive(false);
		arc[11].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive12(){
		rogo.SetActive(false);
		arc[12].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive13(){
		rogo.SetActive(false);
		arc[13].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive14(){
		rogo.SetActive(false);
		arc[14].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive15(){
		rogo.SetActive(false);
		arc[15].SetActive(true);
		BGMplay(0);
	}
	
	
	public virtual void Archive_mini00(){
		// Mini openers leave the logo visible, unlike the ArchiveNN handlers, and show arc_mini[N]
		// on top of it. Back hides them together with the full panels.
		arc_mini[0].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini01(){
		arc_mini[1].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini02(){
		arc_mini[2].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini03(){
		arc_mini[3].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini04(){
		arc_mini[4].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini05(){
		arc_mini[5].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini06(){
		arc_mini[6].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini07(){
		arc_mini[7].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini08(){
		arc_mini[8].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini09(){
		arc_mini[9].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini10(){
		arc_mini[10].SetActive(true);
		BGMplay(0);
	}
	
	public virtual void Archive_mini11(){
		arc_mini[11].SetActive(true);
		BGMplay(0);
	}
	
	
	
	
	public virtual void Back(){
		// Restores the menu by showing the logo and deactivating every arc and arc_mini panel,
		// whichever one is open, then plays clip 1. Deactivating an object that is already
		// inactive changes nothing, so with no panel open the only visible effects are the logo
		// and the clip.
		rogo.SetActive(true);
		arc[0].SetActive(false);
		arc[1].SetActive(false);
		arc[2].SetActive(false);
		arc[3].SetActive(false);
		arc[4].SetActive(false);
		arc[5].SetActive(false);
		arc[6].SetActive(false);
		arc[7].SetActive(false);
		arc[8].SetActive(false);
		arc[9].SetActive(false);
		arc[10].SetActive(false);
		arc[11].SetActive(false);
		arc[12].SetActive(false);
		arc[13].SetActive(false);
		arc[14].SetActive(false);
		arc[15].SetActive(false);
		arc[16].SetActive(false);
		
		arc_mini[0].SetActive(false);
		arc_mini[1].SetActive(false);
		arc_mini[2].SetActive(false);
		arc_mini[3].SetActive(false);
		arc_mini[4].SetActive(false);
		arc_mini[5].SetActive(false);
		arc_mini[6].SetActive(false);
		arc_mini[7].SetActive(false);
		arc_mini[8].SetActive(false);
		arc_mini[9].SetActive(false);
		arc_mini[10].SetActive(false);
		arc_mini[11].SetActive(false);
		BGMplay(1);
	}
	
	public virtual void Hint(){
		// Hint and StageSelect replace the current scene by name; each name must match a scene
		// listed in the build settings.
		Application.LoadLevel("Hints");
	}
	
	public virtual void StageSelect(){
		Application.LoadLevel("Stage_select");
	}
	
	
	public virtual void SoundONOFF(){
		// A value of 0 becomes 1, and the BGMONOFF and BGMBASE pair is muted, stopped and hidden.
		// Any other value, including one outside 0 and 1, takes the else branch, which turns sound
		// on and resets the flag to 0. Because the flag is static, the next scene's Start reads
		// the choice.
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
		// Replacing the clip and calling Play restarts audioSource, which cuts off any clip still
		// sounding. BGMno must be a valid index into BGM, or the array access throws.
		audioSource.clip=BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Shutdown(){
		// Opens the quit dialog and sets its prompt; the player's answer arrives through ShutOK or
		// ShutNG.
		stagemessage.SetActive(true);
		BGMplay(0);
		stagetext.text="ゲームを終了しますか？";
	}
	
	public virtual void ShutOK(){
		BGMplay(0);
		 // Application.Quit has no effect in the editor, so the game closes only in a built
		 // player.
		 Application.Quit();
	}
	
	public virtual void ShutNG(){
		stagemessage.SetActive(false);
		BGMplay(1);
	}
	
	public virtual void TWT(){
		 // The title text is URL-escaped so that its non-ASCII characters survive in the query
		 // string; HOME opens the same page without share parameters.
		 Application.OpenURL("http://twitter.com/share?url=http://studio.example/regebu_app.htm&"+
                            "text=" + WWW.EscapeURL("コスプレ系脱出ゲーム「れげぶ！-結-」"));
	}
	
	public virtual void HOME(){
		 Application.OpenURL("http://studio.example/regebu_app.htm");
	}
	
}
