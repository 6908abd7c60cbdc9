/*
 * While R is held, this spawns projectile at this transform at most once every fireRate seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class fire : MonoBehaviour
{
	public GameObject projectile;

	public float fireRate;

	/// <summary>
	/// nextFire starts at 0, so the first shot fires at once.
	/// </summary>
	private float nextFire;

	public fire()
	{
		this.fireRate = 0.5f;
	}

	public virtual void Update()
	{
		if (Input.GetKey("r") && Time.time > nextFire)
		{
			this.nextFire = Time.time + this.fireRate;
			Instantiate(projectile, transform.position, transform.rotation);
		}
	}
}
