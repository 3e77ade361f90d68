/*
 * Runs the same trigger-driven reaction as the other reaction scripts, but with this character's
 * own reaction clip for each touching object and its own idle clip as the return state. Each
 * matching stay event runs as a coroutine. It disables this object's CapsuleCollider, cross-fades
 * to the reaction, waits 0.8 s, cross-fades to idle and re-enables the collider. BGMplay swaps and
 * starts the AudioSource clip.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_reaction_takuto : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	
	public virtual IEnumerator OnTriggerStay (Collider other)
	{
		// Only these exact object names react. The string comparison is ordinal and
		// case-sensitive, and any other name lets the coroutine finish immediately.
		if(other.gameObject.name=="fighter_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			// Several names share a clip. fighter_col, robot_col, magic_col and onmyou_col all use
			// this action clip, and kita_col, JK_col and angel_col share the down clip.
			// marching_col, nurse_col, swim_col and witch_col use the yareyare clip.
			animation.CrossFade("chara_taromaru@action01",0.3f);
			// Keeping the capsule off through this wait stops repeated stay events, raised every
			// physics step, from stacking coroutines while the reaction plays.
			yield return new WaitForSeconds(0.8f);
			// Whatever the reaction, control always ends on this character's idle clip before the
			// collider is turned back on.
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="marching_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_miko@yareyare",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="nurse_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_miko@yareyare",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="swim_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_miko@yareyare",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="witch_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_miko@yareyare",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="robot_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="kita_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_miko@down01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="magic_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="JK_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_miko@down01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		
		
		if(other.gameObject.name=="onmyou_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="angel_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_miko@down01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_takuto@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		

	}
	/// <summary>
	/// The clip is assigned before Play because Play uses whatever clip is current. audioSource and
	/// the chosen BGM slot come from the Inspector, and an index outside the array throws.
	/// </summary>
	public virtual void  BGMplay (int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void  Main (){
		
	}
	
}
