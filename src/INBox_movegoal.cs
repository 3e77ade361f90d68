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
	/// Chara entering the box is moved to warp, and the goal and the three objects show.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == Chara) {
			BGMplay(0);
			other.transform.position = warp.transform.position;
			goal.SetActive(true);
			onobj1.SetActive(true);
			onobj2.SetActive(true);
			onobj3.SetActive(true);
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
