/*
 * Moves the chara_minami2 object to one of ten desk spots and records the change in desk_chara,
 * inside a fade. The coroutine clears js.gameflag[10], plays BGM 32, plays the fadein TweenAlpha
 * forward, and waits 0.7 seconds before it touches any character objects. It then picks the desk
 * by desk_val (0 to 9). It restores whichever character desk_chara says held that desk to its
 * plain object, removes "minami" from every other slot, and toggles "minami" in the chosen slot.
 * Finally it places chara_minami2 at that desk's fixed pose, plays the fade backwards, waits 0.5
 * seconds, restores the HUD objects and sets js.gameflag[10] back to true.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour
{
	/// <summary>
	/// This must be started as a coroutine; called directly, it only builds an iterator and none of
	/// the steps run. It reads desk_val and desk_chara, which must be set before it starts.
	/// desk_chara is indexed from 0 to 9, so it needs at least ten entries.
	/// </summary>
	IEnumerator  ToggleMinamiAtDesk (){

		// The flag is cleared here and set to true only on the last line, so it stays false for
		// both waits. If the coroutine is stopped early, nothing in this method sets it back.
		this.js.gameflag[10] =false;
		
		//BGM
		this.BGMplay(32);
		// This object is hidden for the rest of the coroutine; nothing below turns it back on.
		this.chara_sel.SetActive(false);
		// ef2 is a shared field. It is fetched here and reused for the reverse play near the end,
		// so anything that reassigns ef2 during the waits changes which tween gets reversed.
		ef2 = (TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		// All object swaps and desk_chara changes below happen only after this wait, so the
		// forward tween has had 0.7 seconds to play before the scene changes.
		yield return new WaitForSeconds(0.7f);
		
		// By default chara_minami2 is shown and chara_minami hidden. The desk block below reverses
		// this only when the chosen slot already holds "minami", which is how a second call on the
		// same desk takes her back off it.
		this.chara_minami.SetActive(false);
		this.chara_minami2.SetActive(true);
		
		// Each desk_val from 0 to 9 has its own copy of the same block, differing only in the slot
		// index and the pose. Any other value skips all ten, which leaves desk_chara unchanged and
		// chara_minami2 shown wherever it last stood.
		if( desk_val==0 )//1
		{
					// This check reads desk_chara[0] before it is rewritten below, so it sees
					// whoever held the desk before this call. A name match shows the plain chara_
					// object of that name and hides its 2 variant; an empty slot or an unlisted
					// name matches nothing.
					if(desk_chara[0]=="minami")
					{
						this.chara_minami.SetActive(true);
						this.chara_minami2.SetActive(false);
					}
					if(desk_chara[0]=="runaru")
					{
						this.chara_runaru.SetActive(true);
						this.chara_runaru2.SetActive(false);
					}
					if(desk_chara[0]=="takuto")
					{
						this.chara_takuto.SetActive(true);
						this.chara_takuto2.SetActive(false);
					}
					if(desk_chara[0]=="lcium")
					{
						this.chara_lcium.SetActive(true);
						this.chara_lcium2.SetActive(false);
					}
					if(desk_chara[0]=="bucyo")
					{
						this.chara_bucyo.SetActive(true);
						this.chara_bucyo2.SetActive(false);
					}
					
					if(desk_chara[0]=="kasumi")
					{
						this.chara_kasumi.SetActive(true);
						this.chara_kasumi2.SetActive(false);
					}
					if(desk_chara[0]=="dornemex")
					{
						this.chara_dornemex.SetActive(true);
						this.chara_dornemex2.SetActive(false);
					}
					if(desk_chara[0]=="miwa")
					{
						this.chara_miwa.SetActive(true);
						this.chara_miwa2.SetActive(false);
					}
					if(desk_chara[0]=="homare")
					{
						this.chara_homare.SetActive(true);
						this.chara_homare2.SetActive(false);
					}
					if(desk_chara[0]=="kaicyo")
					{
						this.chara_kaicyo.SetActive(true);
						this.chara_kaicyo2.SetActive(false);
					}
			
			
					// These lines clear "minami" from every other slot, so she is recorded at one
					// desk at most. Slot 0 is left alone here because the toggle below needs its
					// old value.
					if(desk_chara[1]=="minami"){desk_chara[1]="";}
					if(desk_chara[2]=="minami"){desk_chara[2]="";}
					if(desk_chara[3]=="minami"){desk_chara[3]="";}
					if(desk_chara[4]=="minami"){desk_chara[4]="";}
					if(desk_chara[5]=="minami"){desk_chara[5]="";}
					if(desk_chara[6]=="minami"){desk_chara[6]="";}
					if(desk_chara[7]=="minami"){desk_chara[7]="";}
					if(desk_chara[8]=="minami"){desk_chara[8]="";}
					if(desk_chara[9]=="minami"){desk_chara[9]="";}
					
					// If slot 0 already held "minami", it is emptied; otherwise it becomes
					// "minami", overwriting any name there, and the displaced name is not stored
					// anywhere else. Example: with desk_chara[0]="takuto" and
					// desk_chara[4]="minami", chara_takuto is shown, desk_chara[4] becomes "" and
					// desk_chara[0] becomes "minami".
					if(desk_chara[0]=="minami"){	desk_chara[0]=""; 	}else{	desk_chara[0]="minami"; 	}
			
			
			
				// The pose is applied even when the toggle has just emptied the slot. In that case
				// chara_minami2 is inactive, so the move is not seen until the object is shown
				// again.
				this.chara_minami2.transform.position = new Vector3(-2.826f,-0.06f,15.045f);
				
				// Desks 0 to 4 all use a Y rotation of 55 degrees; desks 5 to 9 use -135, exactly
				// 180 degrees round from it.
				this.chara_minami2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
				 
		
		}
		// This block repeats the desk 0 steps with slot 1 and its own position. The blocks are
		// separate ifs rather than else-ifs, but none of them changes desk_val, so only one block
		// can run per call.
		if( desk_val==1 )//2
		{
					// Example: desk_chara[1]="minami" from an earlier call. chara_minami is shown
					// and chara_minami2 hidden, and then the toggle below empties slot 1, so
					// afterwards no slot holds "minami".
					if(desk_chara[1]=="minami")
					{
						this.chara_minami.SetActive(true);
						this.chara_minami2.SetActive(false);
					}
					
					if(desk_chara[1]=="runaru")
					{
						this.chara_runaru.SetActive(true);
						this.chara_runaru2.SetActive(false);
					}
					if(desk_chara[1]=="takuto")
					{
						this.chara_takuto.SetActive(true);
						this.chara_takuto2.SetActive(false);
					}
					if(desk_chara[1]=="lcium")
					{
						this.chara_lcium.SetActive(true);
						this.chara_lcium2.SetActive(false);
					}
					if(desk_chara[1]=="bucyo")
					{
						this.chara_bucyo.SetActive(true);
						this.chara_bucyo2.SetActive(false);
					}
					
					if(desk_chara[1]=="kasumi")
					{
						this.chara_kasumi.SetActive(true);
						this.chara_kasumi2.SetActive(false);
					}
					if(desk_chara[1]=="dornemex")
					{
						this.chara_dornemex.SetActive(true);
						this.chara_dornemex2.SetActive(false);
					}
					if(desk_chara[1]=="miwa")
					{
						this.chara_miwa.SetActive(true);
						this.chara_miwa2.SetActive(false);
					}
					if(desk_chara[1]=="homare")
					{
						this.chara_homare.SetActive(true);
						this.chara_homare2.SetActive(false);
					}
					if(desk_chara[1]=="kaicyo")
					{
						this.chara_kaicyo.SetActive(true);
						this.chara_kaicyo2.SetActive(false);
					}
			
					// Slot 0 is now one of the other slots to clear; slot 1 is skipped so that the
					// toggle that follows still sees its old value.
					if(desk_chara[0]=="minami"){desk_chara[0]="";}
					if(desk_chara[2]=="minami"){desk_chara[2]="";}
					if(desk_chara[3]=="minami"){desk_chara[3]="";}
					if(desk_chara[4]=="minami"){desk_chara[4]="";}
					if(desk_chara[5]=="minami"){desk_chara[5]="";}
					if(desk_chara[6]=="minami"){desk_chara[6]="";}
					if(desk_chara[7]=="minami"){desk_chara[7]="";}
					if(desk_chara[8]=="minami"){desk_chara[8]="";}
					if(desk_chara[9]=="minami"){desk_chara[9]="";}
					
					// This toggles slot 1, with the same overwrite rule as desk 0.
					if(desk_chara[1]=="minami"){	desk_chara[1]=""; 	}else{	desk_chara[1]="minami"; 	}
				
			
			
				// Desk 1 sits about 0.61 further along x and 0.79 back along z from desk 0, at the
				// same height of -0.06.
				this.chara_minami2.transform.position = new Vector3(-2.22f,-0.06f,14.252f);
				
				this.chara_minami2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
				

			
		}
		// Desk 2 runs the same occupant swap, clear and toggle steps on slot 2.
		if( desk_val==2 )//3
		{
				
				if(desk_chara[2]=="minami")
				{
						this.chara_minami.SetActive(true);
						this.chara_minami2.SetActive(false);
				}
				if(desk_chara[2]=="runaru")
				{
					this.chara_runaru.SetActive(true);
					this.chara_runaru2.SetActive(false);
				}
				if(desk_chara[2]=="takuto")
				{
					this.chara_takuto.SetActive(true);
					this.chara_takuto2.SetActive(false);
				}
				if(desk_chara[2]=="lcium")
				{
					this.chara_lcium.SetActive(true);
					this.chara_lcium2.SetActive(false);
				}
				if(desk_chara[2]=="bucyo")
				{
					this.chara_bucyo.SetActive(true);
					this.chara_bucyo2.SetActive(false);
				}
				
				if(desk_chara[2]=="kasumi")
				{
					this.chara_kasumi.SetActive(true);
					this.chara_kasumi2.SetActive(false);
				}
				if(desk_chara[2]=="dornemex")
				{
					this.chara_dornemex.SetActive(true);
					this.chara_dornemex2.SetActive(false);
				}
				if(desk_chara[2]=="miwa")
				{
					this.chara_miwa.SetActive(true);
					this.chara_miwa2.SetActive(false);
				}
				if(desk_chara[2]=="homare")
				{
					this.chara_homare.SetActive(true);
					this.chara_homare2.SetActive(false);
				}
				if(desk_chara[2]=="kaicyo")
				{
					this.chara_kaicyo.SetActive(true);
					this.chara_kaicyo2.SetActive(false);
				}
			
					// The clearing order differs from block to block. Each line only empties a
					// slot that holds "minami", so the order does not change the result.
					if(desk_chara[1]=="minami"){desk_chara[1]="";}
					if(desk_chara[0]=="minami"){desk_chara[0]="";}
					if(desk_chara[3]=="minami"){desk_chara[3]="";}
					if(desk_chara[4]=="minami"){desk_chara[4]="";}
					if(desk_chara[5]=="minami"){desk_chara[5]="";}
					if(desk_chara[6]=="minami"){desk_chara[6]="";}
					if(desk_chara[7]=="minami"){desk_chara[7]="";}
					if(desk_chara[8]=="minami"){desk_chara[8]="";}
					if(desk_chara[9]=="minami"){desk_chara[9]="";}
					
					// Example: desk_chara[2]="" and no other slot holds "minami". No occupant
					// object changes, nothing is cleared, and slot 2 becomes "minami".
					if(desk_chara[2]=="minami"){	desk_chara[2]=""; 	}else{	desk_chara[2]="minami"; 	}
			
			
			
				// Desks 0 to 4 lie roughly along one line: each step adds about 0.53 to 0.61 to x
				// and takes about 0.73 to 0.82 off z.
				this.chara_minami2.transform.position = new Vector3(-1.675f, -0.06f, 13.434f);
				
				this.chara_minami2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));

		
			
		}
		// Desk 3 runs the same steps on slot 3.
		if( desk_val==3 )//4
		{
				if(desk_chara[3]=="minami")
				{
						this.chara_minami.SetActive(true);
						this.chara_minami2.SetActive(false);
				}
				if(desk_chara[3]=="runaru")
				{
					this.chara_runaru.SetActive(true);
					this.chara_runaru2.SetActive(false);
				}
				if(desk_chara[3]=="takuto")
				{
					this.chara_takuto.SetActive(true);
					this.chara_takuto2.SetActive(false);
				}
				if(desk_chara[3]=="lcium")
				{
					this.chara_lcium.SetActive(true);
					this.chara_lcium2.SetActive(false);
				}
				if(desk_chara[3]=="bucyo")
				{
					this.chara_bucyo.SetActive(true);
					this.chara_bucyo2.SetActive(false);
				}
				
				if(desk_chara[3]=="kasumi")
				{
					this.chara_kasumi.SetActive(true);
					this.chara_kasumi2.SetActive(false);
				}
				if(desk_chara[3]=="dornemex")
				{
					this.chara_dornemex.SetActive(true);
					this.chara_dornemex2.SetActive(false);
				}
				if(desk_chara[3]=="miwa")
				{
					this.chara_miwa.SetActive(true);
					this.chara_miwa2.SetActive(false);
				}
				if(desk_chara[3]=="homare")
				{
					this.chara_homare.SetActive(true);
					this.chara_homare2.SetActive(false);
				}
				if(desk_chara[3]=="kaicyo")
				{
					this.chara_kaicyo.SetActive(true);
					this.chara_kaicyo2.SetActive(false);
				}
			
					if(desk_chara[1]=="minami"){desk_chara[1]="";}
					if(desk_chara[2]=="minami"){desk_chara[2]="";}
					if(desk_chara[0]=="minami"){desk_chara[0]="";}
					if(desk_chara[4]=="minami"){desk_chara[4]="";}
					if(desk_chara[5]=="minami"){desk_chara[5]="";}
					if(desk_chara[6]=="minami"){desk_chara[6]="";}
					if(desk_chara[7]=="minami"){desk_chara[7]="";}
					if(desk_chara[8]=="minami"){desk_chara[8]="";}
					if(desk_chara[9]=="minami"){desk_chara[9]="";}
					
					// If this toggle empties slot 3, the occupant check above has already turned
					// chara_minami back on and hidden chara_minami2. After the call, no slot holds
					// "minami".
					if(desk_chara[3]=="minami"){	desk_chara[3]=""; 	}else{	desk_chara[3]="minami"; 	}
			
			
			
			// The value is written to transform.position, so these are world coordinates, not
			// offsets from a parent.
			this.chara_minami2.transform.position = new Vector3(-1.101f,-0.06f,12.708f);
			
			this.chara_minami2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));
				

		}
		// Desk 4 is the last of the group that faces 55 degrees.
		if( desk_val==4 )//5
		{
						if(desk_chara[4]=="minami")
						{
								this.chara_minami.SetActive(true);
								this.chara_minami2.SetActive(false);
						}
						if(desk_chara[4]=="runaru")
						{
							this.chara_runaru.SetActive(true);
							this.chara_runaru2.SetActive(false);
						}
						if(desk_chara[4]=="takuto")
						{
							this.chara_takuto.SetActive(true);
							this.chara_takuto2.SetActive(false);
						}
						if(desk_chara[4]=="lcium")
						{
							this.chara_lcium.SetActive(true);
							this.chara_lcium2.SetActive(false);
						}
						if(desk_chara[4]=="bucyo")
						{
							this.chara_bucyo.SetActive(true);
							this.chara_bucyo2.SetActive(false);
						}
						
						if(desk_chara[4]=="kasumi")
						{
							this.chara_kasumi.SetActive(true);
							this.chara_kasumi2.SetActive(false);
						}
						if(desk_chara[4]=="dornemex")
						{
							this.chara_dornemex.SetActive(true);
							this.chara_dornemex2.SetActive(false);
						}
						if(desk_chara[4]=="miwa")
						{
							this.chara_miwa.SetActive(true);
							this.chara_miwa2.SetActive(false);
						}
						if(desk_chara[4]=="homare")
						{
							this.chara_homare.SetActive(true);
							this.chara_homare2.SetActive(false);
						}
						if(desk_chara[4]=="kaicyo")
						{
							this.chara_kaicyo.SetActive(true);
							this.chara_kaicyo2.SetActive(false);
						}
			
					if(desk_chara[1]=="minami"){desk_chara[1]="";}
					if(desk_chara[2]=="minami"){desk_chara[2]="";}
					if(desk_chara[3]=="minami"){desk_chara[3]="";}
					if(desk_chara[0]=="minami"){desk_chara[0]="";}
					if(desk_chara[5]=="minami"){desk_chara[5]="";}
					if(desk_chara[6]=="minami"){desk_chara[6]="";}
					if(desk_chara[7]=="minami"){desk_chara[7]="";}
					if(desk_chara[8]=="minami"){desk_chara[8]="";}
					if(desk_chara[9]=="minami"){desk_chara[9]="";}
					
					// This toggles slot 4 under the same overwrite rule.
					if(desk_chara[4]=="minami"){	desk_chara[4]=""; 	}else{	desk_chara[4]="minami"; 	}
			
			

			
			// This is the last pose of the first group, at x -0.567 and z 11.893.
			this.chara_minami2.transform.position = new Vector3(-0.567f,-0.06f,11.893f);
			
			this.chara_minami2.transform.rotation = Quaternion.Euler (new Vector3 (0, 55, 0));

			
			

		}
		// Desk 5 starts the second group, which has its own set of positions and faces -135
		// degrees.
		if( desk_val==5 )//6
		{
						if(desk_chara[5]=="minami")
						{
								this.chara_minami.SetActive(true);
								this.chara_minami2.SetActive(false);
						}
						if(desk_chara[5]=="runaru")
						{
							this.chara_runaru.SetActive(true);
							this.chara_runaru2.SetActive(false);
						}
						if(desk_chara[5]=="takuto")
						{
							this.chara_takuto.SetActive(true);
							this.chara_takuto2.SetActive(false);
						}
						if(desk_chara[5]=="lcium")
						{
							this.chara_lcium.SetActive(true);
							this.chara_lcium2.SetActive(false);
						}
						if(desk_chara[5]=="bucyo")
						{
							this.chara_bucyo.SetActive(true);
							this.chara_bucyo2.SetActive(false);
						}
						
						if(desk_chara[5]=="kasumi")
						{
							this.chara_kasumi.SetActive(true);
							this.chara_kasumi2.SetActive(false);
						}
						if(desk_chara[5]=="dornemex")
						{
							this.chara_dornemex.SetActive(true);
							this.chara_dornemex2.SetActive(false);
						}
						if(desk_chara[5]=="miwa")
						{
							this.chara_miwa.SetActive(true);
							this.chara_miwa2.SetActive(false);
						}
						if(desk_chara[5]=="homare")
						{
							this.chara_homare.SetActive(true);
							this.chara_homare2.SetActive(false);
						}
						if(desk_chara[5]=="kaicyo")
						{
							this.chara_kaicyo.SetActive(true);
							this.chara_kaicyo2.SetActive(false);
						}
			
					if(desk_chara[1]=="minami"){desk_chara[1]="";}
					if(desk_chara[2]=="minami"){desk_chara[2]="";}
					if(desk_chara[3]=="minami"){desk_chara[3]="";}
					if(desk_chara[4]=="minami"){desk_chara[4]="";}
					if(desk_chara[0]=="minami"){desk_chara[0]="";}
					if(desk_chara[6]=="minami"){desk_chara[6]="";}
					if(desk_chara[7]=="minami"){desk_chara[7]="";}
					if(desk_chara[8]=="minami"){desk_chara[8]="";}
					if(desk_chara[9]=="minami"){desk_chara[9]="";}

					// This toggles slot 5, the same as the other desks.
					if(desk_chara[5]=="minami"){	desk_chara[5]="";}else{	desk_chara[5]="minami"; 	}
					
			

			
			// Desk 5 jumps to x 0.947 and z 17.566, well away from desk 4. Desks 5 to 9 then step
			// about 0.49 to 0.59 in x and 0.74 to 0.79 back in z each.
			this.chara_minami2.transform.position = new Vector3(0.947f,-0.06f,17.566f);
			
			// Quaternion.Euler with only a Y angle turns the object around the vertical axis, with
			// pitch and roll left at zero.
			this.chara_minami2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));

			
		

		}
		// Desk 6 runs the same steps on slot 6.
		if( desk_val==6 ) //7
		{
						if(desk_chara[6]=="minami")
						{
								this.chara_minami.SetActive(true);
								this.chara_minami2.SetActive(false);
						}
						if(desk_chara[6]=="runaru")
						{
							this.chara_runaru.SetActive(true);
							this.chara_runaru2.SetActive(false);
						}
						if(desk_chara[6]=="takuto")
						{
							this.chara_takuto.SetActive(true);
							this.chara_takuto2.SetActive(false);
						}
						if(desk_chara[6]=="lcium")
						{
							this.chara_lcium.SetActive(true);
							this.chara_lcium2.SetActive(false);
						}
						if(desk_chara[6]=="bucyo")
						{
							this.chara_bucyo.SetActive(true);
							this.chara_bucyo2.SetActive(false);
						}
						
						if(desk_chara[6]=="kasumi")
						{
							this.chara_kasumi.SetActive(true);
							this.chara_kasumi2.SetActive(false);
						}
						if(desk_chara[6]=="dornemex")
						{
							this.chara_dornemex.SetActive(true);
							this.chara_dornemex2.SetActive(false);
						}
						if(desk_chara[6]=="miwa")
						{
							this.chara_miwa.SetActive(true);
							this.chara_miwa2.SetActive(false);
						}
						if(desk_chara[6]=="homare")
						{
							this.chara_homare.SetActive(true);
							this.chara_homare2.SetActive(false);
						}
						if(desk_chara[6]=="kaicyo")
						{
							this.chara_kaicyo.SetActive(true);
							this.chara_kaicyo2.SetActive(false);
						}
			
					if(desk_chara[1]=="minami"){desk_chara[1]="";}
					if(desk_chara[2]=="minami"){desk_chara[2]="";}
					if(desk_chara[3]=="minami"){desk_chara[3]="";}
					if(desk_chara[4]=="minami"){desk_chara[4]="";}
					if(desk_chara[5]=="minami"){desk_chara[5]="";}
					if(desk_chara[0]=="minami"){desk_chara[0]="";}
					if(desk_chara[7]=="minami"){desk_chara[7]="";}
					if(desk_chara[8]=="minami"){desk_chara[8]="";}
					if(desk_chara[9]=="minami"){desk_chara[9]="";}
					
					// This toggles slot 6; any other name in that slot is overwritten by "minami".
					if(desk_chara[6]=="minami"){	desk_chara[6]="";	}else{	desk_chara[6]="minami"; }
			
			


			// This is the pose for desk 6, about 0.59 along x and 0.77 back in z from desk 5.
			this.chara_minami2.transform.position = new Vector3(1.54f,-0.06f,16.8f);
			
			this.chara_minami2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
				

		}
		// Desk 7 runs the same steps on slot 7.
		if( desk_val==7 )//8
		{
						if(desk_chara[7]=="minami")
						{
								this.chara_minami.SetActive(true);
								this.chara_minami2.SetActive(false);
						}
						if(desk_chara[7]=="runaru")
						{
							this.chara_runaru.SetActive(true);
							this.chara_runaru2.SetActive(false);
						}
						if(desk_chara[7]=="takuto")
						{
							this.chara_takuto.SetActive(true);
							this.chara_takuto2.SetActive(false);
						}
						if(desk_chara[7]=="lcium")
						{
							this.chara_lcium.SetActive(true);
							this.chara_lcium2.SetActive(false);
						}
						if(desk_chara[7]=="bucyo")
						{
							this.chara_bucyo.SetActive(true);
							this.chara_bucyo2.SetActive(false);
						}
						
						if(desk_chara[7]=="kasumi")
						{
							this.chara_kasumi.SetActive(true);
							this.chara_kasumi2.SetActive(false);
						}
						if(desk_chara[7]=="dornemex")
						{
							this.chara_dornemex.SetActive(true);
							this.chara_dornemex2.SetActive(false);
						}
						if(desk_chara[7]=="miwa")
						{
							this.chara_miwa.SetActive(true);
							this.chara_miwa2.SetActive(false);
						}
						if(desk_chara[7]=="homare")
						{
							this.chara_homare.SetActive(true);
							this.chara_homare2.SetActive(false);
						}
						if(desk_chara[7]=="kaicyo")
						{
							this.chara_kaicyo.SetActive(true);
							this.chara_kaicyo2.SetActive(false);
						}
			
					if(desk_chara[1]=="minami"){desk_chara[1]="";}
					if(desk_chara[2]=="minami"){desk_chara[2]="";}
					if(desk_chara[3]=="minami"){desk_chara[3]="";}
					if(desk_chara[4]=="minami"){desk_chara[4]="";}
					if(desk_chara[5]=="minami"){desk_chara[5]="";}
					if(desk_chara[6]=="minami"){desk_chara[6]="";}
					if(desk_chara[0]=="minami"){desk_chara[0]="";}
					if(desk_chara[8]=="minami"){desk_chara[8]="";}
					if(desk_chara[9]=="minami"){desk_chara[9]="";}
					
					// This toggles slot 7 under the same rule.
					if(desk_chara[7]=="minami"){	desk_chara[7]="";	}else{	desk_chara[7]="minami"; }
			
			
			this.chara_minami2.transform.position = new Vector3(2.03f,-0.06f,16.014f);
			
			this.chara_minami2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));

		}
		// Desk 8 runs the same steps on slot 8.
		if( desk_val==8 )//9
		{
						if(desk_chara[8]=="minami")
						{
								this.chara_minami.SetActive(true);
								this.chara_minami2.SetActive(false);
						}
						if(desk_chara[8]=="runaru")
						{
							this.chara_runaru.SetActive(true);
							this.chara_runaru2.SetActive(false);
						}
						if(desk_chara[8]=="takuto")
						{
							this.chara_takuto.SetActive(true);
							this.chara_takuto2.SetActive(false);
						}
						if(desk_chara[8]=="lcium")
						{
							this.chara_lcium.SetActive(true);
							this.chara_lcium2.SetActive(false);
						}
						if(desk_chara[8]=="bucyo")
						{
							this.chara_bucyo.SetActive(true);
							this.chara_bucyo2.SetActive(false);
						}
						
						if(desk_chara[8]=="kasumi")
						{
							this.chara_kasumi.SetActive(true);
							this.chara_kasumi2.SetActive(false);
						}
						if(desk_chara[8]=="dornemex")
						{
							this.chara_dornemex.SetActive(true);
							this.chara_dornemex2.SetActive(false);
						}
						if(desk_chara[8]=="miwa")
						{
							this.chara_miwa.SetActive(true);
							this.chara_miwa2.SetActive(false);
						}
						if(desk_chara[8]=="homare")
						{
							this.chara_homare.SetActive(true);
							this.chara_homare2.SetActive(false);
						}
						if(desk_chara[8]=="kaicyo")
						{
							this.chara_kaicyo.SetActive(true);
							this.chara_kaicyo2.SetActive(false);
						}
			
					if(desk_chara[1]=="minami"){desk_chara[1]="";}
					if(desk_chara[2]=="minami"){desk_chara[2]="";}
					if(desk_chara[3]=="minami"){desk_chara[3]="";}
					if(desk_chara[4]=="minami"){desk_chara[4]="";}
					if(desk_chara[5]=="minami"){desk_chara[5]="";}
					if(desk_chara[6]=="minami"){desk_chara[6]="";}
					if(desk_chara[7]=="minami"){desk_chara[7]="";}
					if(desk_chara[0]=="minami"){desk_chara[0]="";}
					if(desk_chara[9]=="minami"){desk_chara[9]="";}
					
					if(desk_chara[8]=="minami"){	desk_chara[8]="";	}else{	desk_chara[8]="minami"; }
			

			
			// This is the pose for desk 8, facing -135 degrees like the rest of its group.
			this.chara_minami2.transform.position = new Vector3(2.592f,-0.06f,15.246f);
			
			this.chara_minami2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));

			
		}
		// Desk 9 is the last valid value; a desk_val of 10 or more, or below 0, skips every block
		// above.
		if( desk_val==9 )//10
		{
						
						if(desk_chara[9]=="minami")
						{
								this.chara_minami.SetActive(true);
								this.chara_minami2.SetActive(false);
						}
						if(desk_chara[9]=="runaru")
						{
							this.chara_runaru.SetActive(true);
							this.chara_runaru2.SetActive(false);
						}
						if(desk_chara[9]=="takuto")
						{
							this.chara_takuto.SetActive(true);
							this.chara_takuto2.SetActive(false);
						}
						if(desk_chara[9]=="lcium")
						{
							this.chara_lcium.SetActive(true);
							this.chara_lcium2.SetActive(false);
						}
						if(desk_chara[9]=="bucyo")
						{
							this.chara_bucyo.SetActive(true);
							this.chara_bucyo2.SetActive(false);
						}
						
						if(desk_chara[9]=="kasumi")
						{
							this.chara_kasumi.SetActive(true);
							this.chara_kasumi2.SetActive(false);
						}
						if(desk_chara[9]=="dornemex")
						{
							this.chara_dornemex.SetActive(true);
							this.chara_dornemex2.SetActive(false);
						}
						if(desk_chara[9]=="miwa")
						{
							this.chara_miwa.SetActive(true);
							this.chara_miwa2.SetActive(false);
						}
						if(desk_chara[9]=="homare")
						{
							this.chara_homare.SetActive(true);
							this.chara_homare2.SetActive(false);
						}
						if(desk_chara[9]=="kaicyo")
						{
							this.chara_kaicyo.SetActive(true);
							this.chara_kaicyo2.SetActive(false);
						}
			
					if(desk_chara[1]=="minami"){desk_chara[1]="";}
					if(desk_chara[2]=="minami"){desk_chara[2]="";}
					if(desk_chara[3]=="minami"){desk_chara[3]="";}
					if(desk_chara[4]=="minami"){desk_chara[4]="";}
					if(desk_chara[5]=="minami"){desk_chara[5]="";}
					if(desk_chara[6]=="minami"){desk_chara[6]="";}
					if(desk_chara[7]=="minami"){desk_chara[7]="";}
					if(desk_chara[8]=="minami"){desk_chara[8]="";}
					if(desk_chara[0]=="minami"){desk_chara[0]="";}
					
					// This toggles slot 9, the last index this method reads or writes in
					// desk_chara.
					if(desk_chara[9]=="minami"){	desk_chara[9]="";	}else{	desk_chara[9]="minami"; 	}
			
			

			
			// This is the last pose of the second group, at x 3.14 and z 14.51.
			this.chara_minami2.transform.position = new Vector3(3.14f,-0.06f,14.51f);
			
			this.chara_minami2.transform.rotation = Quaternion.Euler (new Vector3 (0, -135, 0));
		
		}
			
		
		
		// This plays the same tween backwards. ef2 was set before the desk blocks, so it reverses
		// the fade started at the top.
		ef2.Play( false);
		
		// The reverse play gets 0.5 seconds, shorter than the 0.7 seconds given to the forward
		// play, before fadein is switched off.
		yield return new WaitForSeconds(0.5f);
		
		// Once fadein is deactivated it is no longer drawn, whatever point the reverse tween has
		// reached.
		fadein.SetActive(false);
		
		
		// These objects are restored only here, after the fade. chara_sel, hidden at the start, is
		// not among them.
		this.cicon.SetActive(true);
		this.flame.SetActive(true);
		this.flame04.SetActive(false);

		// This is called after the objects are restored and just before the flag is set, so it
		// runs while js.gameflag[10] is still false.
		this.SpeakFalse();
		
		// The flag is set only after every earlier step, including both waits, has finished.
		this.js.gameflag[10] =true;

	}
}
