/*
 * Keeps the player's item and equipment state as flag arrays and mirrors it onto scene objects
 * every frame. The item flags switch matching icon objects on or off, and the equipment flags
 * choose which one of ten marker objects is visible. The equip_N methods only rewrite the flags,
 * so the scene changes on the next Update. Start sets slot 0 as the first selection before Update
 * runs, and stageselect leaves the scene by loading another one.
 */
using UnityEngine;

[System.Serializable]
public class Game_item : MonoBehaviour{
	/// <summary>
	/// Ownership flag per slot: Update copies item[i] onto the active state of itemIcom[i] for all
	/// nine indices, every frame.
	/// </summary>
	public bool[] item = new bool[9];
	/// <summary>
	/// All nine entries must be assigned in the Inspector, because Update calls SetActive on each
	/// one every frame and an unassigned entry makes that call throw.
	/// </summary>
	public GameObject[] itemIcom = new GameObject[9];
	/// <summary>
	/// Selection flags: the equip_N methods keep exactly one entry true, and Update reads it to
	/// pick which mk_ object to show.
	/// </summary>
	public bool[] equipitem = new bool[10];
	public bool[] gameflag = new bool[12];
	
	/// <summary>
	/// mk_00 to mk_09 pair with equipitem[0] to equipitem[9]. Each is switched on only when its
	/// flag is the selected one in Update, and all ten must be assigned because each true flag's
	/// block touches every one of them.
	/// </summary>
	public GameObject mk_00;
	public GameObject mk_01;
	public GameObject mk_02;
	public GameObject mk_03;
	public GameObject mk_04;
	public GameObject mk_05;
	public GameObject mk_06;
	public GameObject mk_07;
	public GameObject mk_08;
	public GameObject mk_09;
		
 /// <summary>
 /// Application.LoadLevel loads by scene name, so a scene called "stageselect" must be in the
 /// build's scene list or the load fails.
 /// </summary>
 virtual	public void stageselect(){
		Application.LoadLevel("stageselect");
	}
	
	
 /// <summary>
 /// Each equip_N writes all ten flags so the array stays one-hot. For example, equip_3 after
 /// equip_0 leaves [0] false and [3] true, and mk_03 appears on the next Update.
 /// </summary>
 virtual	public void equip_0(){
		equipitem[0] = true;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
	}
	
	
 virtual	public void equip_1(){
		equipitem[0] = false;
		equipitem[1] = true;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
	}
	
	
 virtual	public void equip_2(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = true;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
	}
	
	
 virtual	public void equip_3(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = true;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
	}
	
	
 virtual	public void equip_4(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = true;
		equipitem[5] = false;
		equipitem[6] = false;
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
	}
	
	
 virtual	public void equip_5(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = true;
		equipitem[6] = false;
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
	}
	
	
 virtual	public void equip_6(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = true;
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
	}
	
	
 virtual	public void equip_7(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
		equipitem[7] = true;
		equipitem[8] = false;
		equipitem[9] = false;
	}
	
	
 virtual	public void equip_8(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
		equipitem[7] = false;
		equipitem[8] = true;
		equipitem[9] = false;
	}
	
	
 virtual	public void equip_9(){
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = true;
	}
	
 /// <summary>
 /// Only sets [0] and clears nothing. A freshly created array has every other entry false, so mk_00
 /// is the marker shown on the first frame.
 /// </summary>
 virtual	public void Start(){
		equipitem[0] = true;
	}
	
 virtual	public void Update(){
		// Because this runs every frame, anything else that toggles these icons is overwritten by
		// the item flags on the next Update.
		if(item[0])itemIcom[0].SetActive(true);else itemIcom[0].SetActive(false);
		if(item[1])itemIcom[1].SetActive(true);else itemIcom[1].SetActive(false);
		if(item[2])itemIcom[2].SetActive(true);else itemIcom[2].SetActive(false);
		if(item[3])itemIcom[3].SetActive(true);else itemIcom[3].SetActive(false);
	if(item[4])itemIcom[4].SetActive(true);else itemIcom[4].SetActive(false);
	if(item[5])itemIcom[5].SetActive(true);else itemIcom[5].SetActive(false);
	if(item[6])itemIcom[6].SetActive(true);else itemIcom[6].SetActive(false);
		if(item[7])itemIcom[7].SetActive(true);else itemIcom[7].SetActive(false);
		if(item[8])itemIcom[8].SetActive(true);else itemIcom[8].SetActive(false);
		// The ten blocks run in index order and each true flag rewrites all ten markers. If
		// several flags are true the highest index wins: with [0] and [4] both true, mk_04 ends up
		// shown. If none is true, the markers stay as they were.
		if(equipitem[0]){
					mk_00.SetActive(true);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
	}
	
	if(equipitem[1]){
		mk_00.SetActive(false);
		mk_01.SetActive(true);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
	}
	
	if(equipitem[2]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(true);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
	}
	
	if(equipitem[3]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(true);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
	}
	
	if(equipitem[4]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(true);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
	}
	
	if(equipitem[5]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(true);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
	}
	
	if(equipitem[6]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(true);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
	}
	
	if(equipitem[7]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(true);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
	}
	
	if(equipitem[8]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(true);
			mk_09.SetActive(false);
	}
	
	// Last block to run, so a true equipitem[9] overrides any earlier block in the same frame.
	if(equipitem[9]){
		mk_00.SetActive(false);
		mk_01.SetActive(false);
		mk_02.SetActive(false);
		mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(true);
	}
	}
	

 public virtual void Main () { }
 }
