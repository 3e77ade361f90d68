/*
 * Holds six clip slots and Obj01. BGMplay replaces audioSource's clip with BGM[BGMno], which must
 * be 0 to 5, and plays it.
 */
using System;
using UnityEngine;

[Serializable]
public class HitAction_magicmove : MonoBehaviour
{
	public AudioClip[] BGM;

	public AudioSource audioSource;

	public GameObject Obj01;

	public HitAction_magicmove()
	{
		BGM = new AudioClip[6];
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
