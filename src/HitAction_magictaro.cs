/*
 * When a collider named witch_col stays in its trigger, this runs a timed coroutine. It disables
 * its own collider, starts the fade and plays clip 0, runs an animation, resets the twin's second
 * equipment group to index 7 and hides belbevik. It then waits 0.7 s, fades back, and waits 0.5 s.
 * Last, it turns the collider back on, sets gameflag[FlagInt] and disables this component.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class HitAction_magictaro : MonoBehaviour
{
	public AudioClip[] BGM;

	public AudioSource audioSource;

	public int FlagInt;

	public GameObject fadein;

	public TweenAlpha ef2;

	public GameObject belbevik;

	public GameObject aa;

	public Game_item_twin js;

	public HitAction_magictaro()
	{
		BGM = new AudioClip[6];
	}

	public virtual void Start()
	{
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin));
	}

	public virtual IEnumerator OnTriggerStay(Collider other)
	{
		if (other.gameObject.name == "witch_col")
		{
			((CapsuleCollider)GetComponent(typeof(CapsuleCollider))).enabled = false;
			ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
			ef2.Play(true);
			fadein.SetActive(true);
			BGMplay(0);
			animation.CrossFade("chara_taromaru@action01", 1f);
			// This has the same effect as Game_item_twin.equip_7, so mk_07 is shown on the twin's
			// next Update.
			js.equipitem[7] = true;
			js.equipitem[8] = false;
			js.equipitem[9] = false;
			js.equipitem[10] = false;
			js.equipitem[11] = false;
			js.equipitem[12] = false;
			js.equipitem[13] = false;
			belbevik.SetActive(false);
			// WaitForSeconds counts scaled game time, so these pauses stretch or shrink with
			// Time.timeScale.
			yield return new WaitForSeconds(0.7f);
			ef2.Play(false);
			yield return new WaitForSeconds(0.5f);
			fadein.SetActive(false);
			((CapsuleCollider)GetComponent(typeof(CapsuleCollider))).enabled = true;
			// FlagInt must be in 0 to 22 to fit gameflag's twenty-three entries.
			js.gameflag[FlagInt] = true;
			((HitAction_magictaro)GetComponent(typeof(HitAction_magictaro))).enabled = false;
		}
	}

	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public virtual void Main()
	{
	}
}
