/*
 * Gives this character a short reaction animation while a collider with one of eleven listed
 * GameObject names stays in its trigger, then blends back to its idle clip; BGMplay replaces and
 * starts a background track on the assigned AudioSource. Each reaction runs as a coroutine because
 * OnTriggerStay returns IEnumerator. This object's CapsuleCollider stays disabled until the
 * reaction finishes.
 */
using UnityEngine;
using System.Collections;

public class HitAction_reaction_kasumi : MonoBehaviour {
	/// <summary>
	/// Six empty slots by default; an array saved in the Inspector replaces it, and its length
	/// bounds BGMplay's index.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Unity calls this every physics step while the overlap lasts, and exact, case-sensitive name
	/// checks pick the clip. Three names get the taromaru action clip and four the speak clip. The
	/// remaining four get the runaru action clip with a slower fade.
	/// </summary>
	public IEnumerator OnTriggerStay(Collider other) {
		// Disabling the capsule collider first stops the per-step trigger calls, so new coroutines
		// do not stack on top of this one during the wait.
		if(other.gameObject.name == "fighter_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "marching_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			// The fade is 0.4 s here against 0.3 s elsewhere. The clip reaches full weight at 0.4
			// s and plays at full weight for only 0.4 s before the idle fade begins at 0.8 s.
			animation.CrossFade("chara_runaru@action01",0.4f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "nurse_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_runaru@action01",0.4f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "swim_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_runaru@action01",0.4f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "witch_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kasumi@speak",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "robot_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "kita_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kasumi@speak",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		if(other.gameObject.name == "magic_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		
		if(other.gameObject.name == "JK_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kasumi@speak",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		
		if(other.gameObject.name == "onmyou_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_runaru@action01",0.4f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
		
		if(other.gameObject.name == "angel_col"){
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_kasumi@speak",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_kasumi@idel",0.3f);
			((CapsuleCollider)gameObject.GetComponent(typeof(CapsuleCollider))).enabled = true;
		}
	}
	
	/// <summary>
	/// Play starts the newly assigned clip from its start. An index outside 0 to BGM.Length - 1
	/// throws before the clip changes, and an unassigned audioSource throws as well.
	/// </summary>
	public void BGMplay( int BGMno) {
		audioSource.clip = BGM[BGMno];
		audioSource.Play ();
	}
	
	public void Main () {
		
	}
}
