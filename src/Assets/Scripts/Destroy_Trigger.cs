using UnityEngine;

[System.Serializable]
public class Destroy_Trigger : MonoBehaviour 
{
    // Use this for initialization
    void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void OnTriggerEnter(Collider _object)
    {
        Destroy(_object.gameObject);
    }
}
