/*
 * When a trigger object enters, this consumes it. The returned 0 makes the next Update play Kill
 * here and destroy box, once.
 */
using System;
using UnityEngine;

[Serializable]
public class killEnemy : MonoBehaviour
{
	/// <summary>
	/// A value of 1 means idle, and 0 means a kill is pending.
	/// </summary>
	private int kill;

	public GameObject box;

	public AudioClip Kill;

	public killEnemy()
	{
		this.kill = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (this.kill == 0)
		{
			AudioSource.PlayClipAtPoint(Kill, transform.position);
			UnityEngine.Object.Destroy(box);
			this.kill = 1;
		}
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		trigger trigger = (trigger)col.GetComponent(typeof(trigger));
		this.kill = trigger.Consume();
	}
}
