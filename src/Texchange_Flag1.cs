/*
 * Each frame sets this object's texture from two flags of a Scene_Stage13 component; if both are
 * set, gameflag[2] is checked last and texture 2 wins, and with neither the texture is left
 * unchanged.
 */
using UnityEngine;

[System.Serializable]
public class Texchange_Flag1 : MonoBehaviour
{
	public Texture[] playerTexture = new Texture[12];
	public GameObject aa;
	public Scene_Stage13 js;
	
	 public virtual void Start() 
	{
		js = (Scene_Stage13)aa.GetComponent(typeof(Scene_Stage13));
	}

	public virtual  void Update()
	{
		if(js.gameflag[1]==true)
		{
				gameObject.renderer.material.mainTexture = playerTexture[1];
		}
		
		if(js.gameflag[2]==true)
		{
				gameObject.renderer.material.mainTexture = playerTexture[2];
		}

	}
	public virtual void Main()
	{
	}
}
