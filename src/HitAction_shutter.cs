/*
 * Whenever an object named fighter_col stays in the trigger, this script plays the first clip,
 * moves MoveObj to the world position MovePoint and sets gameflag[FlagInt] on the Game_item_miko
 * from aa.
 */
using UnityEngine;

[System.Serializable]
public class HitAction_shutter : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject MoveObj;
	public Vector3 MovePoint = new Vector3(25,0,0);
	public int FlagInt = 0;
	public GameObject aa;
	public Game_item_miko js;
	
	public virtual void Start () {
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	/// <summary>
	/// Nothing turns the collider off here, so every physics step of the overlap repeats this and
	/// restarts the clip.
	/// </summary>
	public virtual void OnTriggerStay ( Collider other  ){
		if (other.gameObject.name == "fighter_col") {
			BGMplay(0);
			MoveObj.transform.position = MovePoint;
			js.gameflag[FlagInt] = true;
		}
	}
	
	public virtual void BGMplay ( int BGMno  ){	
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main (){
	}
}
