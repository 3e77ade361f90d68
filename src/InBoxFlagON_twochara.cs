/*
 * While the object named chara stays in the trigger, obj is kept shown and gameflag[num] is kept
 * set on the Game_item_twin from aa. When it leaves, obj is hidden and the flag is cleared.
 */
using UnityEngine;

[System.Serializable]
public class InBoxFlagON_twochara : MonoBehaviour {
	public GameObject aa;
	public Game_item_twin js;
	public int num = 0;
	public string chara;
	public GameObject obj;
	
	public virtual void Start () {
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}
	public virtual void OnTriggerStay(Collider other) {
		if (other.gameObject.name == chara) {
			obj.SetActive(true);
			js.gameflag[num] = true;
		}
	}

	public virtual void OnTriggerExit(Collider other) {
		if (other.gameObject.name == chara) {
			obj.SetActive(false);
			js.gameflag[num] = false;
		}
	}
	
	public virtual void Main (){
	}
}
