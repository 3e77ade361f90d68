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
	/// Chara entering the box with the book taken sets it on the stand, and NGcol goes off.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == Chara && !Book.activeSelf) {
			BGMplay(0);
			Book.transform.position = Bookstand.transform.position;
			Book.SetActive(true);
			NGcol.SetActive(false);
		}
	}
	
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
