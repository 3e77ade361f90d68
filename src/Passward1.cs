/*
 * Checks a typed answer against a three-stage sequence of fixed strings, using the boolean array
 * gameflag on the Game_item_miko component fetched in Start as shared progress. PASS evaluates
 * only the latest unlocked stage. If flag 2 is set it checks stage three, otherwise flag 1 means
 * stage two, and with neither flag it checks stage one. A match sets the next flag, and a miss
 * plays clip 1. Either way the message frame is swapped, the input and its label are reset and the
 * board is hidden.
 */
using UnityEngine;

[System.Serializable] public class Passward1 : MonoBehaviour {


	/// <summary>
	/// Index 0 plays on a stage one or two success, 1 on any wrong answer and 2 on the final
	/// success; BGMplay fails for an index past the array length.
	/// </summary>
	public AudioClip[] BGM= new AudioClip[3];


	public AudioSource audioSource;


	public GameObject aa;


	public Game_item_miko js;


	public UILabel speaktext;


	public GameObject speak;


	public GameObject cicon;


	public GameObject flame01;


	public GameObject flame02;


	public GameObject shutter;


	public GameObject passbord01;


	public UIInput ward01;


	public string passward01;


	public UILabel passlabel01;




	public virtual void  Start (){

// js stays null until this runs, so PASS must not be invoked before Start.
js= aa.GetComponent(typeof ( Game_item_miko ) ) as Game_item_miko ;
	}


	public virtual void  PASS (){



// Higher flags are tested first, so once a stage is passed its earlier answer falls into the next
// branch and is rejected.
if (js.gameflag[2])
{
		passward01 = ward01.value;
		if (passward01 == "ロッカー")
		{
			print ("正解");
			js.gameflag[3] = true;
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);
			BGMplay(2);
			speaktext.text = "\n[FFFF00]　発注品３を確認しました\n　扉が解放されます…";
			// Starts a two-second slide of the shutter to a fixed world position; only this stage
			// moves an object.
			iTween.MoveTo(shutter, new Vector3(20.743f,3.076f,5.979f), 2f);
			ward01.value = string.Empty;
			passlabel01.text="タップして入力";
			passbord01.SetActive(false);
		}
		else
		{
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);
			BGMplay(1);
			speaktext.text =  "\n[FFFF00]　発注ミスです\n　再入力を正確にお願いします";
			ward01.value = string.Empty;
			passlabel01.text="タップして入力";
			passbord01.SetActive(false);
		}
}
	
//２
	else if(js.gameflag[1])
		{
		passward01 = ward01.value;
		if (passward01 == "テレビ")
		{
			print ("正解");
			js.gameflag[2] = true;
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);
			BGMplay(0);
			speaktext.text = "\n[FFFF00]　発注品２を確認しました\n　引き続き次の発注をお願いします";
			ward01.value = string.Empty;
			passlabel01.text="タップして入力";
			passbord01.SetActive(false);
		}
		else
		{
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);
			BGMplay(1);
			speaktext.text =  "\n[FFFF00]　発注ミスです\n　再入力を正確にお願いします";
			ward01.value = string.Empty;
			passlabel01.text="タップして入力";
			passbord01.SetActive(false);
		}
	}
//１
else
{
		passward01 = ward01.value;
		if (passward01 == "ミニソファ")
		{
			print ("正解");
			js.gameflag[1] = true;
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);
			BGMplay(0);
			speaktext.text = "\n[FFFF00]　発注品１を確認しました\n　引き続き次の発注をお願いします";
			ward01.value = string.Empty;
			passlabel01.text="タップして入力";
			passbord01.SetActive(false);
		}
		else
		{
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);
			BGMplay(1);
			speaktext.text =  "\n[FFFF00]　発注ミスです\n　再入力を正確にお願いします";
			ward01.value = string.Empty;
			passlabel01.text="タップして入力";
			passbord01.SetActive(false);
		}
	
	}
	}


	public virtual void  BGMplay ( int BGMno  ){
	audioSource.clip = BGM[BGMno];
	audioSource.Play();
	}


	public virtual void  Main (){

	}


}
