/*
 * Moves the indicator's world y down or up by the given height; Fuel_Machine broadcasts these
 * calls as fuel is lost or gained.
 */
using System;
using UnityEngine;
[Serializable]
public class Fuel_Indicator : MonoBehaviour
{
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void DropFuel(float DropAmt)
	{
		Vector3 position = this.transform.position;
		position.y = this.transform.position.y - DropAmt;
		this.transform.position = position;
	}
	public virtual void GainFuel(float GainAmt)
	{
		Vector3 position = this.transform.position;
		position.y = this.transform.position.y + GainAmt;
		this.transform.position = position;
	}
}
