/*
 * Drives a seven-slot weather code panel that reports progress to the Game_item_twin component
 * fetched in Start. Every TENKI method cycles one slot value 0, 1, 2, 0, shows the matching sprite
 * and plays clip 0. PASS tests the seven values against a fixed combination. On success it plays
 * clip 1, moves obj to a fixed point over three seconds and sets gameflag 11; on failure it plays
 * clip 2. Both outcomes switch to the alternate frame, show a message and hide the board.
 */
using UnityEngine;

[System.Serializable] public class Passward_tenki02 : MonoBehaviour {


	/// <summary>
	/// Index 0 is the slot-change sound, 1 the success sound and 2 the error sound.
	/// </summary>
	public AudioClip[] BGM= new AudioClip[3];


	public AudioSource audioSource;


	public GameObject aa;


	public Game_item_twin js;


	public UILabel speaktext;


	public GameObject speak;


	public GameObject cicon;


	public GameObject flame01;


	public GameObject flame02;


	public GameObject passbord;


	public GameObject obj;


	public UISprite  picturesprite_tenki01; 
public UISprite  picturesprite_tenki02; 
public UISprite  picturesprite_tenki03; 
public UISprite  picturesprite_tenki04; 
public UISprite  picturesprite_tenki05; 
public UISprite  picturesprite_tenki06; 
public UISprite  picturesprite_tenki07; 
/// <summary>
/// Slot state, where 0 corresponds to the sun sprite, 1 cloud and 2 rain; PASS checks these numbers
/// and ignores the sprites.
/// </summary>
public int tenki_val01; 
public int tenki_val02; 
public int tenki_val03; 
public int tenki_val04; 
public int tenki_val05; 
public int tenki_val06; 
public int tenki_val07; 


	public virtual void  Start (){

js= aa.GetComponent(typeof ( Game_item_twin ) ) as Game_item_twin ;
	}


	public virtual void  TENKI01 (){



	// Values step 0 to 1 to 2 and back to 0; anything outside 0 to 2 hits no branch, leaving
	// sprite and value unchanged with no sound.
	if (tenki_val01 == 0){
	BGMplay(0);
picturesprite_tenki01.spriteName = "tenki_cloud";
tenki_val01 = 1;

} 
else if (tenki_val01 == 1)
{
	BGMplay(0);
picturesprite_tenki01.spriteName = "tenki_rain";  
tenki_val01 = 2;
}

else if (tenki_val01 == 2)             
{
	BGMplay(0);
picturesprite_tenki01.spriteName = "tenki_sun";
tenki_val01 = 0;
}


	}


	public virtual void  TENKI02 (){



	if (tenki_val02 == 0)
	{
		BGMplay(0);
picturesprite_tenki02.spriteName = "tenki_cloud";
tenki_val02 = 1;

} 
else if (tenki_val02 == 1)
{
	BGMplay(0);
picturesprite_tenki02.spriteName = "tenki_rain";  
tenki_val02 = 2;
}

else if (tenki_val02 == 2)             
{
	BGMplay(0);
picturesprite_tenki02.spriteName = "tenki_sun";
tenki_val02 = 0;
}


	}


	public virtual void  TENKI03 (){



	if (tenki_val03 == 0)
	{
		BGMplay(0);
picturesprite_tenki03.spriteName = "tenki_cloud";
tenki_val03 = 1;
} 
else if (tenki_val03 == 1)
{
	BGMplay(0);
picturesprite_tenki03.spriteName = "tenki_rain";  
tenki_val03 = 2;
}

else if (tenki_val03 == 2)             
{
	BGMplay(0);
picturesprite_tenki03.spriteName = "tenki_sun";
tenki_val03 = 0;
}


	}


	public virtual void  TENKI04 (){



	if (tenki_val04 == 0)
	{
		BGMplay(0);
picturesprite_tenki04.spriteName = "tenki_cloud";
tenki_val04 = 1;

} 
else if (tenki_val04 == 1)
{
	BGMplay(0);
picturesprite_tenki04.spriteName = "tenki_rain";  
tenki_val04 = 2;
}

else if (tenki_val04 == 2)             
{
	BGMplay(0);
picturesprite_tenki04.spriteName = "tenki_sun";
tenki_val04 = 0;
}


	}


	public virtual void  TENKI05 (){



	if (tenki_val05 == 0)
	{
		BGMplay(0);
picturesprite_tenki05.spriteName = "tenki_cloud";
tenki_val05 = 1;

} 
else if (tenki_val05 == 1)
{
	BGMplay(0);
picturesprite_tenki05.spriteName = "tenki_rain";  
tenki_val05 = 2;
}

else if (tenki_val05 == 2)             
{
	BGMplay(0);
picturesprite_tenki05.spriteName = "tenki_sun";
tenki_val05 = 0;
}


	}


	public virtual void  TENKI06 (){



	if (tenki_val06 == 0)
	{
		BGMplay(0);
picturesprite_tenki06.spriteName = "tenki_cloud";
tenki_val06 = 1;

} 
else if (tenki_val06 == 1)
{
	BGMplay(0);
picturesprite_tenki06.spriteName = "tenki_rain";  
tenki_val06 = 2;
}

else if (tenki_val06 == 2)             
{
	BGMplay(0);
picturesprite_tenki06.spriteName = "tenki_sun";
tenki_val06 = 0;
}


	}


	public virtual void  TENKI07 (){



	if (tenki_val07 == 0)
	{
		BGMplay(0);
picturesprite_tenki07.spriteName = "tenki_cloud";
tenki_val07 = 1;

} 
else if (tenki_val07 == 1)
{
	BGMplay(0);
picturesprite_tenki07.spriteName = "tenki_rain";  
tenki_val07 = 2;
}

else if (tenki_val07 == 2)             
{
	BGMplay(0);
picturesprite_tenki07.spriteName = "tenki_sun";
tenki_val07 = 0;
}


	}


	public virtual void  PASS (){





	// The required values in slot order are 0,0,2,2,1,1,2, that is sun, sun, rain, rain, cloud,
	// cloud, rain; any single mismatch, such as slot five at 0, sends control to the error branch.
	if(tenki_val01 == 0 && tenki_val02 == 0 && tenki_val03 == 2 && tenki_val04 == 2 && tenki_val05 == 1 && tenki_val06 == 1 && tenki_val07 == 2 )
		{
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);

			print ("正解");
			BGMplay(1);
			speaktext.text = "\n[FFFF00]　　 　パスコード入力完了\n 　　ロックドアをオープンします";
			// Starts a three-second move of obj; the flag below is set immediately rather than
			// when it arrives.
			iTween.MoveTo(obj, new Vector3(43.473f,1.997f,4.174f), 3f);
			js.gameflag[11] = true;
			passbord.SetActive(false);
		}
		else
		{
			BGMplay(2);
			cicon.SetActive(true);
			flame01.SetActive(false);
			flame02.SetActive(true);
			speaktext.text =  "\n[FFFF00]\u3000 \u3000\u3000パスコードエラー\n　　再入力を正確にお願いします";
			// Slot values survive a failed attempt, so reopening the board keeps the previous
			// settings.
			passbord.SetActive(false);
			print ("失敗");
		}

	
}


	public virtual void  BGMplay ( int BGMno  ){
	audioSource.clip = BGM[BGMno];
	audioSource.Play();
	}


	public virtual void  Main (){

	}


}
