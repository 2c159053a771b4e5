using UnityEngine;

public class Conveyor_Belt_X : MonoBehaviour {
	
	public float mSpeed = 5f;
	
	public float mAnimationSpeed;
	
	private float mCurrentScroll;
	
	// Update is called once per frame
	public void Update () 
	{
		float offset = renderer.material.mainTextureOffset.x + Time.deltaTime * mAnimationSpeed;
		
		//Set the value
		Vector2 textureOffset = renderer.material.mainTextureOffset;
		textureOffset.x = offset;
		renderer.material.mainTextureOffset = textureOffset;
		
		if(renderer.material.mainTextureOffset.x >= 1.0f)
		{
			//Reset
			textureOffset = renderer.material.mainTextureOffset;
			textureOffset.x = 0;
			renderer.material.mainTextureOffset = textureOffset;
		}
	}
	
	public void OnCollisionStay(Collision hit)
	{
		//just move the stuff left n right
		float tempPos = hit.transform.position.x + (mAnimationSpeed * Time.deltaTime) * mSpeed;
		
		Vector3 position = hit.transform.position;
		position.x = tempPos;
		hit.transform.position = position;
	}
	
}//End class
