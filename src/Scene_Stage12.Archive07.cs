/*
 * Seats the character recorded as "kasumi" at the desk chosen by desk_val, or takes her off that
 * desk if she is already there, while the fadein overlay is shown. The coroutine plays BGM 32,
 * hides chara_sel, plays the fadein TweenAlpha forward and waits. It then swaps the seats: the
 * character named in desk_chara[desk_val] is switched back to its first object and its second
 * object is hidden, every other slot holding "kasumi" is emptied, the chosen slot is toggled to or
 * from "kasumi", and chara_kasumi2 is moved to that desk's spot. Afterwards it reverses the tween,
 * restores cicon and flame, hides flame04, calls SpeakFalse and sets js.gameflag[10] back to true.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour
{
	/// <summary>
	/// Coroutine, so it only runs its waits when started through StartCoroutine. It reads and
	/// writes desk_chara at indices 0 through 9, so that array needs at least ten entries. desk_val
	/// picks which desk's branch runs. Every chara_* object, fadein, cicon, flame, flame04 and
	/// chara_sel must be assigned before it starts.
	/// </summary>
	public virtual IEnumerator Archive07()
	{
		// Stays false for the whole run and is set back to true only on the last line. If the
		// coroutine is stopped during either wait, the flag stays false.
		js.gameflag[10] = false;
		BGMplay(32);
		chara_sel.SetActive(false);
		// The TweenAlpha is fetched again on each run and stored in the shared field ef2. The same
		// reference is played in reverse near the end, so fadein must carry a TweenAlpha
		// component, or both Play calls fail on a null ef2.
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		// Plays the alpha tween forward before the overlay object is switched on, so it is already
		// running when fadein becomes active.
		ef2.Play(true);
		fadein.SetActive(true);
		// All seat changes below happen only after this 0.7-second wait. From here until the next
		// yield, the code runs inside a single frame.
		yield return new WaitForSeconds(0.7f);
		// Default outcome: kasumi's first object is hidden and her second, desk-placed object is
		// shown. The chosen desk's branch reverses this when she was already seated there. If
		// desk_val is outside 0 to 9, no branch runs: this state stays, and desk_chara is left
		// unchanged.
		chara_kasumi.SetActive(false);
		chara_kasumi2.SetActive(true);
		// Desk 0 branch. The other nine branches follow the same three steps with their own index:
		// release the current occupant, remove kasumi from every other slot, then toggle the
		// chosen slot.
		if (desk_val == 0)
		{
			// Releases whoever sits at desk 0: that character's first object is turned on and its
			// second object off. Only the ten listed names match, so an empty, null or unknown
			// slot changes nothing. When the slot holds "kasumi", this undoes the swap made just
			// after the wait, so she ends up standing again.
			if (desk_chara[0] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if (desk_chara[0] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if (desk_chara[0] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if (desk_chara[0] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if (desk_chara[0] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if (desk_chara[0] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if (desk_chara[0] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if (desk_chara[0] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if (desk_chara[0] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if (desk_chara[0] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			// Clears "kasumi" from each slot except 0, which keeps her name in at most one slot.
			// Slot 0 is skipped here because the toggle below decides it.
			if (desk_chara[1] == "kasumi")
			{
				desk_chara[1] = string.Empty;
			}
			if (desk_chara[2] == "kasumi")
			{
				desk_chara[2] = string.Empty;
			}
			if (desk_chara[3] == "kasumi")
			{
				desk_chara[3] = string.Empty;
			}
			if (desk_chara[4] == "kasumi")
			{
				desk_chara[4] = string.Empty;
			}
			if (desk_chara[5] == "kasumi")
			{
				desk_chara[5] = string.Empty;
			}
			if (desk_chara[6] == "kasumi")
			{
				desk_chara[6] = string.Empty;
			}
			if (desk_chara[7] == "kasumi")
			{
				desk_chara[7] = string.Empty;
			}
			if (desk_chara[8] == "kasumi")
			{
				desk_chara[8] = string.Empty;
			}
			if (desk_chara[9] == "kasumi")
			{
				desk_chara[9] = string.Empty;
			}
			// Toggle for slot 0. Example: if slot 0 is "kasumi", it becomes empty and kasumi is
			// left standing. If it is "takuto", takuto was released above, the slot is overwritten
			// with "kasumi", and chara_kasumi2 stays visible at desk 0.
			if (desk_chara[0] == "kasumi")
			{
				desk_chara[0] = string.Empty;
			}
			else
			{
				desk_chara[0] = "kasumi";
			}
			// Desk 0 spot is (-2.826, -0.06, 15.045) with a 55-degree yaw. This is set even when
			// the toggle emptied the slot; chara_kasumi2 is inactive in that case.
			chara_kasumi2.transform.position = new Vector3(-2.826f, -0.06f, 15.045f);
			chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
		}
		// Desk 1 branch: release the occupant of slot 1, clear kasumi from the others, toggle slot
		// 1.
		if (desk_val == 1)
		{
			// Same release chain as desk 0, reading slot 1. A match on "kasumi" reverts her to her
			// first object.
			if (desk_chara[1] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if (desk_chara[1] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if (desk_chara[1] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if (desk_chara[1] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if (desk_chara[1] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if (desk_chara[1] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if (desk_chara[1] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if (desk_chara[1] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if (desk_chara[1] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if (desk_chara[1] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			// The clearing now starts at slot 0 and skips slot 1, which the toggle below handles.
			if (desk_chara[0] == "kasumi")
			{
				desk_chara[0] = string.Empty;
			}
			if (desk_chara[2] == "kasumi")
			{
				desk_chara[2] = string.Empty;
			}
			if (desk_chara[3] == "kasumi")
			{
				desk_chara[3] = string.Empty;
			}
			if (desk_chara[4] == "kasumi")
			{
				desk_chara[4] = string.Empty;
			}
			if (desk_chara[5] == "kasumi")
			{
				desk_chara[5] = string.Empty;
			}
			if (desk_chara[6] == "kasumi")
			{
				desk_chara[6] = string.Empty;
			}
			if (desk_chara[7] == "kasumi")
			{
				desk_chara[7] = string.Empty;
			}
			if (desk_chara[8] == "kasumi")
			{
				desk_chara[8] = string.Empty;
			}
			if (desk_chara[9] == "kasumi")
			{
				desk_chara[9] = string.Empty;
			}
			// If slot 1 held "kasumi" it is emptied, so seating her at the same desk twice takes
			// her off it. Any other value, including empty, is replaced by "kasumi".
			if (desk_chara[1] == "kasumi")
			{
				desk_chara[1] = string.Empty;
			}
			else
			{
				desk_chara[1] = "kasumi";
			}
			// Desk 1 spot (-2.22, -0.06, 14.252), yaw 55. Compared with desk 0, x is about 0.6
			// higher and z about 0.8 lower.
			chara_kasumi2.transform.position = new Vector3(-2.22f, -0.06f, 14.252f);
			chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
		}
		// Desk 2 branch, the same steps on slot 2.
		if (desk_val == 2)
		{
			if (desk_chara[2] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if (desk_chara[2] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if (desk_chara[2] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if (desk_chara[2] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if (desk_chara[2] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if (desk_chara[2] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if (desk_chara[2] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if (desk_chara[2] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if (desk_chara[2] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if (desk_chara[2] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			// Clears kasumi from slots 1, 0 and 3 through 9. The order does not matter, because
			// each check only touches its own slot.
			if (desk_chara[1] == "kasumi")
			{
				desk_chara[1] = string.Empty;
			}
			if (desk_chara[0] == "kasumi")
			{
				desk_chara[0] = string.Empty;
			}
			if (desk_chara[3] == "kasumi")
			{
				desk_chara[3] = string.Empty;
			}
			if (desk_chara[4] == "kasumi")
			{
				desk_chara[4] = string.Empty;
			}
			if (desk_chara[5] == "kasumi")
			{
				desk_chara[5] = string.Empty;
			}
			if (desk_chara[6] == "kasumi")
			{
				desk_chara[6] = string.Empty;
			}
			if (desk_chara[7] == "kasumi")
			{
				desk_chara[7] = string.Empty;
			}
			if (desk_chara[8] == "kasumi")
			{
				desk_chara[8] = string.Empty;
			}
			if (desk_chara[9] == "kasumi")
			{
				desk_chara[9] = string.Empty;
			}
			// Toggle for slot 2: "kasumi" becomes empty, and anything else becomes "kasumi".
			if (desk_chara[2] == "kasumi")
			{
				desk_chara[2] = string.Empty;
			}
			else
			{
				desk_chara[2] = "kasumi";
			}
			// Desk 2 spot (-1.675, -0.06, 13.434), yaw 55.
			chara_kasumi2.transform.position = new Vector3(-1.675f, -0.06f, 13.434f);
			chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
		}
		// Desk 3 branch, the same steps on slot 3.
		if (desk_val == 3)
		{
			if (desk_chara[3] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if (desk_chara[3] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if (desk_chara[3] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if (desk_chara[3] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if (desk_chara[3] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if (desk_chara[3] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if (desk_chara[3] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if (desk_chara[3] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if (desk_chara[3] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if (desk_chara[3] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			// Clears kasumi from every slot except 3.
			if (desk_chara[1] == "kasumi")
			{
				desk_chara[1] = string.Empty;
			}
			if (desk_chara[2] == "kasumi")
			{
				desk_chara[2] = string.Empty;
			}
			if (desk_chara[0] == "kasumi")
			{
				desk_chara[0] = string.Empty;
			}
			if (desk_chara[4] == "kasumi")
			{
				desk_chara[4] = string.Empty;
			}
			if (desk_chara[5] == "kasumi")
			{
				desk_chara[5] = string.Empty;
			}
			if (desk_chara[6] == "kasumi")
			{
				desk_chara[6] = string.Empty;
			}
			if (desk_chara[7] == "kasumi")
			{
				desk_chara[7] = string.Empty;
			}
			if (desk_chara[8] == "kasumi")
			{
				desk_chara[8] = string.Empty;
			}
			if (desk_chara[9] == "kasumi")
			{
				desk_chara[9] = string.Empty;
			}
			// Toggle for slot 3. Example: slot 3 holds "miwa". The chain above shows chara_miwa
			// and hides chara_miwa2, and this line writes "kasumi" over "miwa".
			if (desk_chara[3] == "kasumi")
			{
				desk_chara[3] = string.Empty;
			}
			else
			{
				desk_chara[3] = "kasumi";
			}
			// Desk 3 spot (-1.101, -0.06, 12.708), yaw 55.
			chara_kasumi2.transform.position = new Vector3(-1.101f, -0.06f, 12.708f);
			chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
		}
		// Desk 4 branch, the last desk that uses the 55-degree yaw.
		if (desk_val == 4)
		{
			if (desk_chara[4] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if (desk_chara[4] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if (desk_chara[4] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if (desk_chara[4] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if (desk_chara[4] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if (desk_chara[4] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if (desk_chara[4] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if (desk_chara[4] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if (desk_chara[4] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if (desk_chara[4] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			// Clears kasumi from every slot except 4.
			if (desk_chara[1] == "kasumi")
			{
				desk_chara[1] = string.Empty;
			}
			if (desk_chara[2] == "kasumi")
			{
				desk_chara[2] = string.Empty;
			}
			if (desk_chara[3] == "kasumi")
			{
				desk_chara[3] = string.Empty;
			}
			if (desk_chara[0] == "kasumi")
			{
				desk_chara[0] = string.Empty;
			}
			if (desk_chara[5] == "kasumi")
			{
				desk_chara[5] = string.Empty;
			}
			if (desk_chara[6] == "kasumi")
			{
				desk_chara[6] = string.Empty;
			}
			if (desk_chara[7] == "kasumi")
			{
				desk_chara[7] = string.Empty;
			}
			if (desk_chara[8] == "kasumi")
			{
				desk_chara[8] = string.Empty;
			}
			if (desk_chara[9] == "kasumi")
			{
				desk_chara[9] = string.Empty;
			}
			// Toggle for slot 4.
			if (desk_chara[4] == "kasumi")
			{
				desk_chara[4] = string.Empty;
			}
			else
			{
				desk_chara[4] = "kasumi";
			}
			// Desk 4 spot (-0.567, -0.06, 11.893), yaw 55. Across desks 0 to 4, x rises from
			// -2.826 to -0.567 and z falls from 15.045 to 11.893.
			chara_kasumi2.transform.position = new Vector3(-0.567f, -0.06f, 11.893f);
			chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
		}
		// Desk 5 branch. Desks 5 to 9 keep the same steps but use a different group of positions
		// and a -135-degree yaw.
		if (desk_val == 5)
		{
			// Releases the occupant of slot 5 with the same ten-name chain.
			if (desk_chara[5] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if (desk_chara[5] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if (desk_chara[5] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if (desk_chara[5] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if (desk_chara[5] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if (desk_chara[5] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if (desk_chara[5] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if (desk_chara[5] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if (desk_chara[5] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if (desk_chara[5] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			// Clears kasumi from every slot except 5.
			if (desk_chara[1] == "kasumi")
			{
				desk_chara[1] = string.Empty;
			}
			if (desk_chara[2] == "kasumi")
			{
				desk_chara[2] = string.Empty;
			}
			if (desk_chara[3] == "kasumi")
			{
				desk_chara[3] = string.Empty;
			}
			if (desk_chara[4] == "kasumi")
			{
				desk_chara[4] = string.Empty;
			}
			if (desk_chara[0] == "kasumi")
			{
				desk_chara[0] = string.Empty;
			}
			if (desk_chara[6] == "kasumi")
			{
				desk_chara[6] = string.Empty;
			}
			if (desk_chara[7] == "kasumi")
			{
				desk_chara[7] = string.Empty;
			}
			if (desk_chara[8] == "kasumi")
			{
				desk_chara[8] = string.Empty;
			}
			if (desk_chara[9] == "kasumi")
			{
				desk_chara[9] = string.Empty;
			}
			// Toggle for slot 5.
			if (desk_chara[5] == "kasumi")
			{
				desk_chara[5] = string.Empty;
			}
			else
			{
				desk_chara[5] = "kasumi";
			}
			// Desk 5 spot (0.947, -0.06, 17.566), yaw -135 instead of the 55 used for desks 0 to
			// 4.
			chara_kasumi2.transform.position = new Vector3(0.947f, -0.06f, 17.566f);
			chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
		}
		// Desk 6 branch, the same steps on slot 6.
		if (desk_val == 6)
		{
			if (desk_chara[6] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if (desk_chara[6] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if (desk_chara[6] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if (desk_chara[6] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if (desk_chara[6] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if (desk_chara[6] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if (desk_chara[6] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if (desk_chara[6] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if (desk_chara[6] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if (desk_chara[6] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			// Clears kasumi from every slot except 6.
			if (desk_chara[1] == "kasumi")
			{
				desk_chara[1] = string.Empty;
			}
			if (desk_chara[2] == "kasumi")
			{
				desk_chara[2] = string.Empty;
			}
			if (desk_chara[3] == "kasumi")
			{
				desk_chara[3] = string.Empty;
			}
			if (desk_chara[4] == "kasumi")
			{
				desk_chara[4] = string.Empty;
			}
			if (desk_chara[5] == "kasumi")
			{
				desk_chara[5] = string.Empty;
			}
			if (desk_chara[0] == "kasumi")
			{
				desk_chara[0] = string.Empty;
			}
			if (desk_chara[7] == "kasumi")
			{
				desk_chara[7] = string.Empty;
			}
			if (desk_chara[8] == "kasumi")
			{
				desk_chara[8] = string.Empty;
			}
			if (desk_chara[9] == "kasumi")
			{
				desk_chara[9] = string.Empty;
			}
			// Toggle for slot 6.
			if (desk_chara[6] == "kasumi")
			{
				desk_chara[6] = string.Empty;
			}
			else
			{
				desk_chara[6] = "kasumi";
			}
			// Desk 6 spot (1.54, -0.06, 16.8), yaw -135.
			chara_kasumi2.transform.position = new Vector3(1.54f, -0.06f, 16.8f);
			chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
		}
		// Desk 7 branch, the same steps on slot 7.
		if (desk_val == 7)
		{
			if (desk_chara[7] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if (desk_chara[7] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if (desk_chara[7] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if (desk_chara[7] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if (desk_chara[7] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if (desk_chara[7] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if (desk_chara[7] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if (desk_chara[7] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if (desk_chara[7] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if (desk_chara[7] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			// Clears kasumi from every slot except 7.
			if (desk_chara[1] == "kasumi")
			{
				desk_chara[1] = string.Empty;
			}
			if (desk_chara[2] == "kasumi")
			{
				desk_chara[2] = string.Empty;
			}
			if (desk_chara[3] == "kasumi")
			{
				desk_chara[3] = string.Empty;
			}
			if (desk_chara[4] == "kasumi")
			{
				desk_chara[4] = string.Empty;
			}
			if (desk_chara[5] == "kasumi")
			{
				desk_chara[5] = string.Empty;
			}
			if (desk_chara[6] == "kasumi")
			{
				desk_chara[6] = string.Empty;
			}
			if (desk_chara[0] == "kasumi")
			{
				desk_chara[0] = string.Empty;
			}
			if (desk_chara[8] == "kasumi")
			{
				desk_chara[8] = string.Empty;
			}
			if (desk_chara[9] == "kasumi")
			{
				desk_chara[9] = string.Empty;
			}
			// Toggle for slot 7.
			if (desk_chara[7] == "kasumi")
			{
				desk_chara[7] = string.Empty;
			}
			else
			{
				desk_chara[7] = "kasumi";
			}
			// Desk 7 spot (2.03, -0.06, 16.014), yaw -135.
			chara_kasumi2.transform.position = new Vector3(2.03f, -0.06f, 16.014f);
			chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
		}
		// Desk 8 branch, the same steps on slot 8.
		if (desk_val == 8)
		{
			if (desk_chara[8] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if (desk_chara[8] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if (desk_chara[8] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if (desk_chara[8] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if (desk_chara[8] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if (desk_chara[8] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if (desk_chara[8] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if (desk_chara[8] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if (desk_chara[8] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if (desk_chara[8] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			// Clears kasumi from every slot except 8.
			if (desk_chara[1] == "kasumi")
			{
				desk_chara[1] = string.Empty;
			}
			if (desk_chara[2] == "kasumi")
			{
				desk_chara[2] = string.Empty;
			}
			if (desk_chara[3] == "kasumi")
			{
				desk_chara[3] = string.Empty;
			}
			if (desk_chara[4] == "kasumi")
			{
				desk_chara[4] = string.Empty;
			}
			if (desk_chara[5] == "kasumi")
			{
				desk_chara[5] = string.Empty;
			}
			if (desk_chara[6] == "kasumi")
			{
				desk_chara[6] = string.Empty;
			}
			if (desk_chara[7] == "kasumi")
			{
				desk_chara[7] = string.Empty;
			}
			if (desk_chara[0] == "kasumi")
			{
				desk_chara[0] = string.Empty;
			}
			if (desk_chara[9] == "kasumi")
			{
				desk_chara[9] = string.Empty;
			}
			// Toggle for slot 8.
			if (desk_chara[8] == "kasumi")
			{
				desk_chara[8] = string.Empty;
			}
			else
			{
				desk_chara[8] = "kasumi";
			}
			// Desk 8 spot (2.592, -0.06, 15.246), yaw -135.
			chara_kasumi2.transform.position = new Vector3(2.592f, -0.06f, 15.246f);
			chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
		}
		// Desk 9 branch, the highest index read. This is why desk_chara needs at least ten
		// entries.
		if (desk_val == 9)
		{
			if (desk_chara[9] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if (desk_chara[9] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if (desk_chara[9] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if (desk_chara[9] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if (desk_chara[9] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if (desk_chara[9] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if (desk_chara[9] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if (desk_chara[9] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if (desk_chara[9] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if (desk_chara[9] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			// Clears kasumi from slots 1 through 8 and slot 0, skipping slot 9.
			if (desk_chara[1] == "kasumi")
			{
				desk_chara[1] = string.Empty;
			}
			if (desk_chara[2] == "kasumi")
			{
				desk_chara[2] = string.Empty;
			}
			if (desk_chara[3] == "kasumi")
			{
				desk_chara[3] = string.Empty;
			}
			if (desk_chara[4] == "kasumi")
			{
				desk_chara[4] = string.Empty;
			}
			if (desk_chara[5] == "kasumi")
			{
				desk_chara[5] = string.Empty;
			}
			if (desk_chara[6] == "kasumi")
			{
				desk_chara[6] = string.Empty;
			}
			if (desk_chara[7] == "kasumi")
			{
				desk_chara[7] = string.Empty;
			}
			if (desk_chara[8] == "kasumi")
			{
				desk_chara[8] = string.Empty;
			}
			if (desk_chara[0] == "kasumi")
			{
				desk_chara[0] = string.Empty;
			}
			// Toggle for slot 9.
			if (desk_chara[9] == "kasumi")
			{
				desk_chara[9] = string.Empty;
			}
			else
			{
				desk_chara[9] = "kasumi";
			}
			// Desk 9 spot (3.14, -0.06, 14.51), yaw -135. Across desks 5 to 9, x rises from 0.947
			// to 3.14 and z falls from 17.566 to 14.51.
			chara_kasumi2.transform.position = new Vector3(3.14f, -0.06f, 14.51f);
			chara_kasumi2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
		}
		// Plays the same TweenAlpha in reverse, after all seat changes are done.
		ef2.Play(false);
		// The 0.5-second wait lets the reverse tween play before the overlay object is switched
		// off.
		yield return new WaitForSeconds(0.5f);
		fadein.SetActive(false);
		// Shows cicon and flame again and hides flame04. This happens after every run, whichever
		// desk branch ran.
		cicon.SetActive(true);
		flame.SetActive(true);
		flame04.SetActive(false);
		// Called just before the flag is restored, so anything SpeakFalse does happens while
		// js.gameflag[10] is still false.
		SpeakFalse();
		// Restores the flag that was cleared at the start. Code that checks it sees false for the
		// whole fade and seat swap.
		js.gameflag[10] = true;
	}
}
