using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_robot_meshon : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject obj;
	
	/// <summary>
	/// The robot's charge shows obj, until the stage switches this script off.
	/// </summary>
	public virtual IEnumerator OnTriggerStay (Collider other)
	{
		if (enabled && other.gameObject.name == "robot_col") {
			BGMplay(0);
			obj.SetActive(true);
		}
		yield break;
	}
	/// <summary>
	/// BGMno must be from 0 to BGM.Length - 1.
	/// </summary>
	public virtual void  BGMplay (int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void  Main (){
		
	}
	
}
