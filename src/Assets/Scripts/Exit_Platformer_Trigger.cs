using UnityEngine;

[System.Serializable]
public class Exit_Platformer_Trigger : MonoBehaviour 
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
        if (_object.gameObject.name == "Character")
        {
            Debug.Log("Hit and Exit");
        }
    }

    void OnTriggerExit()
    {

    }
}
