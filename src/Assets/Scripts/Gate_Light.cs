/*
 * Sets the attached Light component's colour to the given colour.
 */
using System;
using UnityEngine;
[Serializable]
public class Gate_Light : MonoBehaviour
{
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void ChangeLightColor(Color _color)
	{
		light.color = _color;
	}
}
