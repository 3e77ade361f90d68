/*
 * Holds what the player has and what they have equipped, and shows it each frame, for a setup with
 * two separate equipment groups. Entries 0 to 6 of equipitem pick which of mk_00 to mk_06 is
 * shown, and entries 7 to 13 pick which of mk_07 to mk_13 is shown. All twelve item entries drive
 * their itemIcom icons. HitAction_magictaro writes the second group directly, and both taro
 * scripts set gameflag through their FlagInt field.
 */
using System;
using UnityEngine;

[Serializable]
public class Game_item_twin : MonoBehaviour
{
	/// <summary>
	/// Every index from 0 to 11 is mirrored to itemIcom in Update, so all twelve icons must be
	/// assigned.
	/// </summary>
	public bool[] item;

	public GameObject[] itemIcom;

	/// <summary>
	/// This holds two separate one-hot groups, 0 to 6 and 7 to 13. A call that changes one group
	/// never touches the other.
	/// </summary>
	public bool[] equipitem;

	/// <summary>
	/// With 23 entries, any FlagInt that indexes this array must be from 0 to 22.
	/// </summary>
	public bool[] gameflag;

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

	public GameObject mk_10;

	public GameObject mk_11;

	public GameObject mk_12;

	public GameObject mk_13;

	public Game_item_twin()
	{
		item = new bool[12];
		itemIcom = new GameObject[12];
		equipitem = new bool[14];
		gameflag = new bool[23];
	}

	public virtual void stageselect()
	{
		// The scene is loaded by name, so a scene called stageselect must be in the build.
		Application.LoadLevel("stageselect");
	}

	/// <summary>
	/// Each of equip_0 to equip_6 sets its own index and clears the rest of 0 to 6, leaving 7 to 13
	/// as they were.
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

	/// <summary>
	/// Each of equip_7 to equip_13 does the same within 7 to 13. For example, calling equip_9 after
	/// equip_2 leaves both [2] and [9] true, so mk_02 and mk_09 are both shown.
	/// </summary>
	public virtual void equip_7()
	{
		equipitem[7] = true;
		equipitem[8] = false;
		equipitem[9] = false;
		equipitem[10] = false;
		equipitem[11] = false;
		equipitem[12] = false;
		equipitem[13] = false;
	}

	public virtual void equip_8()
	{
		equipitem[7] = false;
		equipitem[8] = true;
		equipitem[9] = false;
		equipitem[10] = false;
		equipitem[11] = false;
		equipitem[12] = false;
		equipitem[13] = false;
	}

	public virtual void equip_9()
	{
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = true;
		equipitem[10] = false;
		equipitem[11] = false;
		equipitem[12] = false;
		equipitem[13] = false;
	}

	public virtual void equip_10()
	{
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
		equipitem[10] = true;
		equipitem[11] = false;
		equipitem[12] = false;
		equipitem[13] = false;
	}

	public virtual void equip_11()
	{
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
		equipitem[10] = false;
		equipitem[11] = true;
		equipitem[12] = false;
		equipitem[13] = false;
	}

	public virtual void equip_12()
	{
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
		equipitem[10] = false;
		equipitem[11] = false;
		equipitem[12] = true;
		equipitem[13] = false;
	}

	public virtual void equip_13()
	{
		equipitem[7] = false;
		equipitem[8] = false;
		equipitem[9] = false;
		equipitem[10] = false;
		equipitem[11] = false;
		equipitem[12] = false;
		equipitem[13] = true;
	}

	public virtual void Start()
	{
		// One default is set per group, so each group has a shown object from the first frame.
		equipitem[0] = true;
		equipitem[7] = true;
	}

	public virtual void Update()
	{
		// The icons follow item every frame, so setting item[i] from anywhere is enough to show or
		// hide its icon on the next Update.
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
		if (item[6])
		{
			itemIcom[6].SetActive(true);
		}
		else
		{
			itemIcom[6].SetActive(false);
		}
		if (item[7])
		{
			itemIcom[7].SetActive(true);
		}
		else
		{
			itemIcom[7].SetActive(false);
		}
		if (item[8])
		{
			itemIcom[8].SetActive(true);
		}
		else
		{
			itemIcom[8].SetActive(false);
		}
		if (item[9])
		{
			itemIcom[9].SetActive(true);
		}
		else
		{
			itemIcom[9].SetActive(false);
		}
		if (item[10])
		{
			itemIcom[10].SetActive(true);
		}
		else
		{
			itemIcom[10].SetActive(false);
		}
		if (item[11])
		{
			itemIcom[11].SetActive(true);
		}
		else
		{
			itemIcom[11].SetActive(false);
		}
		// Each block writes all seven objects of its group, so if several entries in a group were
		// true the highest index would end up shown. A group with no true entry keeps its objects'
		// current state.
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
		// The second group is resolved separately from the first, so both groups always get one
		// shown object when each has a true entry.
		if (equipitem[7])
		{
			mk_07.SetActive(true);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
			mk_10.SetActive(false);
			mk_11.SetActive(false);
			mk_12.SetActive(false);
			mk_13.SetActive(false);
		}
		if (equipitem[8])
		{
			mk_07.SetActive(false);
			mk_08.SetActive(true);
			mk_09.SetActive(false);
			mk_10.SetActive(false);
			mk_11.SetActive(false);
			mk_12.SetActive(false);
			mk_13.SetActive(false);
		}
		if (equipitem[9])
		{
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(true);
			mk_10.SetActive(false);
			mk_11.SetActive(false);
			mk_12.SetActive(false);
			mk_13.SetActive(false);
		}
		if (equipitem[10])
		{
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
			mk_10.SetActive(true);
			mk_11.SetActive(false);
			mk_12.SetActive(false);
			mk_13.SetActive(false);
		}
		if (equipitem[11])
		{
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
			mk_10.SetActive(false);
			mk_11.SetActive(true);
			mk_12.SetActive(false);
			mk_13.SetActive(false);
		}
		if (equipitem[12])
		{
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
			mk_10.SetActive(false);
			mk_11.SetActive(false);
			mk_12.SetActive(true);
			mk_13.SetActive(false);
		}
		if (equipitem[13])
		{
			mk_07.SetActive(false);
			mk_08.SetActive(false);
			mk_09.SetActive(false);
			mk_10.SetActive(false);
			mk_11.SetActive(false);
			mk_12.SetActive(false);
			mk_13.SetActive(true);
		}
	}

	public virtual void Main()
	{
	}
}
