/*
 * Plays a short reaction animation on this character while a collider whose GameObject has one of
 * eleven listed names stays in its trigger, then returns it to its idle clip; BGMplay separately
 * swaps and starts a background track. OnTriggerStay returns IEnumerator, so Unity runs it as a
 * coroutine. The component's own CapsuleCollider is switched off for each reaction so the ongoing
 * contact cannot restart it part way through.
 */
using UnityEngine;
using System.Collections;

public class HitAction_reaction_kaicyo : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Names are compared exactly, and because all eleven differ, at most one block runs per call;
	/// any other name ends the coroutine at once without changing anything. The fighter, robot and
	/// magic blocks play the action clip; the other eight play the think clip.
	/// </summary>
	public IEnumerator OnTriggerStay(Collider other) {
		// Switching the collider off before waiting stops further OnTriggerStay calls during the
		// reaction. Once it is switched back on, an object that still overlaps starts the reaction
		// again.
		if(other.gameObject.name == "fighter_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			// Example: with a 0.3 s fade, the reaction clip is fully blended in at 0.3 s and holds
			// until 0.8 s. The idle fade then ends about 1.1 s after contact.
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "marching_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kaicyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "nurse_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kaicyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "swim_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kaicyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "witch_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kaicyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "robot_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "kita_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kaicyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "magic_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		
		if(other.gameObject.name == "JK_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kaicyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		
		if(other.gameObject.name == "onmyou_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kaicyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		
		if(other.gameObject.name == "angel_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kaicyo@think",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kaicyo@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
	}
	
	/// <summary>
	/// Assigning the clip and then calling Play starts the requested track from its beginning,
	/// cutting off the current one. BGMno must be 0 to BGM.Length - 1, or indexing throws.
	/// </summary>
	public void BGMplay( int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play ();
	}
	
	public void Main () {
		
	}
}
