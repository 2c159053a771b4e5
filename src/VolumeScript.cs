using UnityEngine;

[System.Serializable]
public class VolumeScript : MonoBehaviour {
	
	public bool mToggle;
	public Light mLight;
	
	public VolumeScript ()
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
			AudioListener.volume = 1.0F;
			mLight.color = Color.green;
		}
		else
		{
			AudioListener.volume = 0;
			mLight.color = Color.red;
		}
	}
}
