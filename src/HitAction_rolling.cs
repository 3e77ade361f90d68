/*
 * Turns rollobj one step each time an object named marching_col stays in the trigger, cycling
 * roll_val through 0, 1, 2, 3 and back to 0. Every frame, Update copies whether roll_val equals
 * rollInt into gameflag[FlagInt] on the Game_item_miko taken from aa in Start. Each step is three
 * 30-degree turns about the local z axis, so one step is 90 degrees and four steps make a full
 * turn.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_rolling : MonoBehaviour {
	public GameObject rollobj;
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public int FlagInt = 0;
	public int roll_val = 0;
	public int rollInt = 0;
	public GameObject aa;
	public Game_item_miko js;
	
	public virtual void Start () {
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	/// <summary>
	/// This runs every frame, so the flag is true only while the dial sits at rollInt, and turning
	/// past it clears the flag again. A rollInt outside 0 to 3 keeps the flag false.
	/// </summary>
	public virtual void Update (){
		if(roll_val == rollInt){
			js.gameflag[FlagInt] = true;
		}else{
			js.gameflag[FlagInt] = false;
		}
	}
	
	public virtual IEnumerator OnTriggerStay(Collider other) {
		if (other.gameObject.name == "marching_col") {
			if(roll_val == 0){
				// The capsule stays off for the whole step, which is 0.4 seconds of waits, so
				// staying in the trigger cannot start another step before roll_val has moved on.
				this.GetComponent< CapsuleCollider >().enabled = false;
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.3f);
				this.GetComponent< CapsuleCollider >().enabled = true;
				roll_val = 1;
			}else if(roll_val == 1){
				this.GetComponent< CapsuleCollider >().enabled = false;
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.3f);
				this.GetComponent< CapsuleCollider >().enabled = true;
				roll_val = 2;
			}else if(roll_val == 2){
				this.GetComponent< CapsuleCollider >().enabled = false;
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.3f);
				this.GetComponent< CapsuleCollider >().enabled = true;
				roll_val = 3;
			}else if(roll_val == 3){
				this.GetComponent< CapsuleCollider >().enabled = false;
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,0,30);
				yield return new WaitForSeconds(0.3f);
				this.GetComponent< CapsuleCollider >().enabled = true;
				roll_val = 0;
			}
		}
	}
	
	public virtual void BGMplay ( int BGMno  ){
		
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main (){
	}
}
