/*
 * While an object named player_col stays in the trigger, this script plays the first clip and
 * keeps the capsule off for 10 seconds. It then re-enables the capsule, sets the material texture
 * to playerTexture1, zeroes tex_val and sets gameflag[FlagInt] on the Game_item_miko from aa.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_texchange_once : MonoBehaviour {
	public Texture playerTexture1;
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public int FlagInt = 0;
	public int tex_val = 0;
	public GameObject aa;
	public Game_item_miko js;
	
	public virtual void Start () {
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	public virtual IEnumerator OnTriggerStay(Collider other) {
		if (other.gameObject.name == "player_col") {
			this.GetComponent< CapsuleCollider >().enabled = false;
			BGMplay(0);
			yield return new WaitForSeconds(10f);
			this.GetComponent< CapsuleCollider >().enabled = true;
			this.renderer.material.mainTexture = playerTexture1;
			tex_val = 0;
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
