/*
 * Takes one point off TimeGage each time more than five seconds of frame time add up; Main sets
 * the gauge to 100.
 */
using UnityEngine;


[System.Serializable]
public class TimePoint : MonoBehaviour
{

	public float TimeGage;
	public float GiveP;

public virtual  void Update()
{
	GiveP += Time.deltaTime;

	if(GiveP>5)
	{	
		GiveP=0;
		TimeGage -=1;
	}
}
public virtual void Main()
	{
		TimeGage=100;
	}
}
