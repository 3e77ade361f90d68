/*
 * Shows darkness overlays for two characters inside this trigger. It picks a level from flag 18
 * and, for chara_belbevik only, from equipitem[13] on the Game_item_twin taken from aa. Stay
 * events raise flag 18 for angel_col and switch overlays on every physics step; exit events hide
 * that character's overlays.
 */
using UnityEngine;

[System.Serializable]
public class INBox_darkroom : MonoBehaviour {
	public GameObject black01_miko;
	public GameObject black02_miko;
	public GameObject black03_miko;
	public GameObject black01_belbevik;
	public GameObject black02_belbevik;
	public GameObject black03_belbevik;
	public GameObject onObj;
	public GameObject aa;
	public Game_item_twin js;
	
	public virtual void Start () {
		js = aa.GetComponent(typeof(Game_item_twin)) as Game_item_twin;
	}

	public virtual void OnTriggerStay(Collider other) {
		if (other.gameObject.name == "angel_col") {
				// Flag 18 is the shared "lit" switch: angel_col sets it, and belbevik leaving clears
				// it.
				js.gameflag[18] = true;
		} else if (other.gameObject.name == "chara_belbevik") {
			// Flag 18 wins over the item. With it set, black01 and black02 go off and black03 and
			// onObj show; otherwise holding item 13 shows black02, and neither shows black01.
			if(js.gameflag[18]){
				black01_belbevik.SetActive(false);
				black02_belbevik.SetActive(false);
				black03_belbevik.SetActive(true);
				onObj.SetActive(true);
			} else if(js.equipitem[13]){
				black01_belbevik.SetActive(false);
				black02_belbevik.SetActive(true);
			} else {
				black01_belbevik.SetActive(true);
			}
		} else if (other.gameObject.name == "chara_miko") {
			// Miko has no item level: flag 18 gives the third overlay, and otherwise the first.
			if(js.gameflag[18]){
				black01_miko.SetActive(false);
				black02_miko.SetActive(false);
				black03_miko.SetActive(true);
			} else {
				black01_miko.SetActive(true);
			}
		}
	}

	public virtual void OnTriggerExit(Collider other) {
		if (other.gameObject.name == "chara_miko") {
				black01_miko.SetActive(false);
				black02_miko.SetActive(false);
				black03_miko.SetActive(false);
		}
		if (other.gameObject.name == "chara_belbevik") {
				black01_belbevik.SetActive(false);
				black02_belbevik.SetActive(false);
				black03_belbevik.SetActive(false);
				onObj.SetActive(false);
				// Only belbevik's exit clears flag 18, so miko's overlays can keep the lit state while
				// belbevik stays.
				js.gameflag[18] = false;
		}
	}
	
	public virtual void Main (){
	}
}
