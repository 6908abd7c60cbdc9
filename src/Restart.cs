/*
 * When the player enters, this passes the BackgroundSound object to Player.MainMenu, which
 * destroys that object and loads scene 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Restart : MonoBehaviour
{
	public GameObject des;

	public Restart()
	{
	}

	public virtual void awake()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		Player player = (Player)col.GetComponent(typeof(Player));
		des = GameObject.Find("BackgroundSound");
		player.MainMenu(des);
	}
}
