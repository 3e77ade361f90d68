/*
 * When a collider named "nurse_col" stays in the trigger, turns off this capsule collider, plays
 * BGM[0], blends MoveObj to idle and shows trueObj; 1.5 s later it turns the collider back on and
 * sets gameflag[FlagInt] on the Game_item_twin from aa.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class HitAction_nurseheal : MonoBehaviour{
	
	public AudioClip[] BGM=new AudioClip[6];public AudioSource  audioSource;
	public GameObject MoveObj;
	public GameObject trueObj;
	public int FlagInt;
	
	 public GameObject aa;
	 public Game_item_twin js;
	 
	 public void  Start (){
		// js is set only here, so aa needs a Game_item_twin before any contact arrives.
		js = aa.GetComponent(typeof(Game_item_twin)) as  Game_item_twin; 
	}
	 
	public IEnumerator  OnTriggerStay ( Collider other  ){
		if(other.gameObject.name == "nurse_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			
			BGMplay(0);
			MoveObj.animation.CrossFade("chara_cat@idel",0.5f);
			trueObj.SetActive(true);
			
			
			yield return new WaitForSeconds(1.5f);
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
			js.gameflag[FlagInt] = true;
			
			
		}
	}




	public void BGMplay(int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public void Main() { }
}
