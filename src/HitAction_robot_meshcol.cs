/*
 * Reacts to a robot_col trigger stay by playing BGM slot 0, switching this object's texture and
 * setting one flag in the Game_item_miko that Start fetches from aa.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_robot_meshcol : MonoBehaviour
{
	public Texture playerTexture1;
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public int FlagInt ;
	public int tex_val;
	public GameObject aa;
	public Game_item_miko js;
	
	public virtual void Start (){
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	/// <summary>
	/// The robot's charge, as HitAction_robot: its sound, the screen's texture and the flag.
	/// </summary>
	public virtual IEnumerator OnTriggerStay (Collider other)
	{
		if (other.gameObject.name == "robot_col") {
			BGMplay(0);
			this.renderer.material.mainTexture = playerTexture1;
			tex_val = 0;
			// FlagInt must be a valid index into gameflag; the same flag is set again on every
			// stay call.
			js.gameflag[FlagInt] = true;
		}
		yield break;
	}
	public virtual void  BGMplay (int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void  Main (){
		
	}
	
}
