/*
 * One frame after a "tatiset_col" contact, plays BGM[0] on audioSource and BGM[2] on the object's
 * own audio component, turns off this capsule collider and idles MoveObj. It then moves
 * js.character to MovePoint facing 270 degrees of yaw, records that pose in js.posi and js.rota,
 * and sets gameflag[FlagInt].
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class HitAction_nurseopen : MonoBehaviour{
	
	public AudioClip[] BGM=new AudioClip[6];
	public AudioSource  audioSource;
	public GameObject MoveObj;
	public GameObject FalseObj;
	public Vector3 MovePoint=new Vector3(25f,0f,0f);
	public int FlagInt;
	
	public GameObject fadein;
	
	 public TweenAlpha ef2;
	 public GameObject aa;
	 public Game_item_miko js;
	 
	 public void  Start (){
		js = aa.GetComponent(typeof(Game_item_miko)) as  Game_item_miko; 
	}
	
	 
	public IEnumerator  OnTriggerStay ( Collider other  ){
		yield return null;
		if(other.gameObject.name == "tatiset_col") {
			
			BGMplay(0);
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			
			MoveObj.animation.CrossFade("chara_miko@idel",0.5f);
			audio.clip = BGM[2];
			audio.Play();
			
			js.character.transform.position = MovePoint;
			js.character.transform.localEulerAngles = new Vector3(js.character.transform.localEulerAngles.x, 270, js.character.transform.localEulerAngles.z);
			
			js.posi = MovePoint;
			js.rota = js.character.transform.localEulerAngles.y;
			
			js.gameflag[FlagInt]=true;
			
			
			// If flag 2 is already true, flag 37 is cleared and FalseObj is hidden; when FlagInt
			// is 2, this fires on the same contact.
			if(js.gameflag[2]==true) {
				
				js.gameflag[37]=false;
				FalseObj.SetActive(false);
			}
		}
	}
	
	
	
	public void BGMplay(int BGMno) {
		 audioSource.clip = BGM[BGMno];
		 audioSource.Play();
	}
	public void Main() {  }
	
}
