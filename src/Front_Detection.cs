/*
 * Lets the parent and its children know when anything other than the object named Character enters
 * or leaves this trigger, by broadcasting StopForward or AllowForward.
 */
using UnityEngine;

[System.Serializable]
public class Front_Detection : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}

	public virtual void OnTriggerEnter ( Collider _object  )
	{
		if (_object.name != "Character")
		{
			transform.parent.BroadcastMessage("StopForward");
		}
	}

	public virtual void OnTriggerExit ( Collider _object  )
	{
		if (_object.name != "Character")
		{
			transform.parent.BroadcastMessage("AllowForward");
		}
	}
}
