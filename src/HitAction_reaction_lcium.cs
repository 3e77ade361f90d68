/*
 * Switches this character to one of three reaction clips while a collider with one of eleven
 * listed GameObject names stays in its trigger, waits 0.8 s, then fades back to its idle clip. The
 * coroutine Unity starts from OnTriggerStay disables this object's CapsuleCollider for that span.
 * BGMplay swaps and starts a background track on the assigned AudioSource.
 */
using UnityEngine;
using System.Collections;

public class HitAction_reaction_lcium : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// The checks run as separate if statements against exact names; since no name repeats, only
	/// one block can match. Three names map to the taromaru action clip, three to the yareyare clip
	/// and five to the miko action clip.
	/// </summary>
	public IEnumerator OnTriggerStay(Collider other) {
		// Requires a CapsuleCollider on this GameObject; without one, GetComponent returns null
		// and setting enabled throws. Turning it off before the wait halts OnTriggerStay calls, so
		// one contact gives one 0.8 s reaction.
		if(other.gameObject.name == "fighter_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			// Every block waits this same 0.8 s, so a reaction clip longer than that is blended
			// out by the idle cross-fade before it ends.
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "marching_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miko@yareyare",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "nurse_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miko@yareyare",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "swim_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "witch_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miko@yareyare",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "robot_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "kita_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "magic_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		
		if(other.gameObject.name == "JK_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		
		if(other.gameObject.name == "onmyou_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		
		if(other.gameObject.name == "angel_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_lcium@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
	}
	
	/// <summary>
	/// The clip is set before Play so that the requested track, not the previous one, starts from
	/// its beginning. A BGMno outside 0 to BGM.Length - 1 throws IndexOutOfRangeException.
	/// </summary>
	public void BGMplay( int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play ();
	}
	
	public void Main () {
		
	}
}
