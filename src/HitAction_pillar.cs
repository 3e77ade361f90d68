/*
 * Spins this transform about its local up axis while "magic_col" stays in the trigger.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class HitAction_pillar : MonoBehaviour{
	
	
	public AudioClip[] BGM=new AudioClip[6];public AudioSource  audioSource;
	public float zzz;
	
	
	 
	public IEnumerator  OnTriggerStay ( Collider other  ){
		
		if(other.gameObject.name == "magic_col") {
			
			float progress = 0.02f;
			Vector3 rotation = zzz*Vector3.up;
			
			// About 28 steps of zzz degrees (0.02 to 0.3 by 0.01); each stay event starts another
			// spin.
			while(progress < 0.3f) {
				progress+=0.01f;
				transform.Rotate(rotation);
				yield return new WaitForSeconds(0.01f);
			}
			
		}
	}




	public void BGMplay(int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public void Main() { }
}
