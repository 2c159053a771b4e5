using UnityEngine;

[System.Serializable]
public class ShadowScript : MonoBehaviour
{

	public GameObject mParent;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// Follows the parent in x and z but is pinned at height 0.1 whatever the parent's height.
		transform.position = mParent.transform.position;
		Vector3 pos = transform.position;
		pos.y = 0.1F;
		transform.position = pos;
	}
}
