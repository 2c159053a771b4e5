using UnityEngine;

[System.Serializable]
public class Ground_Detection : MonoBehaviour {
	
	public bool onGround;
	
	// Use this for initialization
	public virtual void Start () {
		onGround = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}

	public virtual void OnTriggerEnter ()
	{
		onGround = true;
	}

	public virtual void OnTriggerExit ()
	{
		onGround = false;
	}
}
