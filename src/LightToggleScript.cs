using UnityEngine;

[System.Serializable]
public class LightToggleScript : MonoBehaviour
{

	public Light mLight;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (Input.GetKeyDown("x"))
		{
			mLight.enabled = !mLight.enabled;
		}
	}
}
