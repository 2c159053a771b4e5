/*
 * While the light object hovers over this tile, lets the Jump button fire the laser projectile.
 * Each frame it also bumps the light's LaserScript counter, which that script reads to turn the
 * light green and then resets.
 */
using UnityEngine;

[System.Serializable]
public class TileScript : MonoBehaviour
{

	public GameObject mLight;
	public GameObject mLaserProjectile;
	public float mDimension;
	public bool mIsToggled;
	
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// A toggled tile ignores the light entirely.
		if (!mIsToggled)
		{
			// A square test on X and Z reaching mDimension each side, with exclusive edges.
			if (transform.position.x + mDimension > mLight.transform.position.x
			    && transform.position.x - mDimension < mLight.transform.position.x
			    && transform.position.z + mDimension > mLight.transform.position.z
			    && transform.position.z - mDimension < mLight.transform.position.z)
			{
				if (mLight.GetComponent(typeof(LaserScript)) != null)
				{
					CheckInteraction();
					(mLight.GetComponent(typeof(LaserScript)) as LaserScript).mCounter = (mLight.GetComponent(typeof(LaserScript)) as LaserScript).mCounter + 1;
				}
			}
		}
	}

	public virtual void CheckInteraction ()
	{
		if (Input.GetButton("Jump"))
		{
			mLaserProjectile.BroadcastMessage("Fire",  gameObject);
		}
	}
}
