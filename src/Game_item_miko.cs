/*
 * Holds what the player has and what they have equipped, and shows it each frame. item drives the
 * itemIcom icons, equipitem picks which one of mk_00 to mk_06 is shown, and gameflag holds flags
 * that other scripts set after fetching this component. The equip_N methods only write equipitem,
 * and Update turns that choice into the objects' active states on the next frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Game_item_miko : MonoBehaviour
{
	/// <summary>
	/// Update reads only indices 0 to 5 of this array, showing or hiding itemIcom[i] to match, so
	/// those six icons must be assigned.
	/// </summary>
	public bool[] item;

	public GameObject[] itemIcom;

	/// <summary>
	/// Used as a one-hot choice over indices 0 to 6, and nothing here reads or writes higher
	/// indices.
	/// </summary>
	public bool[] equipitem;

	/// <summary>
	/// Other scripts set entries by an index field, and with 51 entries the valid indices run from
	/// 0 to 50.
	/// </summary>
	public bool[] gameflag;

	public GameObject mk_00;

	public GameObject mk_01;

	public GameObject mk_02;

	public GameObject mk_03;

	public GameObject mk_04;

	public GameObject mk_05;

	public GameObject mk_06;

	// The player's object, and its stored position and Y angle (set by HitAction_NurseOpen).
	public GameObject character;

	public Vector3 posi;

	public float rota;

	public Game_item_miko()
	{
		item = new bool[9];
		itemIcom = new GameObject[9];
		equipitem = new bool[10];
		gameflag = new bool[51];
	}

	public virtual void stageselect()
	{
		// The scene is loaded by name, so a scene called stageselect must be in the build.
		Application.LoadLevel("stageselect");
	}

	/// <summary>
	/// Each equip_N sets equipitem[N] and clears the rest of 0 to 6, so exactly one entry stays
	/// true after any call.
	/// </summary>
	public virtual void equip_0()
	{
		equipitem[0] = true;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
	}

	public virtual void equip_1()
	{
		equipitem[0] = false;
		equipitem[1] = true;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
	}

	public virtual void equip_2()
	{
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = true;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
	}

	public virtual void equip_3()
	{
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = true;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = false;
	}

	public virtual void equip_4()
	{
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = true;
		equipitem[5] = false;
		equipitem[6] = false;
	}

	public virtual void equip_5()
	{
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = true;
		equipitem[6] = false;
	}

	public virtual void equip_6()
	{
		equipitem[0] = false;
		equipitem[1] = false;
		equipitem[2] = false;
		equipitem[3] = false;
		equipitem[4] = false;
		equipitem[5] = false;
		equipitem[6] = true;
	}

	public virtual void Start()
	{
		// Gives Update a selection from the first frame, so that mk_00 is shown by default.
		equipitem[0] = true;
	}

	public virtual void Update()
	{
		// Because the icons follow item every frame, another script only has to set item[i] to
		// show or hide an icon.
		if (item[0])
		{
			itemIcom[0].SetActive(true);
		}
		else
		{
			itemIcom[0].SetActive(false);
		}
		if (item[1])
		{
			itemIcom[1].SetActive(true);
		}
		else
		{
			itemIcom[1].SetActive(false);
		}
		if (item[2])
		{
			itemIcom[2].SetActive(true);
		}
		else
		{
			itemIcom[2].SetActive(false);
		}
		if (item[3])
		{
			itemIcom[3].SetActive(true);
		}
		else
		{
			itemIcom[3].SetActive(false);
		}
		if (item[4])
		{
			itemIcom[4].SetActive(true);
		}
		else
		{
			itemIcom[4].SetActive(false);
		}
		if (item[5])
		{
			itemIcom[5].SetActive(true);
		}
		else
		{
			itemIcom[5].SetActive(false);
		}
		// Each block writes all seven objects, so if several entries were true the last one
		// checked would win: with [1] and [4] both true, mk_04 stays shown. If no entry is true,
		// the objects keep their current state.
		if (equipitem[0])
		{
			mk_00.SetActive(true);
			mk_01.SetActive(false);
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
		}
		if (equipitem[1])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(true);
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
		}
		if (equipitem[2])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			mk_02.SetActive(true);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
		}
		if (equipitem[3])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			mk_02.SetActive(false);
			mk_03.SetActive(true);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
		}
		if (equipitem[4])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(true);
			mk_05.SetActive(false);
			mk_06.SetActive(false);
		}
		if (equipitem[5])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(true);
			mk_06.SetActive(false);
		}
		if (equipitem[6])
		{
			mk_00.SetActive(false);
			mk_01.SetActive(false);
			mk_02.SetActive(false);
			mk_03.SetActive(false);
			mk_04.SetActive(false);
			mk_05.SetActive(false);
			mk_06.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
