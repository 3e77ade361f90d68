/*
 * Acts as a hold-down button. When the object named chara enters, the script plays the first clip,
 * runs button@push on buttun01 and sets gameflag[num] on the Game_item_twin from aa. When it
 * leaves, the script plays the clip again, runs button@repush and clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class InBoxFlagONOFF_buttun : MonoBehaviour {
	public GameObject aa;
	public Game_item_twin js;
	public int num = 0;
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject buttun01;
	public string chara;
	
	public virtual void Start () {
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == chara) {
			BGMplay(0);
			buttun01.animation.CrossFade("button@push",0.3f);
			js.gameflag[num] = true;
		}
	}

	public virtual void OnTriggerExit(Collider other) {
		if (other.gameObject.name == chara) {
			BGMplay(0);
			buttun01.animation.CrossFade("button@repush",0.3f);
			js.gameflag[num] = false;
		}
	}
	
	public virtual void BGMplay ( int BGMno  ){	
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main (){
	}
}
