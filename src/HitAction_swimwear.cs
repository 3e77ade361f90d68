/*
 * Puts playerTexture1 on this object's material at Start. The trigger handler only waits 0.1
 * seconds, and Main resets val to 0; BGMplay plays clip BGMno on audioSource.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_swimwear : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject Door;
	public int val = 0;
	public Texture playerTexture1;

	public virtual void Start () {
		this.renderer.material.mainTexture = playerTexture1;
	}

	public virtual IEnumerator OnTriggerStay(Collider other) {
		yield return new WaitForSeconds(0.1f);
	}
	
	public virtual void BGMplay ( int BGMno  ){	
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main (){
		val = 0;
	}
}
