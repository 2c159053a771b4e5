using UnityEngine;

public class Box_Destroy : MonoBehaviour {

	public GameObject GateSpawn;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void OnCollisionEnter(Collision _collision)
	{
		//Remove factory boxes and let the gate spawner know
		if(_collision.gameObject.tag == "FactoryBox")
		{
			Destroy(_collision.gameObject);
			GateSpawn.BroadcastMessage("DestroyBox");
		}
	}
}
