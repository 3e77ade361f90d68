/*
 * Holds a clip list, an audio source, an object and a target position but reacts to no events
 * itself; BGMplay plays clip BGMno.
 */
using UnityEngine;

[System.Serializable]
public class HitAction_shutter2 : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject MoveObj;
	public Vector3 MovePoint = new Vector3(25,0,0);
	
	public virtual void BGMplay ( int BGMno  ){	
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main (){
	}
}
