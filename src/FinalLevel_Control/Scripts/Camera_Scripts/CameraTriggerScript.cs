/*
 * Trigger that sends the FinalLevelCameraScript on the given camera to a new position and yaw: it
 * sets the target position and orientation and raises the moving and spinning flags. Any collider
 * entering fires it, and it does nothing if the camera or its script is missing.
 */
using System;
[System.Serializable]
public class CameraTriggerScript : UnityEngine.MonoBehaviour
{
	
	public UnityEngine.Camera mCamera;
	public UnityEngine.Vector3 mTargetPosition;
	public float mOrientateY;
	
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void OnTriggerEnter()
	{
		if(this.mCamera && this.mCamera.GetComponent(typeof(FinalLevelCameraScript)))
		{
			((FinalLevelCameraScript)this.mCamera.GetComponent(typeof(FinalLevelCameraScript))).mTargetPosition = this.mTargetPosition;
			((FinalLevelCameraScript)this.mCamera.GetComponent(typeof(FinalLevelCameraScript))).mIsMoving = true;
			((FinalLevelCameraScript)this.mCamera.GetComponent(typeof(FinalLevelCameraScript))).mIsSpinning = true;
			((FinalLevelCameraScript)this.mCamera.GetComponent(typeof(FinalLevelCameraScript))).mOrientateY = this.mOrientateY;
		}
	}
	
    public virtual void Main()
	{
	}
}
