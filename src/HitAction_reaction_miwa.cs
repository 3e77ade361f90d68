/*
 * Triggers a timed animation on this character when another collider lingers in its trigger. Each
 * recognised object name maps to a clip that is cross-faded in, held for 0.8 seconds and then
 * replaced by chara_miwa@idel. The first CapsuleCollider here is turned off for the duration and
 * turned back on afterwards. Because OnTriggerStay is written as an IEnumerator, Unity runs it as
 * a coroutine, which can suspend on WaitForSeconds. BGMplay separately loads an indexed clip into
 * a given AudioSource and plays it.
 */
using System;

[System.Serializable]
public class HitAction_reaction_miwa : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The constructor creates six empty slots, but Unity overwrites public serialized fields with
	/// the values saved in the inspector. The clips and the count that BGMplay can reach therefore
	/// come from the scene or prefab.
	/// </summary>
	public UnityEngine.AudioClip[] BGM;

	/// <summary>
	/// This source receives the clip in BGMplay, so it must be set before that method runs.
	/// </summary>
	public UnityEngine.AudioSource audioSource;

	public HitAction_reaction_miwa()
	{
		BGM = new UnityEngine.AudioClip[6];
	}

	/// <summary>
	/// This runs once per physics step for each collider that remains inside the trigger. Only the
	/// branch whose string equals the other object's name does anything, and an unknown name exits
	/// immediately.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerStay(UnityEngine.Collider other)
	{
		// The capsule is switched off before the clip starts. If it is the trigger, this holds off
		// further stay calls for the next 0.8 s, so a lingering object gets one reaction instead
		// of one per step.
		if (other.gameObject.name == "fighter_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01", 0.3f);
			// With the 0.3 s fade, the clip is fully blended at 0.3 s, holds until 0.8 s, and then
			// blends back to idle by 1.1 s.
			yield return new UnityEngine.WaitForSeconds(0.8f);
			// Re-enabling happens only after idle is requested, so the next contact always starts
			// from the return to idle.
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "marching_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			// The marching, swim, kita, JK and angel names all share this same clip and timing.
			// Changing one of those branches leaves the other four as they are.
			animation.CrossFade("chara_miwa@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "nurse_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miwa@speak", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "swim_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miwa@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "witch_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			// Both panic branches use a shorter 0.2 s blend, which reaches full weight 0.1 s
			// earlier inside the same 0.8 s wait.
			animation.CrossFade("chara_minami@panic", 0.2f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "robot_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "kita_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miwa@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "magic_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_taromaru@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "JK_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miwa@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "onmyou_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_minami@panic", 0.2f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
		if (other.gameObject.name == "angel_col")
		{
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = false;
			animation.CrossFade("chara_miwa@action01", 0.3f);
			yield return new UnityEngine.WaitForSeconds(0.8f);
			animation.CrossFade("chara_miwa@idel", 0.3f);
			((UnityEngine.CapsuleCollider)GetComponent(typeof(UnityEngine.CapsuleCollider))).enabled = true;
		}
	}

	/// <summary>
	/// Indexing BGM with a value outside its length, such as 6 with the default six slots, throws.
	/// In that case the source keeps its previous clip.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		// Play restarts playback from the start of the clip that was just assigned, even if
		// something was already playing.
		audioSource.Play();
	}

	/// <summary>
	/// This method does nothing when called.
	/// </summary>
	public virtual void Main()
	{
	}
}
