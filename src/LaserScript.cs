using UnityEngine;

[System.Serializable]
public class LaserScript : MonoBehaviour
{

	public System.Int32 mCounter;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (mCounter == 0)
		{
			light.color = Color.red;
		}
		else
		{
			light.color = Color.green;
			mCounter = 0;
		}
	}
}
