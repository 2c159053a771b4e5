/*
 * Trigger that hands new spin settings to the camera's ReIntegrationCameraScript: it raises the
 * spin flag and sets the X orientation and the target distance.
 */
using System;
[System.Serializable]
public class CameraOrientationTrigger : UnityEngine.MonoBehaviour
{
	public UnityEngine.Camera mCamera;
	public float mOrientateX;
	public float mTargetZ;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	/// <summary>
	/// Takes no collider argument, so any collider entering fires it; nothing happens if the camera
	/// or its script is missing.
	/// </summary>
	public virtual void OnTriggerEnter()
	{
		if(this.mCamera && this.mCamera.GetComponent(typeof(ReIntegrationCameraScript)))
		{
			((ReIntegrationCameraScript)this.mCamera.GetComponent(typeof(ReIntegrationCameraScript))).mIsSpinning = true;
			((ReIntegrationCameraScript)this.mCamera.GetComponent(typeof(ReIntegrationCameraScript))).mOrientateX = this.mOrientateX;
			((ReIntegrationCameraScript)this.mCamera.GetComponent(typeof(ReIntegrationCameraScript))).mTargetDist = this.mTargetZ;
		}
	}
	
    public virtual void Main()
	{
	}
}
