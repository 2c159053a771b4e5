using UnityEngine;

[System.Serializable]
public class GameEndScript : MonoBehaviour {

	public GameObject mClaw;
	public bool mIsEnded;
	public float mTimer;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (mIsEnded)
		{
			mClaw.BroadcastMessage("BreakJoint",  0);
			mTimer -= Time.deltaTime;
		}
	}
}
