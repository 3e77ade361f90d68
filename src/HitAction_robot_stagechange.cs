/*
 * Each frame, copies the first set flag among gameflag 1 to 3 onto this object's texture and onto
 * which of obj's first three slots is active.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HitAction_robot_stagechange : MonoBehaviour
{
	public Texture playerTexture1;
	public Texture playerTexture2;
	public Texture playerTexture3;
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject[] obj = new GameObject[4];
	
	public GameObject aa;
	public Game_item_miko js;
	
	public virtual void Start (){
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	public virtual void Update (){
		// Flags are checked in the order 1, 2, 3, and the first true one wins. With flags 2 and 3
		// both set, texture 2 and obj[1] show. With none set, the last state stays unchanged.
		// obj[3] is only ever switched off.
		if(js.gameflag[1] == true)
		{
			renderer.material.mainTexture = playerTexture1;
			obj[0].SetActive(true);	obj[1].SetActive(false);
			obj[2].SetActive(false);	obj[3].SetActive(false);

		}else if(js.gameflag[2] == true)
		{
			renderer.material.mainTexture = playerTexture2;
			obj[0].SetActive(false);	obj[1].SetActive(true);
			obj[2].SetActive(false);	obj[3].SetActive(false);
		}else if(js.gameflag[3] == true)
		{
			renderer.material.mainTexture = playerTexture3;
			obj[0].SetActive(false);	obj[1].SetActive(false);
			obj[2].SetActive(true);	obj[3].SetActive(false);
		}
	}
	public virtual IEnumerator OnTriggerStay (Collider other)
	{
		yield break;
	}
	public virtual void  BGMplay (int BGMno)
	{
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
	public virtual void  Main (){
		
	}
	
}
