/*
 * When the object named "Character" enters this trigger, it reveals the child "Wall Block" and
 * turns on its collision. It then moves AITrigger to the TriggerStart coordinates and sends the AI
 * object its start coordinates, followed by ActivateAI and, when that flag is set,
 * DirectionChange.
 */
using UnityEngine;

[System.Serializable]
public class Area_Wall_Trigger : MonoBehaviour 
{
    public GameObject AI;
    public GameObject AITrigger;
    public float StartX;
    public float StartY;
    public float StartZ;
    public float TriggerStartX;
    public float TriggerStartY;
    public float TriggerStartZ;
    public bool DirectionChange = false;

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
            transform.Find("Wall Block").renderer.enabled = true;
            transform.Find("Wall Block").collider.enabled = true;
            AITrigger.transform.position = new Vector3(TriggerStartX, TriggerStartY, TriggerStartZ);

            // The three coordinates are broadcast before ActivateAI, so the AI has its start
            // position by the time it is activated.
            AI.BroadcastMessage("StartXPos", StartX);
            AI.BroadcastMessage("StartYPos", StartY);
            AI.BroadcastMessage("StartZPos", StartZ);
            AI.BroadcastMessage("ActivateAI");

            if (DirectionChange == true)
                AI.BroadcastMessage("DirectionChange");
        }
    }
}
