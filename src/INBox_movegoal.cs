using UnityEngine;

[System.Serializable]
public class INBox_movegoal : MonoBehaviour {
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject goal;
	public GameObject warp;
	public GameObject onobj1;
	public GameObject onobj2;
	public GameObject onobj3;
	public string Chara;
	
	/// <summary>
	/// BGMno must be a valid index into BGM, which has six slots by default.
	/// </summary>
	public virtual void BGMplay ( int BGMno  ){
		
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main (){
	}
}
