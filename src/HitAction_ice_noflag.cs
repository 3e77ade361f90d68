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
	/// The magician's fire melts the ice: its sound, and the ice is gone.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		if (other.gameObject.name == "magic_col")
		{
			BGMplay(0);
			gameObject.SetActive(false);
		}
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
