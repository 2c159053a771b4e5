/*
 * Burns fuel on a timer: every FuelDepleteTime seconds without fresh fuel it drops a unit, dims
 * one indicator light, and at zero stops the conveyor belt. Touching a FuelGood object destroys it
 * and restarts the timer without adding fuel.
 */
using System;
using UnityEngine;
[Serializable]
public class Fuel_Machine_Old : MonoBehaviour
{
	public float FuelTime;
	public float FuelDepleteTime;
	public GameObject FuelIndicator;
	public GameObject ConveyorBelt;
	int mCurrFuel;
	float mFuelTimer;
	public Fuel_Machine_Old()
	{
		this.FuelTime = 30f;
		this.FuelDepleteTime = 10f;
		this.mCurrFuel = 3;
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		this.mFuelTimer += Time.deltaTime;
		if (this.mFuelTimer > this.FuelDepleteTime)
		{
			this.mCurrFuel--;
			this.FuelIndicator.BroadcastMessage("DropFuel");
			this.mFuelTimer = 0f;
			// With 3 units, no refuelling and the 10-second default, this is reached after about
			// 30 seconds.
			if (this.mCurrFuel <= 0)
			{
				this.ConveyorBelt.BroadcastMessage("Stop");
				Debug.Log("Level End");
			}
		}
	}
	public virtual void OnCollisionEnter(Collision _collision)
	{
		if (_collision.gameObject.tag == "FuelGood")
		{
			UnityEngine.Object.Destroy(_collision.gameObject);
			this.mFuelTimer = 0f;
		}
	}
}
