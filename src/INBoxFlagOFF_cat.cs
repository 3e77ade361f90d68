/*
 * When the object named Chara enters the trigger, this script plays the first clip, activates
 * oncol and deactivates offobj and offcol. Nothing here undoes this on exit.
 */
using UnityEngine;

[System.Serializable]
public class INBoxFlagOFF_cat : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject oncol;
	public GameObject offobj;
	public GameObject offcol;
	public string Chara;
	
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == Chara) {
			BGMplay(0);
			oncol.SetActive(true);
			offobj.SetActive(false);
			offcol.SetActive(false);
		}
	}
	
	public virtual void BGMplay ( int BGMno  ){
		
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main (){
	}
}
