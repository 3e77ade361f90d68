/*
 * Checks one typed password against a single fixed string. On a match it plays clip 0, shows the
 * completion text, starts moving EV toward a fixed position, sets gameflag 7 on the Game_item_miko
 * fetched in Start, and clears and hides the board. A miss plays clip 1 and shows the retry
 * message in the alternate frame.
 */
using UnityEngine;

[System.Serializable] public class Passward_EV02 : MonoBehaviour {


	public AudioClip[] BGM= new AudioClip[2];


	public AudioSource audioSource;


	public GameObject aa;


	public Game_item_miko js;


	public UILabel speaktext;


	public GameObject speak;


	public GameObject cicon;


	public GameObject flame01;


	public GameObject flame02;


	public GameObject EV;


	public GameObject passbord01;


	public UIInput ward01;


	public string passward01;


	public UILabel passlabel01;




	public virtual void  Start (){

js= aa.GetComponent(typeof ( Game_item_miko ) ) as Game_item_miko ;
	}


	public virtual void  PASS (){





		passward01 = ward01.value;
		if (passward01 == "むいしき")
		{
			print ("正解");
			BGMplay(0);
			speaktext.text = "[FFFF00]\u3000 \u3000\u3000\u3000\u3000パスワード入力完了\n\u3000\u3000\u3000\u3000\u3000\u3000\u3000「無意識」\n-意識が無く自分の行為に自覚がないこと-\n \u3000\u3000次のエリアへの移動を開始します";
			// The tween runs independently over 20 seconds; gameflag 7 is set immediately, not on
			// arrival.
			iTween.MoveTo(EV, new Vector3(-0.85f,2.81f,1.65f), 20f);
			ward01.value = string.Empty;
			passlabel01.text="タップして入力";
			js.gameflag[7] = true;
			passbord01.SetActive(false);
		}
		else
		{
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);
			BGMplay(1);
			speaktext.text =  "\n[FFFF00]　パスワードが違います\n　条件通りに再入力をお願いします";
			ward01.value = string.Empty;
			passlabel01.text="タップして入力";
			passbord01.SetActive(false);
		}

	
}


	public virtual void  BGMplay ( int BGMno  ){
	audioSource.clip = BGM[BGMno];
	audioSource.Play();
	}


	public virtual void  Main (){

	}


}
