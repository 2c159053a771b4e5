using UnityEngine;

[System.Serializable]
public class LightBtnScript : MonoBehaviour {
	
	public bool mToggle;
	public Light mLight;

	public LightBtnScript ()
	{
		mToggle = true;
	}
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}

	public virtual void ToggleTile ()
	{
		mToggle = !mToggle;
		if (mToggle)
		{
			mLight.intensity = 0.75F;
		}
		else
		{
			mLight.intensity = 0;
		}
	}
}
