/*
 * Drops a projectile from the player's position onto a tile. On reaching the minimum height it
 * beeps and sends ToggleTile to that tile, once per shot.
 */
using UnityEngine;

[System.Serializable]
public class LaserProjectileScript : MonoBehaviour
{

	public GameObject mPlayer;
	public float mSpeed;
	public float mMinHeight;
	public bool mFlying;
	public bool mHit;
	public GameObject mTile;
	public AudioClip[] mAudioBeep;
	public AudioClip mLaserShot;
	public System.Int32 mBeepIndex;
	
	// Use this for initialization
	public virtual void Start ()
	{
		mBeepIndex = 0;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		Vector3 pos = transform.position;
		pos.y = transform.position.y - mSpeed * Time.deltaTime;
		transform.position = pos;
		if (!mHit)
		{
			if (transform.position.y <= mMinHeight)
			{
				// The beeps cycle through the clips. At least one clip is needed, because the
				// index is taken modulo the array length.
				audio.PlayOneShot(mAudioBeep[mBeepIndex++ % mAudioBeep.Length]);
				mFlying = false;
				mHit = true;
				mTile.BroadcastMessage("ToggleTile",  0);
			}
		}
	}
	
	public virtual void Fire ( GameObject tile  )
	{
		// A new shot is ignored while one is still in flight.
		if (!mFlying && tile != null)
		{
			transform.position = mPlayer.transform.position;
			mFlying = true;
			mHit = false;
			mTile = tile;
			audio.PlayOneShot(mLaserShot);
		}
	}
}
