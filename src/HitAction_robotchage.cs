/*
 * When an object named robot_col stays in the trigger, this script plays the first clip,
 * cross-fades MoveObj to the chara_bucyo@idel animation and shows trueObj. After 1.5 seconds it
 * re-enables the capsule with a new center and sets gameflag[FlagInt] on the Game_item_twin taken
 * from aa in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_robotchage : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject MoveObj;
	public GameObject trueObj;
	public int FlagInt = 0;
	public GameObject aa;
	public Game_item_twin js;
	
	public virtual void Start () {
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}
	
	public virtual IEnumerator OnTriggerStay(Collider other) {
		if (other.gameObject.name == "robot_col"){
			// Turning the capsule off stops further stay calls from starting overlapping
			// coroutines during the wait.
			this.GetComponent< CapsuleCollider >().enabled = false;
			BGMplay(0);
			MoveObj.animation.CrossFade("chara_bucyo@idel",0.7f);
			trueObj.SetActive(true);
			yield return new WaitForSeconds(1.5f);
			this.GetComponent< CapsuleCollider >().center = new Vector3(0,0.5f,-0.05f);
			this.GetComponent< CapsuleCollider >().enabled = true;
			js.gameflag[FlagInt] = true;
		}
	}
	
	public virtual void BGMplay ( int BGMno  ){
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main (){
	}
}
