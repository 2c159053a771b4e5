/*
 * Keeps a camera at a fixed offset behind and above a target, re-placed in LateUpdate so it uses
 * the target's position after the frame's other updates have moved it. The position is clamped to
 * a rectangle in x and y. The camera re-aims at the target only when no clamp was applied, so at a
 * boundary it keeps its last rotation.
 */
using System;
[System.Serializable]
[UnityEngine.AddComponentMenu("Camera-Control/2D_Camera_Follow")]
public class Camera2DFollow : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Start reads this without a null check, so it must be assigned before the scene starts;
	/// LateUpdate instead skips the frame when it is missing.
	/// </summary>
	public UnityEngine.Transform target;
	
	//Player Distance
	public float distance = 50.0f;
	//Camera Height
	public float height = 10.0f;
	
	//LEFT boundary limit caps
	public float xLimitLeft = -6.0f;
	
	//RIGHT boundary limit caps
	public float xLimitRight = 6.0f;
	
	//TOP boundary limit caps
	public float yLimitTop = 21.0f;
	
	//BOTTOM boundary limit caps
	public float yLimitBottom = -1.8f;
	
	private bool mLimit;
	
	public virtual void Start()
	{
		
		//THIS IS THE FIRST ORDER TO BE EXECUTED AFTER THE SCRIPT IS INITIALIZED
		this.transform.position = target.position;
		this.transform.position = this.transform.position - UnityEngine.Vector3.forward * distance;
		this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + height, this.transform.position.z);
		this.transform.LookAt(target);
	}
	
	
	public virtual void LateUpdate()
	{	//THIS IS THE LAST ORDER TO BE EXECUTED
		if(!target)	return;
		this.transform.position = target.position;
		this.transform.position = this.transform.position - UnityEngine.Vector3.forward * distance;
		this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y + height, this.transform.position.z);
		mLimit = false;
		
		// Clamping applies to the camera position with the height already added: a target at y 15
		// with height 10 gives 25, which the top cap of 21 pulls down to 21.
		if(this.transform.position.x < this.xLimitLeft)
		{
			this.transform.position = new UnityEngine.Vector3(this.xLimitLeft, this.transform.position.y, this.transform.position.z);
			mLimit = true;
		}
		else if(this.transform.position.x > this.xLimitRight)
		{
			this.transform.position = new UnityEngine.Vector3(this.xLimitRight, this.transform.position.y, this.transform.position.z);
			mLimit = true;
		}
		
		
		if(this.transform.position.y > this.yLimitTop)
		{
			this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.yLimitTop, this.transform.position.z);
			mLimit = true;
		}
		else if(this.transform.position.y < this.yLimitBottom)
		{
			this.transform.position = new UnityEngine.Vector3(this.transform.position.x, this.yLimitBottom, this.transform.position.z);
			mLimit = true;
		}
		
		
		if(!mLimit)		this.transform.LookAt(target);
	}
	
    public virtual void Main()
	{
	}
}
