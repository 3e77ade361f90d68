/*
 * Plays a short animated reaction whenever another collider stays inside this object's trigger.
 * The other object's name picks a clip, which is cross-faded in and held for 0.8 seconds, and then
 * the object cross-fades back to chara_minami@idel. For that whole window the first
 * CapsuleCollider on this object is switched off, and it is switched on again at the end.
 * OnTriggerStay returns IEnumerator, so Unity runs each call as its own coroutine over several
 * frames. BGMplay is a separate entry point that loads a clip into the assigned AudioSource and
 * starts it.
 */
using System;

[System.Serializable]
public class HitAction_reaction_minami : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The constructor sizes this array to six slots. Unity's serializer then replaces it with the
	/// array saved in the inspector, so the length that BGMplay indexes into is the one set in the
	/// scene or prefab.
	/// </summary>
	public UnityEngine.AudioClip[] BGM;

	/// <summary>
	/// BGMplay writes to and plays through this source, so it has to be assigned before BGMplay is
	/// called.
	/// </summary>
	public UnityEngine.AudioSource audioSource;

	public HitAction_reaction_minami()
	{
		BGM = new UnityEngine.AudioClip[6];
	}

	/// <summary>
	/// Unity calls this on every physics step while another collider stays in this object's
	/// trigger. The name tests are separate ifs, but a GameObject has only one name, so at most one
	/// branch runs per call. A name that matches none of them ends the coroutine at once and leaves
	/// the collider untouched.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerStay(UnityEngine.Collider other)
	{
		// Every branch disables the capsule first. If that capsule is the trigger volume, no new
		// stay calls start during the 0.8 s hold, so continued contact does not launch a fresh
		// reaction on every physics step.
		if (other.gameObject.name == "fighter_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			// The clip is looked up by this exact name in the legacy Animation component, so that
			// component must hold a clip with this name for anything to play.
			animation.CrossFade("chara_taromaru@action01", 0.3f);
			// Timeline with the 0.3 s fade: the blend-in runs from 0 to 0.3 s, the clip plays
			// alone until 0.8 s, and the fade back to idle runs from 0.8 s to 1.1 s.
			yield return new UnityEngine.WaitForSeconds(0.8f);
			// Idle is requested before the collider is re-enabled, so a new reaction can only
			// begin once the return to idle has started.
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "marching_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@smile", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "nurse_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@speak", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "swim_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@smile", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "witch_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			// Both panic branches fade in over 0.2 s instead of 0.3 s. The clip is therefore fully
			// blended 0.1 s sooner, while the 0.8 s hold stays the same.
			animation.CrossFade("chara_minami@panic", 0.2f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "robot_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "kita_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@speak", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "magic_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "JK_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@smile", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "onmyou_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@panic", 0.2f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "angel_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@smile", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_minami@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
	}

	/// <summary>
	/// BGMno must be a valid index into BGM, for example 0 to 5 with the default six slots.
	/// Otherwise the array access throws before the source is changed.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		// Play starts the newly assigned clip from its beginning, even if the source was already
		// playing.
		audioSource.Play();
	}

	/// <summary>
	/// This method has an empty body, so calling it has no effect.
	/// </summary>
	public virtual void Main()
	{
	}
}
