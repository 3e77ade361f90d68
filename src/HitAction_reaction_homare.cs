/*
 * Plays a short reaction on this object's Animation when one of eleven named colliders stays in
 * the trigger: it turns the collider off, blends a clip in, waits 0.8 s, blends chara_homare@idel
 * back over 0.3 s and turns the collider on. Fighter, robot and magic use the taromaru action
 * clip; marching, witch, JK and onmyou use homare's own action clip; nurse and swim use miko tere;
 * kita and angel use miko yareyare. Unmatched names do nothing.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class HitAction_reaction_homare : MonoBehaviour{
	
	public AudioClip[] BGM=new AudioClip[6];
	public AudioSource  audioSource;
	
	
	 
	/// <summary>
	/// Started as a coroutine on each stay event; one collider has one name, so at most one branch
	/// runs, and this collider stays off for the whole wait.
	/// </summary>
	public IEnumerator  OnTriggerStay ( Collider other  ){
		
		if(other.gameObject.name == "fighter_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			// Clips are looked up by name in this object's Animation, so the taromaru and miko
			// clips must be present there beside homare's own.
			animation.CrossFade("chara_taromaru@action01",0.3f);
			// The wait is a fixed 0.8 s whatever the clip length, so the idle blend may start
			// before or after the reaction finishes.
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "marching_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_homare@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "nurse_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_miko@tere",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "swim_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_miko@tere",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "witch_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			// Witch and onmyou blend their action clip in over 0.2 s instead of 0.3 s; the wait
			// and the blend back match the other branches.
			animation.CrossFade("chara_homare@action01",0.2f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "robot_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "kita_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_miko@yareyare",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "magic_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "JK_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_homare@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "onmyou_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			// Same 0.2 s blend-in as the witch branch.
			animation.CrossFade("chara_homare@action01",0.2f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "angel_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_miko@yareyare",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_homare@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
	}




	/// <summary>
	/// Swaps the clip on audioSource and restarts it; BGMno must be a valid index into BGM, which
	/// starts with six slots.
	/// </summary>
	public void BGMplay(int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public void Main() { }

	
	
	}
