/*
 * Swings the light's intensity up and down at mFlickerSpeed per second between mMinInt and
 * mMaxInt, and mFlicker picks the direction.
 */
using UnityEngine;

[System.Serializable]
public class FireScript : MonoBehaviour
{

	public float mMinInt;
	public float mMaxInt;
	public bool mFlicker;
	public float mFlickerSpeed;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		if (light != null)
		{
			if (mFlicker)
			{
				light.intensity += mFlickerSpeed * Time.deltaTime;
				if (light.intensity > mMaxInt)
				{
					// The direction flips only after a bound is passed, so the intensity can
					// overshoot by up to one frame's step.
					mFlicker = !mFlicker;
				}
			}
			else
			{
				light.intensity -= mFlickerSpeed * Time.deltaTime;
				if (light.intensity < mMinInt)
				{
					mFlicker = !mFlicker;
				}
			}
		}
	}
}
