/*
 * When the object whose name equals DICE enters the trigger, this script plays the first clip,
 * sets gameflag[num] on the Game_item_miko taken from aa in Start, and deactivates offcol.
 */
using UnityEngine;

[System.Serializable]
public class INBoxDICE : MonoBehaviour {
	public GameObject aa;
	public Game_item_miko js;
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public int	num = 0;
	public GameObject offcol;
	public string DICE;
	
	public virtual void Start () {
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.name == DICE) {
			BGMplay(0);
			js.gameflag[num] = true;
			offcol.SetActive(false);
		}
	}
	
	public virtual void BGMplay ( int BGMno  ){
		
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	
	public virtual void Main (){
	}
}
