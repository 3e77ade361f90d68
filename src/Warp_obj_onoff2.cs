/*
 * Warps each listed character to the same point, and for chara_belbevik also swaps music through
 * BGMplay. With equipitem slot 11 set, it plays clip 0, shows maru, the on object and both on
 * colliders, and hides both off colliders. Otherwise it plays clip 1 and hides offobj and offcol.
 */
using UnityEngine;

/// <summary>
/// トリガーにキャラがあたったらアクテブ化を切り替える
/// </summary>
public class Warp_obj_onoff2 : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject maru;
	public GameObject chara;
	public GameObject chara1;
	public GameObject chara2;
	public GameObject chara3;
	public GameObject onobj;
	public GameObject oncol;
	public GameObject oncol2;
	public GameObject offobj;
	public GameObject offcol;
	public GameObject offcol2;
	public Vector3 warp = new Vector3(0, 0, 0);
	public GameObject aa;
	public Game_item_twin js;
	
	public void Start()
	{
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}
	
	/// <summary>
	/// Belbevik's branch picks music and scenery by equipitem slot 11, while the other characters only
	/// warp to the same spot.
	/// </summary>
	public void OnTriggerEnter(  Collider other )
	{
		if (other.gameObject.name == "chara_miko")
		{
			chara.transform.position = warp;
		}
		
		if (other.gameObject.name == "chara_belbevik")
			if (js.equipitem[11] == true)
			{
				BGMplay(0);
				maru.SetActive(true);
				onobj.SetActive(true);
				oncol.SetActive(true);
				oncol2.SetActive(true);
				offcol.SetActive(false);
				offcol2.SetActive(false);
				chara1.transform.position = warp;
			}
			else
			{
				// In this branch offcol2, maru and the on objects keep whatever state they already
				// had.
				BGMplay(1);
				offobj.SetActive(false);
				offcol.SetActive(false);
				chara1.transform.position = warp;
			}
		
		if (other.gameObject.name == "chara_dornemex")
		{
			chara2.transform.position = warp;
		}
		
		if (other.gameObject.name == "chara_minami")
		{
			chara3.transform.position = warp;
		}
	}
	
	public void BGMplay( int BGMno )
	{
		// BGMno indexes the inspector array, and only 0 and 1 are passed here; the clip is
		// replaced and playback restarts even if it was already playing.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
}
