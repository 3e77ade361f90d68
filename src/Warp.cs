/*
 * Moves a character to the warp position when one of four named objects enters this trigger. The
 * object moved is the one assigned to that name, chara to chara3, not necessarily the collider
 * itself; any other name does nothing.
 */
using UnityEngine;


[System.Serializable]
public class Warp : MonoBehaviour 
{	
	public GameObject chara;
	public GameObject chara1;
	public GameObject chara2;
	public GameObject chara3;
	public Vector3 warp = new Vector3(0,0,0);	// ワープの行き先

	public virtual  void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "chara_miko"){
			chara.transform.position = warp;
		}
		if(other.gameObject.name == "chara_belbevik"){
			chara1.transform.position = warp;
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
