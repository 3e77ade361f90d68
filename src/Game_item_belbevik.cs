/*
 * Mirrors item and equipment flags onto scene objects every frame, like the ten-slot version but
 * with six marker objects. The equip_N methods make one of equipitem[0] to [5] the selection.
 * Update then shows the matching mk_ object and refreshes icons for item slots 0 to 4. Start picks
 * slot 0 first, and stageselect loads another scene.
 */
using UnityEngine;

[System.Serializable]
public class Game_item_belbevik : MonoBehaviour{
	public bool[] item = new bool[9];
	public GameObject[] itemIcom = new GameObject[9];
	public bool[] equipitem = new bool[10];
	public bool[] gameflag = new bool[12];
	
	public GameObject mk_00;
	public GameObject mk_01;
	public GameObject mk_02;
	public GameObject mk_03;
	public GameObject mk_04;
	public GameObject mk_05;
		
 virtual	public void stageselect(){
		Application.LoadLevel("stageselect");
	}
	
	
 /// <summary>
 /// Writes only indices 0 to 5; entries 6 to 9 keep their values, and Update never reads them. For
 /// example, equip_2 leaves only [2] true among the six.
 /// </summary>
 virtual	public void equip_0(){
		equipitem[0] = true;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
	}
	
	
 virtual	public void equip_1(){
		equipitem[0] = false;
		equipitem[1] = true;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
	}
	
	
 virtual	public void equip_2(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = true;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
	}
	
	
 virtual	public void equip_3(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = true;
		equipitem[4] = false;
		equipitem[5] = false;
	}
	
	
 virtual	public void equip_4(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = true;
		equipitem[5] = false;
	}
	
	
 virtual	public void equip_5(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = true;
	}

	
 /// <summary>
 /// Clears nothing, so a new instance starts with only [0] set and mk_00 visible.
 /// </summary>
 virtual	public void Start(){
		equipitem[0] = true;
	}
	
 virtual	public void Update(){
		// Only item slots 0 to 4 are mirrored here; itemIcom[5] to [8] are never touched, but
		// entries 0 to 4 must be assigned or SetActive throws.
		if(item[0])itemIcom[0].SetActive(true);else itemIcom[0].SetActive(false);
		if(item[1])itemIcom[1].SetActive(true);else itemIcom[1].SetActive(false);
		if(item[2])itemIcom[2].SetActive(true);else itemIcom[2].SetActive(false);
		if(item[3])itemIcom[3].SetActive(true);else itemIcom[3].SetActive(false);
	if(item[4])itemIcom[4].SetActive(true);else itemIcom[4].SetActive(false);
		// Blocks run from index 0 to 5, each rewriting all six markers. If more than one flag is
		// true the highest index shown wins, and if none is true the markers keep their current
		// state.
		if(equipitem[0]){
					mk_00.SetActive(true);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
	}
	
	if(equipitem[1]){
		mk_00.SetActive(false);
		mk_01.SetActive(true);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
	}
	
	if(equipitem[2]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(true);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
	}
	
	if(equipitem[3]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(true);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
	}
	
	if(equipitem[4]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(true);
			mk_05.SetActive(false);
	}
	
	if(equipitem[5]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(true);
	}
	}
	

 public virtual void Main () { }
 }
