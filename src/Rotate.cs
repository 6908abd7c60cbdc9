/*
 * Rotates the object each frame by the three Angle fields, so its spin speed follows the frame
 * rate.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotate : MonoBehaviour
{
	public int AngleX;

	public int AngleY;

	public int AngleZ;

	public Rotate()
	{
	}

	public virtual void Update()
	{
		transform.Rotate(AngleX, AngleY, AngleZ);
	}
}
