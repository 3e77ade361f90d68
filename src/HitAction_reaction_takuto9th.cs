/*
 * Handles a smaller set of touching objects than the other reaction scripts, and for JK_col also
 * moves a separate object while the reaction plays. As elsewhere, each matching stay event runs as
 * a coroutine bracketed by turning this object's CapsuleCollider off and back on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_reaction_takuto9th : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// The object moved in the JK_col branch, set in the Inspector.
	/// </summary>
	public GameObject chara_takuto;
	
	public virtual IEnumerator OnTriggerStay (Collider other)
	{
		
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
			animation.CrossFade("chara_belbevik@damage",0.3f);
			// iTween.MoveTo with a time argument animates chara_takuto to this world position over
			// 1.0 s. The 1.0 s wait below matches that time, so idle starts as the move ends,
			// instead of after the 0.8 s used by the other branches.
			iTween.MoveTo(chara_takuto, new Vector3(22.6f, 0, 5.8f),1.0f);
			yield return new WaitForSeconds(1.0f);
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
		
		

	}
	public virtual void  BGMplay (int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void  Main (){
		
	}
	
}
