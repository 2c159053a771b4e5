/*
 * Cycles a gate between closed and open. After GateCloseTime seconds closed, it starts the child
 * Spawn_Box coroutine, turns every Gate_Light green and raises itself. After GateOpenTime seconds
 * fully open, it turns the lights red and lowers itself. The four states are closed, opening, open
 * and closing, held in mGateOpen, mGateOpening and mGateClosing, and both waits share mTimePassed.
 */
using System;
using UnityEngine;
[Serializable]
public class Gate_Spawn : MonoBehaviour
{
	public float GateOpenTime;
	public float GateCloseTime;
	public float GateOpenHeight;
	float mTimePassed;
	/// <summary>
	/// Height raised so far above the closed position; each phase ends on this value rather than on
	/// the transform.
	/// </summary>
	float mOpenHeight;
	bool mGateOpen;
	bool mGateOpening;
	bool mGateClosing;
	Spawn_Box mSpawnBox;
	public Gate_Spawn()
	{
		this.GateOpenTime = 3f;
		this.GateCloseTime = 3f;
		this.GateOpenHeight = 5f;
	}
	public virtual void Start()
	{
		this.mSpawnBox = (gameObject.GetComponentInChildren(typeof(Spawn_Box)) as Spawn_Box);
	}
	public virtual void Update()
	{
		if (!this.mGateOpening && !this.mGateOpen)
		{
			this.mTimePassed += Time.deltaTime;
			if (this.mTimePassed >= this.GateCloseTime)
			{
				this.mGateOpening = true;
				this.mTimePassed = 0f;
				this.mSpawnBox.StartCoroutine_Auto(this.mSpawnBox.SpawnBox());
				Gate_Light[] gateLights = (Gate_Light[])UnityEngine.Object.FindObjectsOfType(typeof(Gate_Light));
				foreach (Gate_Light gateLight in gateLights)
				{
					gateLight.ChangeLightColor(Color.green);
				}
			}
		}
		else
		{
			if (this.mGateOpen && !this.mGateClosing)
			{
				this.mTimePassed += Time.deltaTime;
				if (this.mTimePassed >= this.GateOpenTime)
				{
					this.mGateClosing = true;
					this.mTimePassed = 0f;
					Gate_Light[] gateLights = (Gate_Light[])UnityEngine.Object.FindObjectsOfType(typeof(Gate_Light));
					foreach (Gate_Light gateLight in gateLights)
					{
						gateLight.ChangeLightColor(Color.red);
					}
				}
			}
		}
		// Moves 0.01 units per frame, not per second, so with GateOpenHeight 5 the rise takes
		// about 500 frames whatever the frame rate.
		if (this.mGateOpening)
		{
			Vector3 position = this.transform.position;
			position.y = this.transform.position.y + 0.01f;
			this.transform.position = position;
			this.mOpenHeight += 0.01f;
			if (this.mOpenHeight >= this.GateOpenHeight)
			{
				this.mGateOpening = false;
				this.mGateOpen = true;
			}
		}
		if (this.mGateClosing)
		{
			Vector3 position = this.transform.position;
			position.y = this.transform.position.y - 0.01f;
			this.transform.position = position;
			this.mOpenHeight -= 0.01f;
			if (this.mOpenHeight <= 0f)
			{
				this.mGateClosing = false;
				this.mGateOpen = false;
			}
		}
	}
	public virtual void DestroyBox()
	{
		this.mSpawnBox.ReduceBox();
	}
}
