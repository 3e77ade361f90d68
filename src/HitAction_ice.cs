/*
 * Start looks up the Game_item_miko on aa, so that js and FlagInt can address its gameflag.
 * BGMplay plays one of six clip slots through audioSource.
 */
using System;
using UnityEngine;

[Serializable]
public class HitAction_ice : MonoBehaviour
{
	public AudioClip[] BGM;

	public AudioSource audioSource;

	public int FlagInt;

	public GameObject aa;

	public Game_item_miko js;

	public HitAction_ice()
	{
		BGM = new AudioClip[6];
	}

	public virtual void Start()
	{
		js = (Game_item_miko)aa.GetComponent(typeof(Game_item_miko));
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
