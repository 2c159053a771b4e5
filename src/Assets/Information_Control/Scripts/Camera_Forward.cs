/*
 * Stores only DistanceForward, defaulting to 0.5; every method body is empty.
 */
using System;
[System.Serializable]
public class Camera_Forward : UnityEngine.MonoBehaviour
{
	public float DistanceForward = 0.5f;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		
	}
	
	public virtual void Main()
	{
	}
}
