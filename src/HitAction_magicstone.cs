/*
 * Turns slowly about its local Z axis. When a collider named witch_col stays in its trigger, it
 * hides two objects, plays clip 0, changes its own texture and disables this component.
 */
using System;
using UnityEngine;

[Serializable]
public class HitAction_magicstone : MonoBehaviour
{
	public AudioClip[] BGM;

	public AudioSource audioSource;

	public GameObject Obj_off1;

	public GameObject Obj_off2;

	public Texture playerTexture1;

	public HitAction_magicstone()
	{
		BGM = new AudioClip[6];
	}

	public virtual void Update()
	{
		// This turns 10 degrees per second whatever the frame rate, and it stops once the trigger
		// disables the component.
		transform.Rotate(0f, 0f, 10f * Time.deltaTime);
	}

	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.name == "witch_col")
		{
			Obj_off1.SetActive(false);
			Obj_off2.SetActive(false);
			BGMplay(0);
			renderer.material.mainTexture = playerTexture1;
			((HitAction_magicstone)GetComponent(typeof(HitAction_magicstone))).enabled = false;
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
