/*
 * Assigns one texture to this object's material once, when the component starts.
 */
using UnityEngine;


[System.Serializable]
public class Texchange_mir : MonoBehaviour 
{
	public Texture playerTexture1;
	
		 public virtual void Start() 
	{
		gameObject.renderer.material.mainTexture = playerTexture1;
	}
	
	 public virtual void Update()
	{
	}
		public virtual void Main()
	{
	}
}
