/*
 * Handles one desk pick: behind a fade, it moves dornemex into or out of the seat desk_val names,
 * records the result in desk_chara, and swaps character objects between seated and standing. Each
 * character is a pair of objects, chara_X for standing and chara_X2 for seated, and every
 * SetActive here sets the two members of a pair to opposite states. desk_chara is read and written
 * in place, so the next call sees the table this one leaves. js.gameflag[10] reads false from the
 * first step until the last, and the body runs only when the returned enumerator is driven, as by
 * StartCoroutine.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour
{
	/// <summary>
	/// Coroutine that seats dornemex at desk desk_val behind a fade. Picking the seat dornemex already holds
	/// clears it and dornemex stands again. Anyone else in that seat goes back to standing and loses the
	/// seat to dornemex. If desk_val is outside 0 to 9, no branch runs: dornemex keeps the seated pose at its
	/// last position and desk_chara is unchanged.
	/// </summary>
	public IEnumerator Archive01 ()
	{
		// The flag goes false before the first yield and true only on the final line, so it reads
		// false for at least the 0.7 plus 0.5 seconds of waiting; if the coroutine is stopped or
		// throws partway, it stays false.
		js.gameflag[10] = false;
		// The music call comes before any wait, so the track changes as the fade begins; 32 is
		// passed through unchanged.
		BGMplay(32);
		// chara_sel is hidden for the whole sequence, and nothing in this method shows it again.
		chara_sel.SetActive(false);
		// ef2 is fetched from fadein on every run, so the forward play here and the reverse play
		// after the branches drive the same tween.
		ef2 = fadein.GetComponent<TweenAlpha>();
		// Play(true) starts the NGUI alpha tween forward; fadein is made active right after, in
		// the same frame, so the tween is already running when the object appears.
		ef2.Play(true);
		fadein.SetActive(true);
		// WaitForSeconds uses scaled time, so this 0.7 second cover lasts longer under a slowed
		// Time.timeScale and never ends at zero; the seat swap below happens while the fade hides
		// the scene.
		yield return new WaitForSeconds(0.7f);
		// Seated is assumed first. The branch below turns dornemex back to standing only when the
		// chosen seat already held dornemex. Moving this after the branches would undo that toggle.
		chara_dornemex.SetActive(false);
		chara_dornemex2.SetActive(true);
		
		// Ten separate ifs test desk_val, and no branch changes it, so at most one runs. Every
		// branch reads desk_chara indexes 0 to 9, so the array needs at least ten slots; a shorter
		// one throws inside the branch, the fade never reverses and js.gameflag[10] stays false.
		if(desk_val == 0)
		{
			// The ten name checks compare one slot against ten different strings, so at most one
			// matches. An empty, null or unlisted value matches none and leaves every pose alone;
			// string == returns false for null instead of throwing.
			if(desk_chara[0] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			// A new character needs a check like this in all ten branches; one without it keeps
			// its seated object showing after dornemex takes its seat.
			if(desk_chara[0] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[0] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[0] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[0] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[0] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[0] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[0] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[0] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[0] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			
			// Dornemex is wiped from every other seat so dornemex is in at most one seat. The chosen seat is
			// left out on purpose: the check below must still see "dornemex" there to detect a toggle.
			if(desk_chara[1] == "dornemex") desk_chara[1] = string.Empty;
			if(desk_chara[2] == "dornemex") desk_chara[2] = string.Empty;
			if(desk_chara[3] == "dornemex") desk_chara[3] = string.Empty;
			if(desk_chara[4] == "dornemex") desk_chara[4] = string.Empty;
			if(desk_chara[5] == "dornemex") desk_chara[5] = string.Empty;
			if(desk_chara[6] == "dornemex") desk_chara[6] = string.Empty;
			if(desk_chara[7] == "dornemex") desk_chara[7] = string.Empty;
			if(desk_chara[8] == "dornemex") desk_chara[8] = string.Empty;
			if(desk_chara[9] == "dornemex") desk_chara[9] = string.Empty;
			
			// This is the toggle. If dornemex already sat here the seat becomes empty, matching the
			// standing pose set above. Otherwise dornemex overwrites whoever was here, and that
			// character has no seat left in desk_chara.
			if(desk_chara[0] == "dornemex") desk_chara[0] = string.Empty;
			else desk_chara[0] = "dornemex";
			
			// Dornemex's seated object is moved here even after a toggle has just hidden it;
			// placing an inactive object has no visible effect until it is shown. Every seat uses
			// y = -0.06.
			chara_dornemex2.transform.position = new Vector3(-2.826f, -0.06f, 15.045f);
			// Seats 0 to 4 all use a yaw of 55 degrees, one shared facing for that row.
			chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
		}
		// Trace for seat 1: desk_chara[1] is "kasumi" and dornemex holds seat 7. Kasumi's standing
		// object shows, seat 7 is emptied, seat 1 becomes "dornemex", and dornemex's seated
		// object, already active, moves to seat 1.
		if(desk_val == 1)
		{
			if(desk_chara[1] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[1] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[1] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[1] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[1] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[1] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[1] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[1] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[1] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[1] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			
			// Every index except 1 is cleared here, so the toggle check on seat 1 still sees
			// "dornemex".
			if(desk_chara[0] == "dornemex") desk_chara[0] = string.Empty;
			if(desk_chara[2] == "dornemex") desk_chara[2] = string.Empty;
			if(desk_chara[3] == "dornemex") desk_chara[3] = string.Empty;
			if(desk_chara[4] == "dornemex") desk_chara[4] = string.Empty;
			if(desk_chara[5] == "dornemex") desk_chara[5] = string.Empty;
			if(desk_chara[6] == "dornemex") desk_chara[6] = string.Empty;
			if(desk_chara[7] == "dornemex") desk_chara[7] = string.Empty;
			if(desk_chara[8] == "dornemex") desk_chara[8] = string.Empty;
			if(desk_chara[9] == "dornemex") desk_chara[9] = string.Empty;
			
			// Trace: picking seat 1 when desk_chara[1] is already "dornemex" empties it and leaves
			// dornemex standing; picking seat 1 again then seats dornemex there once more.
			if(desk_chara[1] == "dornemex") desk_chara[1] = string.Empty;
			else desk_chara[1] = "dornemex";
			
			// From seat 0 this steps x by +0.606 (-2.826 to -2.22) and z by -0.793 (15.045 to
			// 14.252); seats 2 to 4 continue with x steps of 0.53 to 0.58 and z steps of 0.73 to
			// 0.82.
			chara_dornemex2.transform.position = new Vector3(-2.22f, -0.06f, 14.252f);
			chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
		}
		// Seat 2 follows the same three steps as seats 0 and 1: stand up the occupant, clear
		// dornemex elsewhere, then toggle this slot.
		if(desk_val == 2)
		{
			if(desk_chara[2] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[2] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[2] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[2] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[2] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[2] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[2] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[2] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[2] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[2] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			
			// Clearing starts at index 1, then 0, skipping 2; each test touches only its own slot,
			// so the order has no effect on the result.
			if(desk_chara[1] == "dornemex") desk_chara[1] = string.Empty;
			if(desk_chara[0] == "dornemex") desk_chara[0] = string.Empty;
			if(desk_chara[3] == "dornemex") desk_chara[3] = string.Empty;
			if(desk_chara[4] == "dornemex") desk_chara[4] = string.Empty;
			if(desk_chara[5] == "dornemex") desk_chara[5] = string.Empty;
			if(desk_chara[6] == "dornemex") desk_chara[6] = string.Empty;
			if(desk_chara[7] == "dornemex") desk_chara[7] = string.Empty;
			if(desk_chara[8] == "dornemex") desk_chara[8] = string.Empty;
			if(desk_chara[9] == "dornemex") desk_chara[9] = string.Empty;
			
			// Trace: with desk_chara[2] empty, no name check matched, dornemex keeps the seated
			// pose set before the branches, and the slot now reads "dornemex".
			if(desk_chara[2] == "dornemex") desk_chara[2] = string.Empty;
			else desk_chara[2] = "dornemex";
			
			// Seat 2 sits at x -1.675, z 13.434, on the same row line as seats 0, 1, 3 and 4.
			chara_dornemex2.transform.position = new Vector3(-1.675f, -0.06f, 13.434f);
			chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
		}
		// Seat 3 branch; only the slot index and the coordinates differ from seat 2.
		if(desk_val == 3)
		{
			if(desk_chara[3] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[3] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[3] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[3] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[3] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[3] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[3] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[3] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[3] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[3] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			
			// The skipped index always equals desk_val; clearing the chosen index too would make
			// the toggle below seat dornemex every time and never empty the slot.
			if(desk_chara[1] == "dornemex") desk_chara[1] = string.Empty;
			if(desk_chara[2] == "dornemex") desk_chara[2] = string.Empty;
			if(desk_chara[0] == "dornemex") desk_chara[0] = string.Empty;
			if(desk_chara[4] == "dornemex") desk_chara[4] = string.Empty;
			if(desk_chara[5] == "dornemex") desk_chara[5] = string.Empty;
			if(desk_chara[6] == "dornemex") desk_chara[6] = string.Empty;
			if(desk_chara[7] == "dornemex") desk_chara[7] = string.Empty;
			if(desk_chara[8] == "dornemex") desk_chara[8] = string.Empty;
			if(desk_chara[9] == "dornemex") desk_chara[9] = string.Empty;
			
			// If this slot held someone else, say "takuto", that string is overwritten and takuto
			// appears nowhere in desk_chara after this call, though takuto's standing object was
			// shown above.
			if(desk_chara[3] == "dornemex") desk_chara[3] = string.Empty;
			else desk_chara[3] = "dornemex";
			
			// Seat 3 at x -1.101, z 12.708, with yaw 55 like the rest of the first row.
			chara_dornemex2.transform.position = new Vector3(-1.101f, -0.06f, 12.708f);
			chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
		}
		// Seat 4 is the last seat of the 55-degree row.
		if(desk_val == 4)
		{
			if(desk_chara[4] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[4] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[4] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[4] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[4] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[4] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[4] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[4] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[4] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[4] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			
			// As in every branch, only the chosen index, here 4, is missing from the clearing, so
			// afterwards dornemex can appear at most in slot 4.
			if(desk_chara[1] == "dornemex") desk_chara[1] = string.Empty;
			if(desk_chara[2] == "dornemex") desk_chara[2] = string.Empty;
			if(desk_chara[3] == "dornemex") desk_chara[3] = string.Empty;
			if(desk_chara[0] == "dornemex") desk_chara[0] = string.Empty;
			if(desk_chara[5] == "dornemex") desk_chara[5] = string.Empty;
			if(desk_chara[6] == "dornemex") desk_chara[6] = string.Empty;
			if(desk_chara[7] == "dornemex") desk_chara[7] = string.Empty;
			if(desk_chara[8] == "dornemex") desk_chara[8] = string.Empty;
			if(desk_chara[9] == "dornemex") desk_chara[9] = string.Empty;
			
			// Worked case: dornemex is only in slot 4 and desk_val is 4; slot 4 becomes empty, the
			// other nine are unchanged, and dornemex ends up standing with no seat.
			if(desk_chara[4] == "dornemex") desk_chara[4] = string.Empty;
			else desk_chara[4] = "dornemex";
			
			// Seat 4 at x -0.567, z 11.893 closes the first row.
			chara_dornemex2.transform.position = new Vector3(-0.567f, -0.06f, 11.893f);
			chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0, 55, 0));
		}
		// Seats 5 to 9 form a second row with their own coordinates and a different yaw; the
		// seat-table logic is unchanged.
		if(desk_val == 5)
		{
			if(desk_chara[5] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[5] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[5] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[5] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[5] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[5] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[5] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[5] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[5] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[5] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}

			// Clearing begins at 1 and handles 0 after 4; index 5 is skipped.
			if(desk_chara[1] == "dornemex") desk_chara[1] = string.Empty;
			if(desk_chara[2] == "dornemex") desk_chara[2] = string.Empty;
			if(desk_chara[3] == "dornemex") desk_chara[3] = string.Empty;
			if(desk_chara[4] == "dornemex") desk_chara[4] = string.Empty;
			if(desk_chara[0] == "dornemex") desk_chara[0] = string.Empty;
			if(desk_chara[6] == "dornemex") desk_chara[6] = string.Empty;
			if(desk_chara[7] == "dornemex") desk_chara[7] = string.Empty;
			if(desk_chara[8] == "dornemex") desk_chara[8] = string.Empty;
			if(desk_chara[9] == "dornemex") desk_chara[9] = string.Empty;
			
			// Toggle for seat 5; the standing or seated pose set earlier already matches which way
			// this goes.
			if(desk_chara[5] == "dornemex") desk_chara[5] = string.Empty;
			else desk_chara[5] = "dornemex";
			
			// Seat 5 starts the second row at x 0.947, z 17.566; seats 6 to 9 step x by +0.49 to
			// +0.59 and z by -0.74 to -0.79, the same direction as the first row.
			chara_dornemex2.transform.position = new Vector3(0.947f, -0.06f, 17.566f);
			// The second row uses -135 degrees where the first uses 55, a turn of 190 degrees, so
			// these figures face nearly the opposite way.
			chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
		}
		// Seat 6 branch, the same steps as seat 5 with index 6.
		if(desk_val == 6)
		{
			if(desk_chara[6] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[6] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[6] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[6] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[6] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[6] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[6] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[6] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[6] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[6] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			
			if(desk_chara[1] == "dornemex") desk_chara[1] = string.Empty;
			if(desk_chara[2] == "dornemex") desk_chara[2] = string.Empty;
			if(desk_chara[3] == "dornemex") desk_chara[3] = string.Empty;
			if(desk_chara[4] == "dornemex") desk_chara[4] = string.Empty;
			if(desk_chara[5] == "dornemex") desk_chara[5] = string.Empty;
			if(desk_chara[0] == "dornemex") desk_chara[0] = string.Empty;
			if(desk_chara[7] == "dornemex") desk_chara[7] = string.Empty;
			if(desk_chara[8] == "dornemex") desk_chara[8] = string.Empty;
			if(desk_chara[9] == "dornemex") desk_chara[9] = string.Empty;
			
			// After this line slot 6 is either empty or "dornemex", never the previous occupant.
			if(desk_chara[6] == "dornemex") desk_chara[6] = string.Empty;
			else desk_chara[6] = "dornemex";
			
			// Seat 6 at x 1.54, z 16.8.
			chara_dornemex2.transform.position = new Vector3(1.54f, -0.06f, 16.8f);
			chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
		}
		// Seat 7 branch; a new seat would need a whole branch like this, plus a clearing line for
		// its index in every other branch.
		if(desk_val == 7)
		{
			if(desk_chara[7] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[7] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[7] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[7] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[7] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[7] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[7] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[7] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[7] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[7] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			
			if(desk_chara[1] == "dornemex") desk_chara[1] = string.Empty;
			if(desk_chara[2] == "dornemex") desk_chara[2] = string.Empty;
			if(desk_chara[3] == "dornemex") desk_chara[3] = string.Empty;
			if(desk_chara[4] == "dornemex") desk_chara[4] = string.Empty;
			if(desk_chara[5] == "dornemex") desk_chara[5] = string.Empty;
			if(desk_chara[6] == "dornemex") desk_chara[6] = string.Empty;
			if(desk_chara[0] == "dornemex") desk_chara[0] = string.Empty;
			if(desk_chara[8] == "dornemex") desk_chara[8] = string.Empty;
			if(desk_chara[9] == "dornemex") desk_chara[9] = string.Empty;
			
			// Index 7 was skipped in the clearing, so this test reads the value the slot had on
			// entry.
			if(desk_chara[7] == "dornemex") desk_chara[7] = string.Empty;
			else desk_chara[7] = "dornemex";
			
			// Seat 7 at x 2.03, z 16.014.
			chara_dornemex2.transform.position = new Vector3(2.03f, -0.06f, 16.014f);
			chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
		}
		// Seat 8 branch; its standing-up checks run before the slot is changed, so they see the
		// occupant that dornemex is about to replace.
		if(desk_val == 8)
		{
			if(desk_chara[8] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[8] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[8] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[8] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[8] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[8] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[8] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[8] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[8] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[8] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			
			if(desk_chara[1] == "dornemex") desk_chara[1] = string.Empty;
			if(desk_chara[2] == "dornemex") desk_chara[2] = string.Empty;
			if(desk_chara[3] == "dornemex") desk_chara[3] = string.Empty;
			if(desk_chara[4] == "dornemex") desk_chara[4] = string.Empty;
			if(desk_chara[5] == "dornemex") desk_chara[5] = string.Empty;
			if(desk_chara[6] == "dornemex") desk_chara[6] = string.Empty;
			if(desk_chara[7] == "dornemex") desk_chara[7] = string.Empty;
			if(desk_chara[0] == "dornemex") desk_chara[0] = string.Empty;
			if(desk_chara[9] == "dornemex") desk_chara[9] = string.Empty;
			
			if(desk_chara[8] == "dornemex") desk_chara[8] = string.Empty;
			else desk_chara[8] = "dornemex";
			
			// Seat 8 at x 2.592, z 15.246, yaw -135.
			chara_dornemex2.transform.position = new Vector3(2.592f, -0.06f, 15.246f);
			chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
		}
		// Seat 9 is the highest index; desk_chara[9] is read in every branch, so the array must
		// reach index 9 even when a lower seat is picked.
		if(desk_val == 9)
		{
			if(desk_chara[9] == "dornemex")
			{
				chara_dornemex.SetActive(true);
				chara_dornemex2.SetActive(false);
			}
			if(desk_chara[9] == "runaru")
			{
				chara_runaru.SetActive(true);
				chara_runaru2.SetActive(false);
			}
			if(desk_chara[9] == "takuto")
			{
				chara_takuto.SetActive(true);
				chara_takuto2.SetActive(false);
			}
			if(desk_chara[9] == "lcium")
			{
				chara_lcium.SetActive(true);
				chara_lcium2.SetActive(false);
			}
			if(desk_chara[9] == "bucyo")
			{
				chara_bucyo.SetActive(true);
				chara_bucyo2.SetActive(false);
			}
			if(desk_chara[9] == "kasumi")
			{
				chara_kasumi.SetActive(true);
				chara_kasumi2.SetActive(false);
			}
			if(desk_chara[9] == "minami")
			{
				chara_minami.SetActive(true);
				chara_minami2.SetActive(false);
			}
			if(desk_chara[9] == "miwa")
			{
				chara_miwa.SetActive(true);
				chara_miwa2.SetActive(false);
			}
			if(desk_chara[9] == "homare")
			{
				chara_homare.SetActive(true);
				chara_homare2.SetActive(false);
			}
			if(desk_chara[9] == "kaicyo")
			{
				chara_kaicyo.SetActive(true);
				chara_kaicyo2.SetActive(false);
			}
			
			// Here index 0 is cleared last, and 9 is skipped.
			if(desk_chara[1] == "dornemex") desk_chara[1] = string.Empty;
			if(desk_chara[2] == "dornemex") desk_chara[2] = string.Empty;
			if(desk_chara[3] == "dornemex") desk_chara[3] = string.Empty;
			if(desk_chara[4] == "dornemex") desk_chara[4] = string.Empty;
			if(desk_chara[5] == "dornemex") desk_chara[5] = string.Empty;
			if(desk_chara[6] == "dornemex") desk_chara[6] = string.Empty;
			if(desk_chara[7] == "dornemex") desk_chara[7] = string.Empty;
			if(desk_chara[8] == "dornemex") desk_chara[8] = string.Empty;
			if(desk_chara[0] == "dornemex") desk_chara[0] = string.Empty;
			
			if(desk_chara[9] == "dornemex") desk_chara[9] = string.Empty;
			else desk_chara[9] = "dornemex";
			
			// Seat 9 at x 3.14, z 14.51 ends the second row.
			chara_dornemex2.transform.position = new Vector3(3.14f, -0.06f, 14.51f);
			chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0, -135, 0));
		}
		// Play(false) runs the same tween in reverse, fading back; fadein stays active through the
		// next wait so the reverse can show.
		ef2.Play(false);
		// This 0.5 second wait is shorter than the 0.7 second cover wait; the method does not read
		// the tween's own duration, so fadein is turned off after this time whether or not the
		// tween has finished.
		yield return new WaitForSeconds(0.5f);
		fadein.SetActive(false);
		// cicon and flame are shown again only after the fade; flame04 is hidden whatever state it
		// had.
		cicon.SetActive(true);
		flame.SetActive(true);
		flame04.SetActive(false);
		// SpeakFalse runs before the flag is set, so its effects are in place by the time
		// js.gameflag[10] reads true.
		SpeakFalse();
		// Last step: anything polling js.gameflag[10] sees true only after the seat table, poses,
		// fade and UI objects have all been updated.
		js.gameflag[10] = true;
	}
}
