/*
 * Reacts to objects that stay inside this character's trigger by playing a clip chosen from the
 * other object's name. The clip is held for 0.8 seconds, after which the character blends back to
 * chara_runaru@idel. While the clip plays, the first CapsuleCollider on this object is disabled,
 * and it is restored at the end. Unity treats the IEnumerator-returning OnTriggerStay as a
 * coroutine, so the wait suspends only that call and not the frame. BGMplay is an independent
 * helper that puts an indexed clip on an AudioSource and plays it.
 */
using System;

[System.Serializable]
public class HitAction_reaction_runaru : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Six slots are allocated here, but the serialized inspector array replaces them after
	/// construction. The usable index range for BGMplay is whatever was saved in the scene or
	/// prefab.
	/// </summary>
	public UnityEngine.AudioClip[] BGM;

	/// <summary>
	/// BGMplay both assigns to and plays this source, so it must reference an AudioSource before
	/// BGMplay is called.
	/// </summary>
	public UnityEngine.AudioSource audioSource;

	public HitAction_reaction_runaru()
	{
		BGM = new UnityEngine.AudioClip[6];
	}

	/// <summary>
	/// Unity calls this each physics step while a collider overlaps the trigger. Since an object
	/// has a single name, at most one of the eleven branches fires per call, and a name not listed
	/// does nothing.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerStay(UnityEngine.Collider other)
	{
		// Turning the capsule off first means that, if it is the trigger, new stay calls pause
		// until it is re-enabled. This keeps one contact from stacking reactions every step.
		if (other.gameObject.name == "fighter_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01", 0.3f);
			// With the 0.3 s fade, the blend completes at 0.3 s, the clip holds alone until 0.8 s,
			// and the fade back to idle finishes at 1.1 s.
			yield return new UnityEngine.WaitForSeconds(0.8f);
			// Idle is requested before the collider comes back, so any new reaction starts after
			// the return to idle has begun.
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "marching_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			// The marching, swim, witch, JK and angel names all trigger this same clip with the
			// same timing. Editing one branch does not change the others.
			animation.CrossFade("chara_minami@smile", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "nurse_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			// The nurse, kita and onmyou branches blend over 0.4 s. The clip reaches full weight
			// at 0.4 s and holds for only the remaining 0.4 s before the fade back at 0.8 s.
			animation.CrossFade("chara_runaru@action01", 0.4f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "swim_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@smile", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "witch_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@smile", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "robot_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "kita_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_runaru@action01", 0.4f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "magic_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "JK_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@smile", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "onmyou_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_runaru@action01", 0.4f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "angel_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@smile", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_runaru@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
	}

	/// <summary>
	/// BGMno must lie inside the BGM array, for example 0 to 5 with the default size. An
	/// out-of-range value throws before the source is touched.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		// Play starts the assigned clip from the beginning, replacing whatever the source was
		// playing.
		audioSource.Play();
	}

	/// <summary>
	/// The body is empty, so calling this method changes nothing.
	/// </summary>
	public virtual void Main()
	{
	}
}
