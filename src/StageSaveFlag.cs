/*
 * Holds 57 progress values as public static ints: 56 are read once from PlayerPrefs when the class
 * is first touched, and one is the unstored sound switch. The fields are not readonly, so scenes
 * change them in memory. A change lasts across the scenes of one process but reaches the next run
 * only if the matching key is also set. A key missing from the file reads as 0.
 */
using UnityEngine;

/// <summary>
/// Progress flags shared by every scene. Each is loaded from the PlayerPrefs key under which
/// StageSelect.Start stores it, so progress saved in one run is there in the next. soundONOFF
/// (0 on, 1 off) is not stored and starts on.
/// </summary>
public static class StageSaveFlag
{
	/// <summary>
	/// Having no initializer, this is the one field here that stays 0 whatever the prefs file
	/// holds; the host also resets it to 0 for a later run in the same process.
	/// </summary>
	public static int soundONOFF;
	/// <summary>
	/// Keys write numbers in full-width digits without zero padding, so stage01 reads the key with
	/// １ and stage10 the one with １０. Lookups match character for character, so a file line typed
	/// with ASCII digits would not be found and would read as 0.
	/// </summary>
	public static int stage01 = PlayerPrefs.GetInt("「ステージ１フラグ」");
	public static int stage02 = PlayerPrefs.GetInt("「ステージ２フラグ」");
	public static int stage03 = PlayerPrefs.GetInt("「ステージ３フラグ」");
	public static int stage04 = PlayerPrefs.GetInt("「ステージ４フラグ」");
	public static int stage05 = PlayerPrefs.GetInt("「ステージ５フラグ」");
	public static int stage06 = PlayerPrefs.GetInt("「ステージ６フラグ」");
	public static int stage07 = PlayerPrefs.GetInt("「ステージ７フラグ」");
	public static int stage08 = PlayerPrefs.GetInt("「ステージ８フラグ」");
	public static int stage01taro = PlayerPrefs.GetInt("「ステージ１太郎丸フラグ」");
	public static int stage02taro = PlayerPrefs.GetInt("「ステージ２太郎丸フラグ」");
	public static int stage03taro = PlayerPrefs.GetInt("「ステージ３太郎丸フラグ」");
	public static int stage04taro = PlayerPrefs.GetInt("「ステージ４太郎丸フラグ」");
	public static int stage05taro = PlayerPrefs.GetInt("「ステージ５太郎丸フラグ」");
	public static int stage06taro = PlayerPrefs.GetInt("「ステージ６太郎丸フラグ」");
	public static int stage07taro = PlayerPrefs.GetInt("「ステージ７太郎丸フラグ」");
	public static int stage08taro = PlayerPrefs.GetInt("「ステージ８太郎丸フラグ」");
	/// <summary>
	/// The BAD and ED groups end their keys in a full-width letter instead of a number, so
	/// stageBAD01 and stageED01 pair with Ａ, and the field's number follows the letter's place in
	/// the alphabet.
	/// </summary>
	public static int stageBAD01 = PlayerPrefs.GetInt("「バッドエンドＡ」");
	public static int stageBAD02 = PlayerPrefs.GetInt("「バッドエンドＢ」");
	public static int stageBAD03 = PlayerPrefs.GetInt("「バッドエンドＣ」");
	public static int stage09 = PlayerPrefs.GetInt("「ステージ９フラグ」");
	public static int stage10 = PlayerPrefs.GetInt("「ステージ１０フラグ」");
	public static int stage11 = PlayerPrefs.GetInt("「ステージ１１フラグ」");
	public static int stageOPminami = PlayerPrefs.GetInt("「ステージ０南フラグ」");
	public static int stage01minami = PlayerPrefs.GetInt("「ステージ１南フラグ」");
	public static int stage02minami = PlayerPrefs.GetInt("「ステージ２南フラグ」");
	public static int stage03minami = PlayerPrefs.GetInt("「ステージ３南フラグ」");
	public static int stage04minami = PlayerPrefs.GetInt("「ステージ４南フラグ」");
	public static int stage05minami = PlayerPrefs.GetInt("「ステージ５南フラグ」");
	public static int stage12minami = PlayerPrefs.GetInt("「ステージ１２南フラグ」");
	public static int stage12 = PlayerPrefs.GetInt("「ステージ１２フラグ」");
	public static int stage13 = PlayerPrefs.GetInt("「ステージ１３フラグ」");
	public static int stage14 = PlayerPrefs.GetInt("「ステージ１４フラグ」");
	public static int stageED01 = PlayerPrefs.GetInt("「エンディングＡ」");
	public static int stageED02 = PlayerPrefs.GetInt("「エンディングＢ」");
	public static int stageED03 = PlayerPrefs.GetInt("「エンディングＣ」");
	public static int stageED04 = PlayerPrefs.GetInt("「エンディングＤ」");
	public static int stageEDif = PlayerPrefs.GetInt("「エンディングIF」");
	public static int stageOPnagara = PlayerPrefs.GetInt("「ステージ０長良フラグ」");
	public static int stage01nagara = PlayerPrefs.GetInt("「ステージ１長良フラグ」");
	public static int stage02nagara = PlayerPrefs.GetInt("「ステージ２長良フラグ」");
	public static int stageEDnagara = PlayerPrefs.GetInt("「長良エンドフラグ」");
	public static int stage01EX = PlayerPrefs.GetInt("「ステージ１ＥＸフラグ」");
	public static int stage02EX = PlayerPrefs.GetInt("「ステージ２ＥＸフラグ」");
	public static int stage03EX = PlayerPrefs.GetInt("「ステージ３ＥＸフラグ」");
	/// <summary>
	/// archives01 to archives12 use the same unpadded full-width numbering as the stage keys.
	/// </summary>
	public static int archives01 = PlayerPrefs.GetInt("「アーカイブ１」");
	public static int archives02 = PlayerPrefs.GetInt("「アーカイブ２」");
	public static int archives03 = PlayerPrefs.GetInt("「アーカイブ３」");
	public static int archives04 = PlayerPrefs.GetInt("「アーカイブ４」");
	public static int archives05 = PlayerPrefs.GetInt("「アーカイブ５」");
	public static int archives06 = PlayerPrefs.GetInt("「アーカイブ６」");
	public static int archives07 = PlayerPrefs.GetInt("「アーカイブ７」");
	public static int archives08 = PlayerPrefs.GetInt("「アーカイブ８」");
	public static int archives09 = PlayerPrefs.GetInt("「アーカイブ９」");
	public static int archives10 = PlayerPrefs.GetInt("「アーカイブ１０」");
	public static int archives11 = PlayerPrefs.GetInt("「アーカイブ１１」");
	public static int archives12 = PlayerPrefs.GetInt("「アーカイブ１２」");
}
