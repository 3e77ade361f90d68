/*
 * Swaps this object's texture every frame to match the first equipped item found, reading a
 * Game_item_twin component fetched once in Start. gameflag[1] chooses between items 7 to 13 and
 * items 0 to 6, checked in order so the lowest set index wins; with none set, the texture stays as
 * it was.
 */
using UnityEngine;

[System.Serializable]
public class Texchange_Flag : MonoBehaviour
{
	public Texture[] playerTexture = new Texture[13];
	public GameObject aa;
	public Game_item_twin js;
	
	 public virtual void Start() 
	{
		// aa must carry a Game_item_twin, since Update reads js on every frame.
		js = (Game_item_twin)aa.GetComponent(typeof(Game_item_twin));
	}

	public virtual  void Update()
	{
		if(js.gameflag[1]==true)
		{
			// Item 7 reuses texture 0, and items 8 to 13 map to textures 7 to 12; with items 9 and
			// 11 both set, 9 is checked first and texture 8 is used.
			if(js.equipitem[7]==true)//ミコ
			{
				gameObject.renderer.material.mainTexture = playerTexture[0];
			}
			else if(js.equipitem[8]==true)//シオ
			{
				gameObject.renderer.material.mainTexture = playerTexture[7];
			}
			else if(js.equipitem[9]==true)//ミナミ
			{
				gameObject.renderer.material.mainTexture = playerTexture[8];
			}
			else if(js.equipitem[10]==true)//ミナミ
			{
				gameObject.renderer.material.mainTexture = playerTexture[9];
			}
			else if(js.equipitem[11]==true)//シオ人魚
			{
				gameObject.renderer.material.mainTexture = playerTexture[10];
			}
			else if(js.equipitem[12]==true)//ミナミ人魚
			{
				gameObject.renderer.material.mainTexture = playerTexture[11];
			}
			else if(js.equipitem[13]==true)//ミナミ帆立
			{
				gameObject.renderer.material.mainTexture = playerTexture[12];
			}

		}
		else
		{
			if(js.equipitem[0]==true)//ミコ
			{
				gameObject.renderer.material.mainTexture = playerTexture[0];
			}
			else if(js.equipitem[1]==true)//シオ
			{
				gameObject.renderer.material.mainTexture = playerTexture[1];
			}
			else if(js.equipitem[2]==true)//ミナミ
			{
				gameObject.renderer.material.mainTexture = playerTexture[2];
			}
			else if(js.equipitem[3]==true)//ミナミ2段階目ムント
			{
				gameObject.renderer.material.mainTexture = playerTexture[3];
			}
			else if(js.equipitem[4]==true)//ミナミ2
			{
				gameObject.renderer.material.mainTexture = playerTexture[4];
			}
			else if(js.equipitem[5]==true)//シオ4
			{
				gameObject.renderer.material.mainTexture = playerTexture[5];
			}
			else if(js.equipitem[6]==true)//ムント
			{
				gameObject.renderer.material.mainTexture = playerTexture[6];
			}
		}
	}
	
	
public virtual void Main()
	{
	}
}
