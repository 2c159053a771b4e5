/*
 * When this object is destroyed, moves Tunnel to this object's last position.
 */
using System;
using UnityEngine;
[Serializable]
public class Spawn_Tunnel : MonoBehaviour
{
	public GameObject Tunnel;
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
	}
	public virtual void OnDestroy()
	{
		this.Tunnel.transform.position = this.transform.position;
	}
}
