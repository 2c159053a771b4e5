using UnityEngine;

[System.Serializable]
public class Exit_InfiniteRun_Trigger : MonoBehaviour 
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
            Application.LoadLevel(Application.loadedLevel);
    }
}
