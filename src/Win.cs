/*
 * When the player enters, this resets the Nokill component of BackgroundSound, then
 * Player.NextLevel loads scene Level + 1.
 */
using System;
using UnityEngine;

[Serializable]
public class Win : MonoBehaviour
{
	public GameObject des;

	public Win()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		Player player = (Player)col.GetComponent(typeof(Player));
		des = GameObject.Find("BackgroundSound");
		Nokill nokill = (Nokill)des.GetComponent(typeof(Nokill));
		nokill.Reset();
		player.NextLevel();
	}
}
