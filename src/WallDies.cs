/*
 * Kill destroys this GameObject, and the class does nothing else.
 */
using System;
using UnityEngine;

[Serializable]
public class WallDies : MonoBehaviour
{
	public WallDies()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Kill()
	{
		UnityEngine.Object.Destroy(gameObject);
	}
}
