/*
 * Works like the z-axis roller, but turns rollobj about its local y axis and reports to a
 * Game_item_twin taken from aa. Each stay by marching_col adds three 30-degree turns, which is 90
 * degrees, and moves roll_val from 0 to 1 to 2 to 3 and back to 0. Update then sets
 * gameflag[FlagInt] to whether roll_val equals rollInt.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_rolling2 : MonoBehaviour {
	public GameObject rollobj;
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public int FlagInt = 0;
	public int roll_val = 0;
	public int rollInt = 0;
	public GameObject aa;
	public Game_item_twin js;
	
	public virtual void Start () {
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}
	
	/// <summary>
	/// The flag is rewritten every frame from the current position. For example, with rollInt 2, it
	/// is true only after two steps (180 degrees) and false again after the third.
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
				// The collider is off while the three turns and waits run, so one overlap gives
				// one step. roll_val changes only at the end of the 0.4 seconds of waits.
				this.GetComponent< CapsuleCollider >().enabled = false;
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.3f);
				this.GetComponent< CapsuleCollider >().enabled = true;
				roll_val = 1;
			}else if(roll_val == 1){
				this.GetComponent< CapsuleCollider >().enabled = false;
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.3f);
				this.GetComponent< CapsuleCollider >().enabled = true;
				roll_val = 2;
			}else if(roll_val == 2){
				this.GetComponent< CapsuleCollider >().enabled = false;
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.3f);
				this.GetComponent< CapsuleCollider >().enabled = true;
				roll_val = 3;
			}else if(roll_val == 3){
				this.GetComponent< CapsuleCollider >().enabled = false;
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,30,0);
				yield return new WaitForSeconds(0.05f);
				rollobj.transform.Rotate(0,30,0);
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
