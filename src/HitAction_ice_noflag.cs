using System;
using UnityEngine;

[Serializable]
public class HitAction_ice_noflag : MonoBehaviour
{
	public AudioClip[] BGM;

	public AudioSource audioSource;

	public HitAction_ice_noflag()
	{
		BGM = new AudioClip[6];
	}

	/// <summary>
	/// BGMno must be in 0 to 5 for the default six-clip array.
	/// </summary>
	public virtual void BGMplay(int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}

	public virtual void Main()
	{
	}
}
