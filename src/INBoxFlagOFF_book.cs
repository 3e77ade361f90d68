using UnityEngine;

[System.Serializable]
public class INBoxFlagOFF_book : MonoBehaviour {
	
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject NGcol;
	public string Chara;
	public GameObject Book;
	public GameObject Bookstand;
	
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
