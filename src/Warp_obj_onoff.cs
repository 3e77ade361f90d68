/*
 * Moves whichever listed character enters the trigger to the warp point. For chara_belbevik it
 * also reads equipitem slot 11 of the Game_item_twin on aa: true shows the on objects, false hides
 * the off objects.
 */
using UnityEngine;

/// <summary>
/// トリガーにキャラがあたったらアクテブ化を切り替える
/// </summary>
public class Warp_obj_onoff : MonoBehaviour
{
	public GameObject chara;
	public GameObject chara1;
	public GameObject chara2;
	public GameObject chara3;
	public GameObject onobj;
	public GameObject oncol;
	public GameObject offobj;
	public GameObject offcol;
	public Vector3 warp = new Vector3(0, 0, 0);
	public GameObject aa;
	public Game_item_twin js;
	
	public void Start()
	{
		// Fetched once here, and OnTriggerEnter reads js only for chara_belbevik, so aa must carry
		// Game_item_twin before that character arrives.
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}
	
	public void OnTriggerEnter(  Collider other )
	{
		if (other.gameObject.name == "chara_miko")
		{
			chara.transform.position = warp;
		}
		
		if (other.gameObject.name == "chara_belbevik")
			if (js.equipitem[11] == true)
			{
				onobj.SetActive(true);
				oncol.SetActive(true);
				chara1.transform.position = warp;
			}
			else
			{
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
}
