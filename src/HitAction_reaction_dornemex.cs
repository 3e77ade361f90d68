/*
 * Plays a short reaction animation on this character while a trigger with one of the listed object
 * names stays in contact with it, then returns to a fixed idle clip. OnTriggerStay returns
 * IEnumerator, so Unity runs each call as a coroutine. The branch matching the other object's name
 * turns off this object's CapsuleCollider, cross-fades to a reaction clip, waits, cross-fades back
 * and turns the collider on again. BGMplay separately swaps the clip on the assigned AudioSource
 * and starts it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_reaction_dornemex : MonoBehaviour
{
	/// <summary>
	/// Clip slots picked by index in BGMplay; six by default, though the Inspector can resize the
	/// array.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	
	/// <summary>
	/// The name tests are separate ifs rather than else-if, but one string can equal only one
	/// literal, so at most one branch runs per call. Any unlisted name, including one that differs
	/// only in case, ends the coroutine at once with no effect.
	/// </summary>
	public virtual IEnumerator OnTriggerStay (Collider other)
	{
		if(other.gameObject.name=="fighter_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			// With a 0.3 s fade-in and a 0.8 s wait, the reaction clip holds at full weight for
			// about 0.5 s before the return fade starts.
			animation.CrossFade("chara_taromaru@action01",0.3f);
			// The capsule stays off for this whole wait. That stops stay events, which fire every
			// physics step, from starting overlapping coroutines through this collider during the
			// reaction.
			yield return new WaitForSeconds(0.8f);
			// Every branch returns to this same idle clip, whichever reaction played.
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="marching_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_miko@yareyare",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="nurse_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_neo@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="swim_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_neo@smile",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="witch_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="robot_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="kita_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_neo@smile",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="magic_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_taromaru@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="JK_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_neo@smile",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		
		
		if(other.gameObject.name=="onmyou_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_miko@action01",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		if(other.gameObject.name=="angel_col")
		{
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = false;
			animation.CrossFade("chara_neo@smile",0.3f);
			yield return new WaitForSeconds(0.8f);
			animation.CrossFade("chara_neo@idel",0.3f);
			((CapsuleCollider)(GetComponent(typeof(CapsuleCollider)))).enabled = true;
		}
		

	}
	/// <summary>
	/// BGMno must lie within BGM's length, or the array access throws before the clip is assigned.
	/// </summary>
	public virtual void  BGMplay (int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void  Main (){
		
	}
	
}
