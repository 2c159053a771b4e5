using System;
using UnityEngine;
[Serializable]
public class Gate_Light : MonoBehaviour
{
	public Gate_Light()
	{
	}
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
