/*
 * Hides the three fuel lights one per DropFuel call, from Light 3 down; mNumLight counts the
 * lights still lit.
 */
using System;
using UnityEngine;
[Serializable]
public class Fuel_Indicator_Old : MonoBehaviour
{
	int mNumLight;
	public Fuel_Indicator_Old()
	{
		this.mNumLight = 3;
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void DropFuel()
	{
		if (this.mNumLight == 3)
		{
			transform.Find("Light 3").renderer.enabled = false;
			this.mNumLight--;
		}
		else
		{
			if (this.mNumLight == 2)
			{
				transform.Find("Light 2").renderer.enabled = false;
				this.mNumLight--;
			}
			else
			{
				// mNumLight stays at 1 from here on, so later calls only hide Light 1 again.
				transform.Find("Light 1").renderer.enabled = false;
			}
		}
	}
}
