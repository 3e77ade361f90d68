/*
 * Works like a flag-setting warp trigger against a Game_item_miko component, except that for
 * minami the result depends on gameflag[flag_if]. minami is moved either way. With the flag set,
 * the flags advance and obj1 appears; otherwise flags 1 to 4 are cleared, flag 0 is set and obj1
 * to obj4 are hidden.
 */
using UnityEngine;


[System.Serializable]
public class Warp_if_flag : MonoBehaviour 
{
	public GameObject aa;
	public Game_item_miko js;

	public int flag_if;
	public int flag_on;
	public int flag_off;
	
	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;
	
	public GameObject chara;
	public GameObject chara1;
	public GameObject chara2;
	public GameObject chara3;
	public Vector3 warp = new Vector3(0,0,0);	// ワープの行き先

	
		 public virtual  void Start() 
	{
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
	}
	public virtual  void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "chara_miko"){
			chara.transform.position = warp;
			js.gameflag[flag_on] = true;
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
			if(js.gameflag[flag_if]==true)
			{
					chara3.transform.position = warp;
					
					js.gameflag[flag_on] = true;
					js.gameflag[flag_off] = false;
					obj1.SetActive(true);
			}
			else
			{
					chara3.transform.position = warp;
					
					js.gameflag[1] = false;
					js.gameflag[2] = false;
					js.gameflag[3] = false;
					js.gameflag[4] = false;
				
					// This returns the shared flags to their first state, so each later pass with
					// gameflag[flag_if] still false resets them again.
					js.gameflag[0] = true;
					obj1.SetActive(false);
					obj2.SetActive(false);
					obj3.SetActive(false);
					obj4.SetActive(false);
			}
		}
		
	}
	public virtual void Main()
	{
	}
}
