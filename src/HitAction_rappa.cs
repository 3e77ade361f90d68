/*
 * One frame after a "tatiset_col" contact, turns off this capsule collider, plays BGM[0] and shows
 * obj; 0.5 s later it sets gameflag[50] and gameflag[FlagInt] on the Game_item_miko from aa.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class HitAction_rappa : MonoBehaviour {
	
	public GameObject obj;
	public AudioClip[] BGM=new AudioClip[6];public AudioSource  audioSource;
	public int FlagInt;
	



	 public GameObject aa;
	 public Game_item_miko js;
	 
	 public void  Start (){
		
		js = aa.GetComponent(typeof(Game_item_miko)) as  Game_item_miko; 
	}
	 
	public IEnumerator  OnTriggerStay ( Collider other  ){
		yield return null;
		if(other.gameObject.name == "tatiset_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			
			BGMplay(0);
			
			obj.SetActive(true);
			
			// The flags are set only after this delay, so code reading gameflag sees them half a
			// second after obj appears.
			yield return new WaitForSeconds(0.5f);
			js.gameflag[50] = true;
			js.gameflag[FlagInt] = true;
			
			yield return new WaitForSeconds(0.5f);
			
			
		}
	}




	public void BGMplay(int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public void Main() { }
}
