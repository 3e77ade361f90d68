/*
 * Runs as a Unity coroutine that toggles the character named "runaru" at the desk chosen by
 * desk_val, and hides the change behind a fade. The ten-slot desk_chara array holds the character
 * name at each desk. Each branch first reads the chosen slot, so it can swap the chara_X /
 * chara_X2 objects of whoever was there. It then strips "runaru" from every other slot and flips
 * the chosen slot between "runaru" and empty, before moving chara_runaru2 to that desk's
 * coordinates. gameflag[10] is cleared for the whole sequence and set again only at the end, and
 * the fadein tween plays forward before the swap and in reverse after it.
 */
using UnityEngine;
using System.Collections;
public partial class Scene_Stage12 : MonoBehaviour
{
	/// <summary>
	/// Returns an IEnumerator, so nothing runs unless it is passed to StartCoroutine. Every branch
	/// indexes desk_chara[0] through [9], so the array must hold at least ten entries. Only a
	/// desk_val of 0 to 9 selects a branch.
	/// </summary>
	private IEnumerator ToggleRunaruAtDesk()
	{
		// gameflag[10] stays false from here until the final step. If the coroutine is stopped, or
		// its GameObject is deactivated during one of the waits, the flag is left false.
		this.js.gameflag[10] = false;
		// The music change is issued immediately, before the fade starts and before the 0.7 second
		// wait, not at the moment the desk contents change.
		this.BGMplay(0x20);
		// chara_sel is hidden here and nothing later in this coroutine shows it again.
		this.chara_sel.SetActive(false);
		// ef2 is a shared field that is overwritten on every call with the TweenAlpha found on
		// fadein. The reverse play near the end goes through this same field, so it must still
		// point at fadein's tween when that step runs.
		this.ef2 = (TweenAlpha)this.fadein.GetComponent(typeof(TweenAlpha));
		// Play(true) runs the alpha tween forward, and fadein is activated right after. Together
		// these cover the scene while the desk objects are switched.
		this.ef2.Play(true);
		this.fadein.SetActive(true);
		// WaitForSeconds uses scaled time, so this 0.7 second pause stretches with Time.timeScale
		// and never ends while timeScale is 0.
		yield return new WaitForSeconds(0.7f);
		// This reset is unconditional: chara_runaru is hidden and chara_runaru2 is shown. If
		// desk_val is outside 0 to 9, no branch runs, so this becomes the final visibility and
		// desk_chara is left unchanged. Inside a branch it is reversed only when the chosen slot
		// already held "runaru".
		this.chara_runaru.SetActive(false);
		this.chara_runaru2.SetActive(true);
		// desk_val is not modified inside any branch, so at most one of the ten blocks runs.
		// Worked example: desk_val 3, slot 0 "runaru", slot 3 "kasumi". chara_kasumi is shown and
		// chara_kasumi2 hidden. Slot 0 becomes empty and slot 3 becomes "runaru". chara_runaru2
		// moves to (-1.101, -0.06, 12.708) facing 55 degrees. A second call with desk_val 3 finds
		// "runaru" in slot 3. It shows chara_runaru, hides chara_runaru2 and empties slot 3.
		if (this.desk_val == 0)
		{
			// These comparisons run before any array edit, so they see the slot's previous
			// occupant. String == compares by value. A null, empty or unlisted name matches none
			// of the ten checks, which leaves chara_runaru2 as the only change in visibility.
			if (this.desk_chara[0] == "runaru")
			{
				// When runaru already sits at this desk, this undoes the reset above: chara_runaru
				// reappears and chara_runaru2 is hidden, matching the slot being emptied by the
				// toggle below.
				this.chara_runaru.SetActive(true);
				this.chara_runaru2.SetActive(false);
			}
			if (this.desk_chara[0] == "dornemex")
			{
				// A displaced character gets its chara_X object shown and its chara_X2 object
				// hidden. Nothing in this coroutine reverses that later when runaru leaves the
				// desk again.
				this.chara_dornemex.SetActive(true);
				this.chara_dornemex2.SetActive(false);
			}
			if (this.desk_chara[0] == "takuto")
			{
				this.chara_takuto.SetActive(true);
				this.chara_takuto2.SetActive(false);
			}
			if (this.desk_chara[0] == "lcium")
			{
				this.chara_lcium.SetActive(true);
				this.chara_lcium2.SetActive(false);
			}
			if (this.desk_chara[0] == "bucyo")
			{
				this.chara_bucyo.SetActive(true);
				this.chara_bucyo2.SetActive(false);
			}
			if (this.desk_chara[0] == "kasumi")
			{
				this.chara_kasumi.SetActive(true);
				this.chara_kasumi2.SetActive(false);
			}
			if (this.desk_chara[0] == "minami")
			{
				this.chara_minami.SetActive(true);
				this.chara_minami2.SetActive(false);
			}
			if (this.desk_chara[0] == "miwa")
			{
				this.chara_miwa.SetActive(true);
				this.chara_miwa2.SetActive(false);
			}
			if (this.desk_chara[0] == "homare")
			{
				this.chara_homare.SetActive(true);
				this.chara_homare2.SetActive(false);
			}
			if (this.desk_chara[0] == "kaicyo")
			{
				this.chara_kaicyo.SetActive(true);
				this.chara_kaicyo2.SetActive(false);
			}
			// The clearing pass visits every index except the chosen one, so "runaru" is left in
			// at most the chosen slot once the branch ends. Index 0 is handled by the toggle in
			// this branch, so the pass starts at 1.
			if (this.desk_chara[1] == "runaru")
			{
				this.desk_chara[1] = string.Empty;
			}
			if (this.desk_chara[2] == "runaru")
			{
				this.desk_chara[2] = string.Empty;
			}
			if (this.desk_chara[3] == "runaru")
			{
				this.desk_chara[3] = string.Empty;
			}
			if (this.desk_chara[4] == "runaru")
			{
				this.desk_chara[4] = string.Empty;
			}
			if (this.desk_chara[5] == "runaru")
			{
				this.desk_chara[5] = string.Empty;
			}
			if (this.desk_chara[6] == "runaru")
			{
				this.desk_chara[6] = string.Empty;
			}
			if (this.desk_chara[7] == "runaru")
			{
				this.desk_chara[7] = string.Empty;
			}
			if (this.desk_chara[8] == "runaru")
			{
				this.desk_chara[8] = string.Empty;
			}
			if (this.desk_chara[9] == "runaru")
			{
				this.desk_chara[9] = string.Empty;
			}
			// This toggle reads a slot the clearing pass never touched, so it sees the original
			// value. "runaru" becomes empty. Any other value, including null or another
			// character's name, is overwritten with "runaru".
			if (this.desk_chara[0] == "runaru")
			{
				this.desk_chara[0] = string.Empty;
			}
			else
			{
				this.desk_chara[0] = "runaru";
			}
			// chara_runaru2 is repositioned even when the toggle just emptied the slot and the
			// object was hidden above. Its transform therefore always holds the coordinates of the
			// last desk chosen from 0 to 9.
			this.chara_runaru2.transform.position = new Vector3(-2.826f, -0.06f, 15.045f);
			// Desks 0 to 4 all use a 55 degree Y rotation, and desks 5 to 9 use -135 degrees,
			// exactly 180 degrees apart. Every desk shares y = -0.06.
			this.chara_runaru2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
		}
		// Same three steps for desk 1: swap the previous occupant's objects, clear "runaru"
		// elsewhere, then toggle slot 1 and move chara_runaru2.
		if (this.desk_val == 1)
		{
			if (this.desk_chara[1] == "runaru")
			{
				this.chara_runaru.SetActive(true);
				this.chara_runaru2.SetActive(false);
			}
			if (this.desk_chara[1] == "dornemex")
			{
				this.chara_dornemex.SetActive(true);
				this.chara_dornemex2.SetActive(false);
			}
			if (this.desk_chara[1] == "takuto")
			{
				this.chara_takuto.SetActive(true);
				this.chara_takuto2.SetActive(false);
			}
			if (this.desk_chara[1] == "lcium")
			{
				this.chara_lcium.SetActive(true);
				this.chara_lcium2.SetActive(false);
			}
			if (this.desk_chara[1] == "bucyo")
			{
				this.chara_bucyo.SetActive(true);
				this.chara_bucyo2.SetActive(false);
			}
			if (this.desk_chara[1] == "kasumi")
			{
				this.chara_kasumi.SetActive(true);
				this.chara_kasumi2.SetActive(false);
			}
			if (this.desk_chara[1] == "minami")
			{
				this.chara_minami.SetActive(true);
				this.chara_minami2.SetActive(false);
			}
			if (this.desk_chara[1] == "miwa")
			{
				this.chara_miwa.SetActive(true);
				this.chara_miwa2.SetActive(false);
			}
			if (this.desk_chara[1] == "homare")
			{
				this.chara_homare.SetActive(true);
				this.chara_homare2.SetActive(false);
			}
			if (this.desk_chara[1] == "kaicyo")
			{
				this.chara_kaicyo.SetActive(true);
				this.chara_kaicyo2.SetActive(false);
			}
			// Index 1 is the chosen slot in this branch, so the clearing pass checks index 0 first
			// and skips 1. This keeps the one-"runaru" rule.
			if (this.desk_chara[0] == "runaru")
			{
				this.desk_chara[0] = string.Empty;
			}
			if (this.desk_chara[2] == "runaru")
			{
				this.desk_chara[2] = string.Empty;
			}
			if (this.desk_chara[3] == "runaru")
			{
				this.desk_chara[3] = string.Empty;
			}
			if (this.desk_chara[4] == "runaru")
			{
				this.desk_chara[4] = string.Empty;
			}
			if (this.desk_chara[5] == "runaru")
			{
				this.desk_chara[5] = string.Empty;
			}
			if (this.desk_chara[6] == "runaru")
			{
				this.desk_chara[6] = string.Empty;
			}
			if (this.desk_chara[7] == "runaru")
			{
				this.desk_chara[7] = string.Empty;
			}
			if (this.desk_chara[8] == "runaru")
			{
				this.desk_chara[8] = string.Empty;
			}
			if (this.desk_chara[9] == "runaru")
			{
				this.desk_chara[9] = string.Empty;
			}
			if (this.desk_chara[1] == "runaru")
			{
				this.desk_chara[1] = string.Empty;
			}
			else
			{
				this.desk_chara[1] = "runaru";
			}
			// From desk 0 (-2.826, 15.045) to desk 1 (-2.22, 14.252) in x and z, the step is
			// +0.606 in x and -0.793 in z. Desks 2 to 4 continue in roughly that direction.
			this.chara_runaru2.transform.position = new Vector3(-2.22f, -0.06f, 14.252f);
			this.chara_runaru2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
		}
		// Desk 2 branch; only the chosen index and the coordinates differ from the blocks above.
		if (this.desk_val == 2)
		{
			if (this.desk_chara[2] == "runaru")
			{
				this.chara_runaru.SetActive(true);
				this.chara_runaru2.SetActive(false);
			}
			if (this.desk_chara[2] == "dornemex")
			{
				this.chara_dornemex.SetActive(true);
				this.chara_dornemex2.SetActive(false);
			}
			if (this.desk_chara[2] == "takuto")
			{
				this.chara_takuto.SetActive(true);
				this.chara_takuto2.SetActive(false);
			}
			if (this.desk_chara[2] == "lcium")
			{
				this.chara_lcium.SetActive(true);
				this.chara_lcium2.SetActive(false);
			}
			if (this.desk_chara[2] == "bucyo")
			{
				this.chara_bucyo.SetActive(true);
				this.chara_bucyo2.SetActive(false);
			}
			if (this.desk_chara[2] == "kasumi")
			{
				this.chara_kasumi.SetActive(true);
				this.chara_kasumi2.SetActive(false);
			}
			if (this.desk_chara[2] == "minami")
			{
				this.chara_minami.SetActive(true);
				this.chara_minami2.SetActive(false);
			}
			if (this.desk_chara[2] == "miwa")
			{
				this.chara_miwa.SetActive(true);
				this.chara_miwa2.SetActive(false);
			}
			if (this.desk_chara[2] == "homare")
			{
				this.chara_homare.SetActive(true);
				this.chara_homare2.SetActive(false);
			}
			if (this.desk_chara[2] == "kaicyo")
			{
				this.chara_kaicyo.SetActive(true);
				this.chara_kaicyo2.SetActive(false);
			}
			// The clearing order places the chosen index last and moves index 0 into its position.
			// The order does not affect the result, because each slot is checked on its own.
			if (this.desk_chara[1] == "runaru")
			{
				this.desk_chara[1] = string.Empty;
			}
			if (this.desk_chara[0] == "runaru")
			{
				this.desk_chara[0] = string.Empty;
			}
			if (this.desk_chara[3] == "runaru")
			{
				this.desk_chara[3] = string.Empty;
			}
			if (this.desk_chara[4] == "runaru")
			{
				this.desk_chara[4] = string.Empty;
			}
			if (this.desk_chara[5] == "runaru")
			{
				this.desk_chara[5] = string.Empty;
			}
			if (this.desk_chara[6] == "runaru")
			{
				this.desk_chara[6] = string.Empty;
			}
			if (this.desk_chara[7] == "runaru")
			{
				this.desk_chara[7] = string.Empty;
			}
			if (this.desk_chara[8] == "runaru")
			{
				this.desk_chara[8] = string.Empty;
			}
			if (this.desk_chara[9] == "runaru")
			{
				this.desk_chara[9] = string.Empty;
			}
			if (this.desk_chara[2] == "runaru")
			{
				this.desk_chara[2] = string.Empty;
			}
			else
			{
				this.desk_chara[2] = "runaru";
			}
			// Desk 2 at (-1.675, 13.434) lies about 0.55 in x and 0.82 in z from desk 1.
			this.chara_runaru2.transform.position = new Vector3(-1.675f, -0.06f, 13.434f);
			this.chara_runaru2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
		}
		// Desk 3 branch, with the same read, clear and toggle order as above.
		if (this.desk_val == 3)
		{
			if (this.desk_chara[3] == "runaru")
			{
				this.chara_runaru.SetActive(true);
				this.chara_runaru2.SetActive(false);
			}
			if (this.desk_chara[3] == "dornemex")
			{
				this.chara_dornemex.SetActive(true);
				this.chara_dornemex2.SetActive(false);
			}
			if (this.desk_chara[3] == "takuto")
			{
				this.chara_takuto.SetActive(true);
				this.chara_takuto2.SetActive(false);
			}
			if (this.desk_chara[3] == "lcium")
			{
				this.chara_lcium.SetActive(true);
				this.chara_lcium2.SetActive(false);
			}
			if (this.desk_chara[3] == "bucyo")
			{
				this.chara_bucyo.SetActive(true);
				this.chara_bucyo2.SetActive(false);
			}
			if (this.desk_chara[3] == "kasumi")
			{
				this.chara_kasumi.SetActive(true);
				this.chara_kasumi2.SetActive(false);
			}
			if (this.desk_chara[3] == "minami")
			{
				this.chara_minami.SetActive(true);
				this.chara_minami2.SetActive(false);
			}
			if (this.desk_chara[3] == "miwa")
			{
				this.chara_miwa.SetActive(true);
				this.chara_miwa2.SetActive(false);
			}
			if (this.desk_chara[3] == "homare")
			{
				this.chara_homare.SetActive(true);
				this.chara_homare2.SetActive(false);
			}
			if (this.desk_chara[3] == "kaicyo")
			{
				this.chara_kaicyo.SetActive(true);
				this.chara_kaicyo2.SetActive(false);
			}
			if (this.desk_chara[1] == "runaru")
			{
				this.desk_chara[1] = string.Empty;
			}
			if (this.desk_chara[2] == "runaru")
			{
				this.desk_chara[2] = string.Empty;
			}
			if (this.desk_chara[0] == "runaru")
			{
				this.desk_chara[0] = string.Empty;
			}
			if (this.desk_chara[4] == "runaru")
			{
				this.desk_chara[4] = string.Empty;
			}
			if (this.desk_chara[5] == "runaru")
			{
				this.desk_chara[5] = string.Empty;
			}
			if (this.desk_chara[6] == "runaru")
			{
				this.desk_chara[6] = string.Empty;
			}
			if (this.desk_chara[7] == "runaru")
			{
				this.desk_chara[7] = string.Empty;
			}
			if (this.desk_chara[8] == "runaru")
			{
				this.desk_chara[8] = string.Empty;
			}
			if (this.desk_chara[9] == "runaru")
			{
				this.desk_chara[9] = string.Empty;
			}
			if (this.desk_chara[3] == "runaru")
			{
				this.desk_chara[3] = string.Empty;
			}
			else
			{
				this.desk_chara[3] = "runaru";
			}
			// Desk 3 coordinates, still facing 55 degrees.
			this.chara_runaru2.transform.position = new Vector3(-1.101f, -0.06f, 12.708f);
			this.chara_runaru2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
		}
		// Desk 4 branch, the last of the group that faces 55 degrees.
		if (this.desk_val == 4)
		{
			if (this.desk_chara[4] == "runaru")
			{
				this.chara_runaru.SetActive(true);
				this.chara_runaru2.SetActive(false);
			}
			if (this.desk_chara[4] == "dornemex")
			{
				this.chara_dornemex.SetActive(true);
				this.chara_dornemex2.SetActive(false);
			}
			if (this.desk_chara[4] == "takuto")
			{
				this.chara_takuto.SetActive(true);
				this.chara_takuto2.SetActive(false);
			}
			if (this.desk_chara[4] == "lcium")
			{
				this.chara_lcium.SetActive(true);
				this.chara_lcium2.SetActive(false);
			}
			if (this.desk_chara[4] == "bucyo")
			{
				this.chara_bucyo.SetActive(true);
				this.chara_bucyo2.SetActive(false);
			}
			if (this.desk_chara[4] == "kasumi")
			{
				this.chara_kasumi.SetActive(true);
				this.chara_kasumi2.SetActive(false);
			}
			if (this.desk_chara[4] == "minami")
			{
				this.chara_minami.SetActive(true);
				this.chara_minami2.SetActive(false);
			}
			if (this.desk_chara[4] == "miwa")
			{
				this.chara_miwa.SetActive(true);
				this.chara_miwa2.SetActive(false);
			}
			if (this.desk_chara[4] == "homare")
			{
				this.chara_homare.SetActive(true);
				this.chara_homare2.SetActive(false);
			}
			if (this.desk_chara[4] == "kaicyo")
			{
				this.chara_kaicyo.SetActive(true);
				this.chara_kaicyo2.SetActive(false);
			}
			if (this.desk_chara[1] == "runaru")
			{
				this.desk_chara[1] = string.Empty;
			}
			if (this.desk_chara[2] == "runaru")
			{
				this.desk_chara[2] = string.Empty;
			}
			if (this.desk_chara[3] == "runaru")
			{
				this.desk_chara[3] = string.Empty;
			}
			if (this.desk_chara[0] == "runaru")
			{
				this.desk_chara[0] = string.Empty;
			}
			if (this.desk_chara[5] == "runaru")
			{
				this.desk_chara[5] = string.Empty;
			}
			if (this.desk_chara[6] == "runaru")
			{
				this.desk_chara[6] = string.Empty;
			}
			if (this.desk_chara[7] == "runaru")
			{
				this.desk_chara[7] = string.Empty;
			}
			if (this.desk_chara[8] == "runaru")
			{
				this.desk_chara[8] = string.Empty;
			}
			if (this.desk_chara[9] == "runaru")
			{
				this.desk_chara[9] = string.Empty;
			}
			if (this.desk_chara[4] == "runaru")
			{
				this.desk_chara[4] = string.Empty;
			}
			else
			{
				this.desk_chara[4] = "runaru";
			}
			// Desk 4 at (-0.567, 11.893) closes the first row of five positions.
			this.chara_runaru2.transform.position = new Vector3(-0.567f, -0.06f, 11.893f);
			this.chara_runaru2.transform.rotation = Quaternion.Euler(new Vector3(0f, 55f, 0f));
		}
		// Desk 5 starts the second group. Its position (0.947, 17.566) is not adjacent to desk 4,
		// and its rotation flips to -135 degrees.
		if (this.desk_val == 5)
		{
			if (this.desk_chara[5] == "runaru")
			{
				this.chara_runaru.SetActive(true);
				this.chara_runaru2.SetActive(false);
			}
			if (this.desk_chara[5] == "dornemex")
			{
				this.chara_dornemex.SetActive(true);
				this.chara_dornemex2.SetActive(false);
			}
			if (this.desk_chara[5] == "takuto")
			{
				this.chara_takuto.SetActive(true);
				this.chara_takuto2.SetActive(false);
			}
			if (this.desk_chara[5] == "lcium")
			{
				this.chara_lcium.SetActive(true);
				this.chara_lcium2.SetActive(false);
			}
			if (this.desk_chara[5] == "bucyo")
			{
				this.chara_bucyo.SetActive(true);
				this.chara_bucyo2.SetActive(false);
			}
			if (this.desk_chara[5] == "kasumi")
			{
				this.chara_kasumi.SetActive(true);
				this.chara_kasumi2.SetActive(false);
			}
			if (this.desk_chara[5] == "minami")
			{
				this.chara_minami.SetActive(true);
				this.chara_minami2.SetActive(false);
			}
			if (this.desk_chara[5] == "miwa")
			{
				this.chara_miwa.SetActive(true);
				this.chara_miwa2.SetActive(false);
			}
			if (this.desk_chara[5] == "homare")
			{
				this.chara_homare.SetActive(true);
				this.chara_homare2.SetActive(false);
			}
			if (this.desk_chara[5] == "kaicyo")
			{
				this.chara_kaicyo.SetActive(true);
				this.chara_kaicyo2.SetActive(false);
			}
			if (this.desk_chara[1] == "runaru")
			{
				this.desk_chara[1] = string.Empty;
			}
			if (this.desk_chara[2] == "runaru")
			{
				this.desk_chara[2] = string.Empty;
			}
			if (this.desk_chara[3] == "runaru")
			{
				this.desk_chara[3] = string.Empty;
			}
			if (this.desk_chara[4] == "runaru")
			{
				this.desk_chara[4] = string.Empty;
			}
			if (this.desk_chara[0] == "runaru")
			{
				this.desk_chara[0] = string.Empty;
			}
			if (this.desk_chara[6] == "runaru")
			{
				this.desk_chara[6] = string.Empty;
			}
			if (this.desk_chara[7] == "runaru")
			{
				this.desk_chara[7] = string.Empty;
			}
			if (this.desk_chara[8] == "runaru")
			{
				this.desk_chara[8] = string.Empty;
			}
			if (this.desk_chara[9] == "runaru")
			{
				this.desk_chara[9] = string.Empty;
			}
			if (this.desk_chara[5] == "runaru")
			{
				this.desk_chara[5] = string.Empty;
			}
			else
			{
				// As in every branch, a slot that held any other name is overwritten here. The
				// displaced character's name is not moved to another slot.
				this.desk_chara[5] = "runaru";
			}
			// From desk 5 (0.947, 17.566) to desk 6 (1.54, 16.8), the step is +0.593 in x and
			// -0.766 in z. This is close to the first row's step, so the two rows run parallel.
			this.chara_runaru2.transform.position = new Vector3(0.947f, -0.06f, 17.566f);
			this.chara_runaru2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
		}
		// Desk 6 branch, with the same steps.
		if (this.desk_val == 6)
		{
			if (this.desk_chara[6] == "runaru")
			{
				this.chara_runaru.SetActive(true);
				this.chara_runaru2.SetActive(false);
			}
			if (this.desk_chara[6] == "dornemex")
			{
				this.chara_dornemex.SetActive(true);
				this.chara_dornemex2.SetActive(false);
			}
			if (this.desk_chara[6] == "takuto")
			{
				this.chara_takuto.SetActive(true);
				this.chara_takuto2.SetActive(false);
			}
			if (this.desk_chara[6] == "lcium")
			{
				this.chara_lcium.SetActive(true);
				this.chara_lcium2.SetActive(false);
			}
			if (this.desk_chara[6] == "bucyo")
			{
				this.chara_bucyo.SetActive(true);
				this.chara_bucyo2.SetActive(false);
			}
			if (this.desk_chara[6] == "kasumi")
			{
				this.chara_kasumi.SetActive(true);
				this.chara_kasumi2.SetActive(false);
			}
			if (this.desk_chara[6] == "minami")
			{
				this.chara_minami.SetActive(true);
				this.chara_minami2.SetActive(false);
			}
			if (this.desk_chara[6] == "miwa")
			{
				this.chara_miwa.SetActive(true);
				this.chara_miwa2.SetActive(false);
			}
			if (this.desk_chara[6] == "homare")
			{
				this.chara_homare.SetActive(true);
				this.chara_homare2.SetActive(false);
			}
			if (this.desk_chara[6] == "kaicyo")
			{
				this.chara_kaicyo.SetActive(true);
				this.chara_kaicyo2.SetActive(false);
			}
			if (this.desk_chara[1] == "runaru")
			{
				this.desk_chara[1] = string.Empty;
			}
			if (this.desk_chara[2] == "runaru")
			{
				this.desk_chara[2] = string.Empty;
			}
			if (this.desk_chara[3] == "runaru")
			{
				this.desk_chara[3] = string.Empty;
			}
			if (this.desk_chara[4] == "runaru")
			{
				this.desk_chara[4] = string.Empty;
			}
			if (this.desk_chara[5] == "runaru")
			{
				this.desk_chara[5] = string.Empty;
			}
			if (this.desk_chara[0] == "runaru")
			{
				this.desk_chara[0] = string.Empty;
			}
			if (this.desk_chara[7] == "runaru")
			{
				this.desk_chara[7] = string.Empty;
			}
			if (this.desk_chara[8] == "runaru")
			{
				this.desk_chara[8] = string.Empty;
			}
			if (this.desk_chara[9] == "runaru")
			{
				this.desk_chara[9] = string.Empty;
			}
			if (this.desk_chara[6] == "runaru")
			{
				this.desk_chara[6] = string.Empty;
			}
			else
			{
				this.desk_chara[6] = "runaru";
			}
			// Desk 6 coordinates, facing -135 degrees like the rest of the second group.
			this.chara_runaru2.transform.position = new Vector3(1.54f, -0.06f, 16.8f);
			this.chara_runaru2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
		}
		// Desk 7 branch, with the same steps.
		if (this.desk_val == 7)
		{
			if (this.desk_chara[7] == "runaru")
			{
				this.chara_runaru.SetActive(true);
				this.chara_runaru2.SetActive(false);
			}
			if (this.desk_chara[7] == "dornemex")
			{
				this.chara_dornemex.SetActive(true);
				this.chara_dornemex2.SetActive(false);
			}
			if (this.desk_chara[7] == "takuto")
			{
				this.chara_takuto.SetActive(true);
				this.chara_takuto2.SetActive(false);
			}
			if (this.desk_chara[7] == "lcium")
			{
				this.chara_lcium.SetActive(true);
				this.chara_lcium2.SetActive(false);
			}
			if (this.desk_chara[7] == "bucyo")
			{
				this.chara_bucyo.SetActive(true);
				this.chara_bucyo2.SetActive(false);
			}
			if (this.desk_chara[7] == "kasumi")
			{
				this.chara_kasumi.SetActive(true);
				this.chara_kasumi2.SetActive(false);
			}
			if (this.desk_chara[7] == "minami")
			{
				this.chara_minami.SetActive(true);
				this.chara_minami2.SetActive(false);
			}
			if (this.desk_chara[7] == "miwa")
			{
				this.chara_miwa.SetActive(true);
				this.chara_miwa2.SetActive(false);
			}
			if (this.desk_chara[7] == "homare")
			{
				this.chara_homare.SetActive(true);
				this.chara_homare2.SetActive(false);
			}
			if (this.desk_chara[7] == "kaicyo")
			{
				this.chara_kaicyo.SetActive(true);
				this.chara_kaicyo2.SetActive(false);
			}
			if (this.desk_chara[1] == "runaru")
			{
				this.desk_chara[1] = string.Empty;
			}
			if (this.desk_chara[2] == "runaru")
			{
				this.desk_chara[2] = string.Empty;
			}
			if (this.desk_chara[3] == "runaru")
			{
				this.desk_chara[3] = string.Empty;
			}
			if (this.desk_chara[4] == "runaru")
			{
				this.desk_chara[4] = string.Empty;
			}
			if (this.desk_chara[5] == "runaru")
			{
				this.desk_chara[5] = string.Empty;
			}
			if (this.desk_chara[6] == "runaru")
			{
				this.desk_chara[6] = string.Empty;
			}
			if (this.desk_chara[0] == "runaru")
			{
				this.desk_chara[0] = string.Empty;
			}
			if (this.desk_chara[8] == "runaru")
			{
				this.desk_chara[8] = string.Empty;
			}
			if (this.desk_chara[9] == "runaru")
			{
				this.desk_chara[9] = string.Empty;
			}
			if (this.desk_chara[7] == "runaru")
			{
				this.desk_chara[7] = string.Empty;
			}
			else
			{
				this.desk_chara[7] = "runaru";
			}
			// Desk 7 at (2.03, 16.014).
			this.chara_runaru2.transform.position = new Vector3(2.03f, -0.06f, 16.014f);
			this.chara_runaru2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
		}
		// Desk 8 branch, with the same steps.
		if (this.desk_val == 8)
		{
			if (this.desk_chara[8] == "runaru")
			{
				this.chara_runaru.SetActive(true);
				this.chara_runaru2.SetActive(false);
			}
			if (this.desk_chara[8] == "dornemex")
			{
				this.chara_dornemex.SetActive(true);
				this.chara_dornemex2.SetActive(false);
			}
			if (this.desk_chara[8] == "takuto")
			{
				this.chara_takuto.SetActive(true);
				this.chara_takuto2.SetActive(false);
			}
			if (this.desk_chara[8] == "lcium")
			{
				this.chara_lcium.SetActive(true);
				this.chara_lcium2.SetActive(false);
			}
			if (this.desk_chara[8] == "bucyo")
			{
				this.chara_bucyo.SetActive(true);
				this.chara_bucyo2.SetActive(false);
			}
			if (this.desk_chara[8] == "kasumi")
			{
				this.chara_kasumi.SetActive(true);
				this.chara_kasumi2.SetActive(false);
			}
			if (this.desk_chara[8] == "minami")
			{
				this.chara_minami.SetActive(true);
				this.chara_minami2.SetActive(false);
			}
			if (this.desk_chara[8] == "miwa")
			{
				this.chara_miwa.SetActive(true);
				this.chara_miwa2.SetActive(false);
			}
			if (this.desk_chara[8] == "homare")
			{
				this.chara_homare.SetActive(true);
				this.chara_homare2.SetActive(false);
			}
			if (this.desk_chara[8] == "kaicyo")
			{
				this.chara_kaicyo.SetActive(true);
				this.chara_kaicyo2.SetActive(false);
			}
			if (this.desk_chara[1] == "runaru")
			{
				this.desk_chara[1] = string.Empty;
			}
			if (this.desk_chara[2] == "runaru")
			{
				this.desk_chara[2] = string.Empty;
			}
			if (this.desk_chara[3] == "runaru")
			{
				this.desk_chara[3] = string.Empty;
			}
			if (this.desk_chara[4] == "runaru")
			{
				this.desk_chara[4] = string.Empty;
			}
			if (this.desk_chara[5] == "runaru")
			{
				this.desk_chara[5] = string.Empty;
			}
			if (this.desk_chara[6] == "runaru")
			{
				this.desk_chara[6] = string.Empty;
			}
			if (this.desk_chara[7] == "runaru")
			{
				this.desk_chara[7] = string.Empty;
			}
			if (this.desk_chara[0] == "runaru")
			{
				this.desk_chara[0] = string.Empty;
			}
			if (this.desk_chara[9] == "runaru")
			{
				this.desk_chara[9] = string.Empty;
			}
			if (this.desk_chara[8] == "runaru")
			{
				this.desk_chara[8] = string.Empty;
			}
			else
			{
				this.desk_chara[8] = "runaru";
			}
			// Desk 8 at (2.592, 15.246).
			this.chara_runaru2.transform.position = new Vector3(2.592f, -0.06f, 15.246f);
			this.chara_runaru2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
		}
		// Desk 9 branch, the last valid desk_val. Values of 10 or more select nothing.
		if (this.desk_val == 9)
		{
			if (this.desk_chara[9] == "runaru")
			{
				this.chara_runaru.SetActive(true);
				this.chara_runaru2.SetActive(false);
			}
			if (this.desk_chara[9] == "dornemex")
			{
				this.chara_dornemex.SetActive(true);
				this.chara_dornemex2.SetActive(false);
			}
			if (this.desk_chara[9] == "takuto")
			{
				this.chara_takuto.SetActive(true);
				this.chara_takuto2.SetActive(false);
			}
			if (this.desk_chara[9] == "lcium")
			{
				this.chara_lcium.SetActive(true);
				this.chara_lcium2.SetActive(false);
			}
			if (this.desk_chara[9] == "bucyo")
			{
				this.chara_bucyo.SetActive(true);
				this.chara_bucyo2.SetActive(false);
			}
			if (this.desk_chara[9] == "kasumi")
			{
				this.chara_kasumi.SetActive(true);
				this.chara_kasumi2.SetActive(false);
			}
			if (this.desk_chara[9] == "minami")
			{
				this.chara_minami.SetActive(true);
				this.chara_minami2.SetActive(false);
			}
			if (this.desk_chara[9] == "miwa")
			{
				this.chara_miwa.SetActive(true);
				this.chara_miwa2.SetActive(false);
			}
			if (this.desk_chara[9] == "homare")
			{
				this.chara_homare.SetActive(true);
				this.chara_homare2.SetActive(false);
			}
			if (this.desk_chara[9] == "kaicyo")
			{
				this.chara_kaicyo.SetActive(true);
				this.chara_kaicyo2.SetActive(false);
			}
			if (this.desk_chara[1] == "runaru")
			{
				this.desk_chara[1] = string.Empty;
			}
			if (this.desk_chara[2] == "runaru")
			{
				this.desk_chara[2] = string.Empty;
			}
			if (this.desk_chara[3] == "runaru")
			{
				this.desk_chara[3] = string.Empty;
			}
			if (this.desk_chara[4] == "runaru")
			{
				this.desk_chara[4] = string.Empty;
			}
			if (this.desk_chara[5] == "runaru")
			{
				this.desk_chara[5] = string.Empty;
			}
			if (this.desk_chara[6] == "runaru")
			{
				this.desk_chara[6] = string.Empty;
			}
			if (this.desk_chara[7] == "runaru")
			{
				this.desk_chara[7] = string.Empty;
			}
			if (this.desk_chara[8] == "runaru")
			{
				this.desk_chara[8] = string.Empty;
			}
			if (this.desk_chara[0] == "runaru")
			{
				this.desk_chara[0] = string.Empty;
			}
			if (this.desk_chara[9] == "runaru")
			{
				this.desk_chara[9] = string.Empty;
			}
			else
			{
				// After this, slot 9 holds "runaru" and every other slot has been cleared of it.
				this.desk_chara[9] = "runaru";
			}
			// Desk 9 at (3.14, 14.51) ends the second row.
			this.chara_runaru2.transform.position = new Vector3(3.14f, -0.06f, 14.51f);
			this.chara_runaru2.transform.rotation = Quaternion.Euler(new Vector3(0f, -135f, 0f));
		}
		// The branches contain no yields, so all object and array changes are finished before this
		// reverse play starts on the tween stored in ef2.
		this.ef2.Play(false);
		// fadein is switched off after this fixed 0.5 second scaled wait, whatever the tween's own
		// duration is.
		yield return new WaitForSeconds(0.5f);
		this.fadein.SetActive(false);
		// cicon and flame are shown and flame04 hidden once the fade ends. chara_sel, hidden at
		// the start, stays hidden.
		this.cicon.SetActive(true);
		this.flame.SetActive(true);
		this.flame04.SetActive(false);
		// SpeakFalse runs after the UI objects are set and before gameflag[10] is restored.
		this.SpeakFalse();
		// gameflag[10] becomes true again only here, as the final step. Code that waits on this
		// flag resumes only after the whole fade, swap and UI restore have completed.
		this.js.gameflag[10] = true;
		yield break;
	}
}
