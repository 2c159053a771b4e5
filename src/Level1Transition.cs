/*
 * Once the claw reaches mTransitionX, retargets the scene a single time. It sends the player to
 * this object's X and Z and the claw to X 25 with limits 20 and 30. The camera then glides to X
 * 25.
 */
using UnityEngine;

[System.Serializable]
public class Level1Transition : MonoBehaviour {
	
	public GameObject mCamera;
	public GameObject mClaw;
	public GameObject mPlayer;
	public float mTransitionX;
	public bool mIsTransited;
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (!mIsTransited)
		{
			if (mClaw.transform.position.x >= mTransitionX)
			{
				// Each component lookup is null-checked, so a missing script skips only its part.
				if (mPlayer.GetComponent(typeof(JointMovementScript)) != null)
				{
					(mPlayer.GetComponent(typeof(JointMovementScript)) as JointMovementScript).mTargetPosition = new Vector3(transform.position.x, mPlayer.transform.position.y, transform.position.z);
				}
				// Latching this flag keeps the retargeting from repeating every frame while the
				// claw stays past the threshold.
				mIsTransited = true;
				// The claw keeps its height and is pinned to Z 0, and its new limits bracket the
				// target of 25.
				if (mClaw.GetComponent(typeof(JointMovementScript)) != null)
				{
					(mClaw.GetComponent(typeof(JointMovementScript)) as JointMovementScript).mTargetPosition = new Vector3(25, mClaw.transform.position.y, 0);
					(mClaw.GetComponent(typeof(JointMovementScript)) as JointMovementScript).mIsMoving = true;
					(mClaw.GetComponent(typeof(JointMovementScript)) as JointMovementScript).mLLimit = 20;
					(mClaw.GetComponent(typeof(JointMovementScript)) as JointMovementScript).mRLimit = 30;
				}
				// The camera keeps its Y and Z, so only the horizontal view shifts.
				if (mCamera.GetComponent(typeof(CameraScript)) != null)
				{
					(mCamera.GetComponent(typeof(CameraScript)) as CameraScript).mTargetPosition = new Vector3(25, mCamera.transform.position.y, mCamera.transform.position.z);
					(mCamera.GetComponent(typeof(CameraScript)) as CameraScript).mCameraMove = true;
				}
			}
		}
	}
}
