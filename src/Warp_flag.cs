/*
 * Moves a named character to the warp position on entering this trigger, and for two of the names
 * also updates two progress flags in a Game_item_twin component found in Start.
 */
using UnityEngine;


[System.Serializable]
public class Warp_flag : MonoBehaviour 
{
		public GameObject aa;
	public Game_item_twin js;
	
	public int flag_on;
	public int flag_off;
	
	public GameObject chara;
	public GameObject chara1;
	public GameObject chara2;
	public GameObject chara3;
	public Vector3 warp = new Vector3(0,0,0);	// ワープの行き先

	
	 public virtual void Start() 
	{
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin));
	}
	/// <summary>
	/// Only miko and belbevik set flag_on and clear flag_off; dornemex and minami are moved without changing
	/// flags.
	/// </summary>
	public virtual  void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "chara_miko"){
			chara.transform.position = warp;
			js.gameflag[flag_on] = true;
			// flag_off is written after flag_on, so if both fields hold the same index, say 3,
			// gameflag[3] ends false.
			js.gameflag[flag_off] = false;
		}
		if(other.gameObject.name == "chara_belbevik"){
			chara1.transform.position = warp;
			js.gameflag[flag_on] = true;
			js.gameflag[flag_off] = false;
		}
		if(other.gameObject.name == "chara_dornemex"){
			chara2.transform.position = warp;
		}
		if(other.gameObject.name == "chara_minami"){
			chara3.transform.position = warp;
		}
		
	}
	public virtual void Main()
	{
	}
}
