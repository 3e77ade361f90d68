/*
 * While "onmyou_col" stays in the trigger, plays BGM[0], enables the capsule collider on kasumi so
 * that object starts taking part in physics, and hides Obj_off.
 */
using UnityEngine;
 
[System.Serializable]
public class HitAction_ofuda_kasumi : MonoBehaviour{
	
	
	public AudioClip[] BGM=new AudioClip[6];
	public AudioSource  audioSource;
	public	GameObject	kasumi;
	public	GameObject	Obj_off;
	
	
	
	


	 
	public void  OnTriggerStay ( Collider other  ){
		
		if(other.gameObject.name == "onmyou_col") {
			
			BGMplay(0);
			
			(kasumi.GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			Obj_off.SetActive(false);
		}
	}




	public void BGMplay(int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public void Main() { }
}
