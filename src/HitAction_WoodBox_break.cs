/*
 * Holds six clip slots and plays one of them on request through audioSource, replacing any clip
 * already set.
 */
using System;
using UnityEngine;

[Serializable]
public class HitAction_WoodBox_break : MonoBehaviour
{
	public AudioClip[] BGM;

	public AudioSource audioSource;

	public HitAction_WoodBox_break()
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
