/*
 * Plays a short reaction on this object's Animation when one of eleven named colliders stays in
 * the trigger: the collider is turned off, a reaction clip blends in over 0.3 s, and after 0.8 s
 * chara_bucyo@idel blends back and the collider is turned on again. Fighter, robot and magic
 * contacts use the taromaru action clip; marching, nurse, witch and onmyou use the bucyo think
 * clip; swim, kita, JK and angel use the neo smile clip. Any other name ends the coroutine at
 * once.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable] 
public class HitAction_reaction_bucyo : MonoBehaviour{
	
	public AudioClip[] BGM=new AudioClip[6];
	public AudioSource  audioSource;
	
	
	 


	
	/// <summary>
	/// Unity starts this as a coroutine on each stay event; every check is a separate if, but a
	/// collider has one name, so at most one branch runs per call.
	/// </summary>
	public IEnumerator  OnTriggerStay ( Collider other  ){
		
		// While this collider is off it raises no new stay events, so reactions cannot pile up
		// during the 0.8 s wait; every branch below repeats the same off, wait, idle, on order.
		if(other.gameObject.name == "fighter_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			// CrossFade finds clips by name in this object's Animation, so clips named for other
			// characters must be added to it too.
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			// Every branch returns to this same idle clip, whatever reaction played.
			animation.CrossFade("chara_bucyo@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "marching_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_bucyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_bucyo@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "nurse_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_bucyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_bucyo@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "swim_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_neo@smile",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_bucyo@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "witch_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_bucyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_bucyo@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "robot_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_bucyo@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "kita_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_neo@smile",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_bucyo@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "magic_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_bucyo@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "JK_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_neo@smile",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_bucyo@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "onmyou_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_bucyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_bucyo@idel",0.3f);
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = true;
			
		}
		if(other.gameObject.name == "angel_col") {
			
			(GetComponent(typeof(CapsuleCollider)) as  CapsuleCollider).enabled = false;
			animation.CrossFade("chara_neo@smile",0.3f);
			yield return new WaitForSeconds(0.8f);
			
			animation.CrossFade("chara_bucyo@idel",0.3f);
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
