/*
 * Runs a fuel countdown that drives a crusher and a conveyor, and ends the level when the player
 * enters the trigger. While fuel remains, Update bobs the crusher and burns fuel on a timer,
 * triggers add or remove fuel, and each change is mirrored on the indicator through
 * BroadcastMessage. At zero fuel the belt is stopped and PlaneBlock is deactivated. After the
 * player arrives, Update counts down ExitDelay and then loads TransitionLevel.
 */
using System;
using UnityEngine;
[Serializable]
public class Fuel_Machine : MonoBehaviour
{
	public float FuelTime;
	public float FuelDepleteTime;
	public float GainFuel;
	public float ReduceFuel;
	public float HeightFuelIndicator;
	public GameObject FuelIndicator;
	public GameObject ConveyorBelt;
	public GameObject MachineCrusher;
	public GameObject PlaneBlock;
	public GameObject PlayerWheels;
	public GameObject PlayerLegs;
	public float CrushingSpeed;
	/// <summary>
	/// Cap on FuelTime, taken from its starting value in Start.
	/// </summary>
	float mMaxFuel;
	float mFuelTimer;
	float mFuelDropPer;
	public float ExitDelay;
	public string TransitionLevel;
	bool IsExitting;
	public Fuel_Machine()
	{
		this.FuelTime = 60f;
		this.FuelDepleteTime = 1f;
		this.GainFuel = 6f;
		this.ReduceFuel = 8f;
		this.HeightFuelIndicator = 1f;
		this.CrushingSpeed = 0.01f;
		this.ExitDelay = 1f;
	}
	public virtual void Start()
	{
		this.mMaxFuel = this.FuelTime;
		// Indicator height per fuel second: with defaults 1 / 60, so each one-second tick lowers
		// it by 1/60 and an empty tank has moved it the full HeightFuelIndicator.
		this.mFuelDropPer = this.HeightFuelIndicator / this.FuelTime;
	}
	public virtual void Update()
	{
		if (this.IsExitting)
		{
			if (this.ExitDelay > 0f)
			{
				this.ExitDelay -= Time.deltaTime;
			}
			else
			{
				// Nothing is loaded when TransitionLevel is empty, and Update keeps reaching this
				// branch every frame.
				if (this.TransitionLevel.Length > 0)
				{
					Application.LoadLevel(this.TransitionLevel);
				}
			}
		}
		else
		{
			if (this.FuelTime > 0f)
			{
				Vector3 crusherPosition = this.MachineCrusher.transform.position;
				crusherPosition.y = this.MachineCrusher.transform.position.y + this.CrushingSpeed;
				this.MachineCrusher.transform.position = crusherPosition;
				// Reversing the sign keeps the crusher bouncing between y 2.25 and 8.75.
				if (this.MachineCrusher.transform.position.y >= 8.75f)
				{
					this.CrushingSpeed *= -1f;
				}
				else
				{
					if (this.MachineCrusher.transform.position.y <= 2.25f)
					{
						this.CrushingSpeed *= -1f;
					}
				}
				this.mFuelTimer += Time.deltaTime;
				if (this.mFuelTimer > this.FuelDepleteTime)
				{
					// Each tick removes one fuel second, whatever FuelDepleteTime is.
					this.FuelTime -= 1f;
					this.FuelIndicator.BroadcastMessage("DropFuel", this.FuelDepleteTime * this.mFuelDropPer);
					this.mFuelTimer = 0f;
					if (this.FuelTime <= 0f)
					{
						this.ConveyorBelt.BroadcastMessage("Stop");
						this.PlaneBlock.active = false;
					}
				}
			}
			else
			{
				// With no fuel, the crusher climbs to the top using the speed's magnitude,
				// whichever way it was moving.
				if (this.MachineCrusher.transform.position.y < 8.75f)
				{
					Vector3 crusherPosition = this.MachineCrusher.transform.position;
					crusherPosition.y = this.MachineCrusher.transform.position.y + Mathf.Abs(this.CrushingSpeed);
					this.MachineCrusher.transform.position = crusherPosition;
				}
			}
		}
	}
	public virtual void OnTriggerEnter(Collider _collision)
	{
		if (this.FuelTime > 0f)
		{
			if (_collision.gameObject.tag == "FuelGood")
			{
				UnityEngine.Object.Destroy(_collision.gameObject);
				this.FuelTime += this.GainFuel;
				this.FuelIndicator.BroadcastMessage("GainFuel", this.GainFuel * this.mFuelDropPer);
				if (this.FuelTime >= this.mMaxFuel)
				{
					this.FuelTime = this.mMaxFuel;
				}
			}
			else
			{
				if (_collision.gameObject.tag == "FuelBad")
				{
					UnityEngine.Object.Destroy(_collision.gameObject);
					this.FuelTime -= this.ReduceFuel;
					this.FuelIndicator.BroadcastMessage("DropFuel", this.ReduceFuel * this.mFuelDropPer);
					if (this.FuelTime <= 0f)
					{
						this.ConveyorBelt.BroadcastMessage("Stop");
						this.PlaneBlock.active = false;
					}
				}
			}
		}
		// Checked regardless of remaining fuel.
		if (_collision.gameObject.tag == "Player")
		{
			this.IsExitting = true;
			Game_Fade.StartFade();
			Debug.Log("Level End");
		}
	}
}
