/*
 * Scrolls the belt's texture and pushes objects resting on it along world z until Stop freezes
 * both.
 */
using System;
using UnityEngine;
[Serializable]
public class Conveyor_Belt_Z : MonoBehaviour
{
	public float mSpeed;
	public float mAnimationSpeed;
	public float mAnimationSpeed2;
	float mCurrentScroll;
	bool mMove;
	public Conveyor_Belt_Z()
	{
		this.mSpeed = 5f;
		this.mMove = true;
	}
	/// <summary>
	/// Each frame shifts the texture's x offset by mAnimationSpeed2 per second, snapping it back to
	/// 0 once its magnitude reaches 1 so it stays within one tile.
	/// </summary>
	public virtual void Update()
	{
		if (this.mMove)
		{
			Vector2 offset = renderer.material.mainTextureOffset;
			offset.x = renderer.material.mainTextureOffset.x - Time.deltaTime * this.mAnimationSpeed2;
			renderer.material.mainTextureOffset = offset;
			if (Mathf.Abs(renderer.material.mainTextureOffset.x) >= 1f)
			{
				Vector2 resetOffset = renderer.material.mainTextureOffset;
				resetOffset.x = 0f;
				renderer.material.mainTextureOffset = resetOffset;
			}
		}
	}
	/// <summary>
	/// Objects in contact move mAnimationSpeed times mSpeed units per second along z.
	/// </summary>
	public virtual void OnCollisionStay(Collision hit)
	{
		if (this.mMove)
		{
			Vector3 position = hit.transform.position;
			position.z = hit.transform.position.z + this.mAnimationSpeed * Time.deltaTime * this.mSpeed;
			hit.transform.position = position;
		}
	}
	public virtual void Stop()
	{
		this.mMove = false;
	}
}
