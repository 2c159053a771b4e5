/*
 * When an object named "AI" enters, its velocity is zeroed, StopAI is broadcast to the AI field,
 * and a lift starts in Update. The AI rises SuckSpeed units per second until more than SuckTime
 * has passed, then its "AI Mesh" is hidden and the state resets.
 */
using UnityEngine;

[System.Serializable]
public class AI_Trigger : MonoBehaviour 
{
    public float SuckSpeed = 5.0f;
    public float SuckTime = 4.0f;

    public GameObject AI;

    private float mTimePassed;
    private bool mSuck;

	void Start () 
    {

	}
	
	void Update () 
    {
        if (mSuck == true)
        {
            Vector3 position = AI.transform.position;
            // At the defaults of 5 units per second for 4 seconds, this gives a rise of a little
            // over 20 units.
            position.y = AI.transform.position.y + SuckSpeed * Time.deltaTime;
            AI.transform.position = position;
            mTimePassed = mTimePassed + Time.deltaTime;

            if (mTimePassed > SuckTime)
            {
                AI.transform.Find("AI Mesh").renderer.enabled = false;
                mTimePassed = 0;
                mSuck = false;
            }
        }
	}

    void OnTriggerEnter(Collider _object)
    {
        if (_object.gameObject.name == "AI")
        {
            mSuck = true;
            _object.rigidbody.velocity = new Vector3(0, 0, 0);
            AI.BroadcastMessage("StopAI");
        }
    }
    
    void OnTriggerExit()
    {

    }
}
