/*
 * On each physics step that "onmyou_col" stays in the trigger, shows Obj_on, plays BGM[0], sets
 * gameflag[FlagInt] on the Game_item_twin from aa and hides Obj_off; nothing here turns the
 * trigger off, so it repeats while contact lasts.
 */
using UnityEngine;
 
[System.Serializable]
public class HitAction_ofuda : MonoBehaviour{
	
	
	public AudioClip[] BGM=new AudioClip[6];public AudioSource  audioSource;
	public GameObject Obj_off;
	public GameObject Obj_on;
	public int FlagInt;
	
	 public GameObject aa;
	 public Game_item_twin js;
	 
	 public void  Start (){
		js = aa.GetComponent(typeof(Game_item_twin)) as  Game_item_twin; 
	}
	
	 
	public void  OnTriggerStay ( Collider other  ){
		
		if(other.gameObject.name == "onmyou_col") {
			
			Obj_on.SetActive(true);
			BGMplay(0);
			js.gameflag[FlagInt]=true;
			Obj_off.SetActive(false);
			
		}
	}




	public void BGMplay(int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public void Main() { }
}
