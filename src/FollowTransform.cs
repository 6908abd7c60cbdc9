/*
 * Each frame this object copies targetTransform's position, and it also copies that transform's
 * forward direction when faceForward is set.
 */
using System;
using UnityEngine;

[Serializable]
public class FollowTransform : MonoBehaviour
{
	public Transform targetTransform;

	public bool faceForward;

	/// <summary>
	/// Start caches this value, and Update relies on it being set first.
	/// </summary>
	private Transform thisTransform;

	public FollowTransform()
	{
	}

	public virtual void Start()
	{
		thisTransform = transform;
	}

	public virtual void Update()
	{
		thisTransform.position = targetTransform.position;
		if (faceForward)
			thisTransform.forward = targetTransform.forward;
	}
}
