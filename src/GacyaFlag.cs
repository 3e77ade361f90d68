/*
 * Holds the gacha's coin count, one count per collection slot and a clear flag as public static
 * ints. The type's initializer reads each one once from PlayerPrefs when any field here is first
 * touched. Later PlayerPrefs.SetInt calls do not refresh these fields, and nothing here writes
 * them back, so code that spends or awards must set both the field and the key. A key absent from
 * the file reads as 0.
 */
using UnityEngine;

/// <summary>
/// The gacha's coins and collection. Each is loaded from the PlayerPrefs key under which
/// Gacya_gacya_buckup and Gacya_story_19 store it.
/// </summary>
public static class GacyaFlag
{
	/// <summary>
	/// Coins start at 0 on a new prefs file. The host sets PlayerPrefs.File before any game static
	/// is read, so this initializer reads the chosen file. A later Player in the same process
	/// zeroes this field and every other one here instead of reading the file again.
	/// </summary>
	public static int money = PlayerPrefs.GetInt("「金」");
	/// <summary>
	/// G_01 to G_65 follow one pattern: the field's two-digit number is the two digits in its key.
	/// For example, a prefs line whose key holds 07, then a tab and 1, starts G_07 at 1. A line
	/// whose value is not a whole number is skipped, which leaves the field at 0.
	/// </summary>
	public static int G_01 = PlayerPrefs.GetInt("「ガチャ01」");
	public static int G_02 = PlayerPrefs.GetInt("「ガチャ02」");
	public static int G_03 = PlayerPrefs.GetInt("「ガチャ03」");
	public static int G_04 = PlayerPrefs.GetInt("「ガチャ04」");
	public static int G_05 = PlayerPrefs.GetInt("「ガチャ05」");
	public static int G_06 = PlayerPrefs.GetInt("「ガチャ06」");
	public static int G_07 = PlayerPrefs.GetInt("「ガチャ07」");
	public static int G_08 = PlayerPrefs.GetInt("「ガチャ08」");
	public static int G_09 = PlayerPrefs.GetInt("「ガチャ09」");
	public static int G_10 = PlayerPrefs.GetInt("「ガチャ10」");
	public static int G_11 = PlayerPrefs.GetInt("「ガチャ11」");
	public static int G_12 = PlayerPrefs.GetInt("「ガチャ12」");
	public static int G_13 = PlayerPrefs.GetInt("「ガチャ13」");
	public static int G_14 = PlayerPrefs.GetInt("「ガチャ14」");
	public static int G_15 = PlayerPrefs.GetInt("「ガチャ15」");
	public static int G_16 = PlayerPrefs.GetInt("「ガチャ16」");
	public static int G_17 = PlayerPrefs.GetInt("「ガチャ17」");
	public static int G_18 = PlayerPrefs.GetInt("「ガチャ18」");
	public static int G_19 = PlayerPrefs.GetInt("「ガチャ19」");
	public static int G_20 = PlayerPrefs.GetInt("「ガチャ20」");
	public static int G_21 = PlayerPrefs.GetInt("「ガチャ21」");
	public static int G_22 = PlayerPrefs.GetInt("「ガチャ22」");
	public static int G_23 = PlayerPrefs.GetInt("「ガチャ23」");
	public static int G_24 = PlayerPrefs.GetInt("「ガチャ24」");
	public static int G_25 = PlayerPrefs.GetInt("「ガチャ25」");
	public static int G_26 = PlayerPrefs.GetInt("「ガチャ26」");
	public static int G_27 = PlayerPrefs.GetInt("「ガチャ27」");
	public static int G_28 = PlayerPrefs.GetInt("「ガチャ28」");
	public static int G_29 = PlayerPrefs.GetInt("「ガチャ29」");
	public static int G_30 = PlayerPrefs.GetInt("「ガチャ30」");
	public static int G_31 = PlayerPrefs.GetInt("「ガチャ31」");
	public static int G_32 = PlayerPrefs.GetInt("「ガチャ32」");
	public static int G_33 = PlayerPrefs.GetInt("「ガチャ33」");
	public static int G_34 = PlayerPrefs.GetInt("「ガチャ34」");
	public static int G_35 = PlayerPrefs.GetInt("「ガチャ35」");
	public static int G_36 = PlayerPrefs.GetInt("「ガチャ36」");
	public static int G_37 = PlayerPrefs.GetInt("「ガチャ37」");
	public static int G_38 = PlayerPrefs.GetInt("「ガチャ38」");
	public static int G_39 = PlayerPrefs.GetInt("「ガチャ39」");
	public static int G_40 = PlayerPrefs.GetInt("「ガチャ40」");
	public static int G_41 = PlayerPrefs.GetInt("「ガチャ41」");
	public static int G_42 = PlayerPrefs.GetInt("「ガチャ42」");
	public static int G_43 = PlayerPrefs.GetInt("「ガチャ43」");
	public static int G_44 = PlayerPrefs.GetInt("「ガチャ44」");
	public static int G_45 = PlayerPrefs.GetInt("「ガチャ45」");
	public static int G_46 = PlayerPrefs.GetInt("「ガチャ46」");
	public static int G_47 = PlayerPrefs.GetInt("「ガチャ47」");
	public static int G_48 = PlayerPrefs.GetInt("「ガチャ48」");
	public static int G_49 = PlayerPrefs.GetInt("「ガチャ49」");
	public static int G_50 = PlayerPrefs.GetInt("「ガチャ50」");
	public static int G_51 = PlayerPrefs.GetInt("「ガチャ51」");
	public static int G_52 = PlayerPrefs.GetInt("「ガチャ52」");
	public static int G_53 = PlayerPrefs.GetInt("「ガチャ53」");
	public static int G_54 = PlayerPrefs.GetInt("「ガチャ54」");
	public static int G_55 = PlayerPrefs.GetInt("「ガチャ55」");
	public static int G_56 = PlayerPrefs.GetInt("「ガチャ56」");
	public static int G_57 = PlayerPrefs.GetInt("「ガチャ57」");
	public static int G_58 = PlayerPrefs.GetInt("「ガチャ58」");
	public static int G_59 = PlayerPrefs.GetInt("「ガチャ59」");
	public static int G_60 = PlayerPrefs.GetInt("「ガチャ60」");
	public static int G_61 = PlayerPrefs.GetInt("「ガチャ61」");
	public static int G_62 = PlayerPrefs.GetInt("「ガチャ62」");
	public static int G_63 = PlayerPrefs.GetInt("「ガチャ63」");
	public static int G_64 = PlayerPrefs.GetInt("「ガチャ64」");
	public static int G_65 = PlayerPrefs.GetInt("「ガチャ65」");
	/// <summary>
	/// Read from its own key, apart from the 65 slots; nothing in this class ties its value to
	/// theirs.
	/// </summary>
	public static int G_CLEAR = PlayerPrefs.GetInt("「クリア」");
}
