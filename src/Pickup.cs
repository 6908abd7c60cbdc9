/*
 * Works as a checkpoint: every touch sets the PlayerStatus respawn index to pos2. Only the first
 * touch plays blip and adds A to the HUD time through addTime.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Pickup : MonoBehaviour
{
    public int pos2;
    public int A;
    public AudioClip blip;
    private int used;

    public Pickup()
    {
    }

    public virtual void Update() { }

    public virtual void OnTriggerEnter(Collider col)
    {
        PlayerStatus playerStatus = (PlayerStatus) col.GetComponent(
            typeof(PlayerStatus)
        );
        playerStatus.caseVarChange(this.pos2);
        // The HUD is taken from the entering collider's object, the same object that holds
        // PlayerStatus.
        HUD hud = (HUD) col.GetComponent(typeof(HUD));
        if (this.used == 0)
        {
            AudioSource.PlayClipAtPoint(
                this.blip,
                base.transform.position
            );
            UnityRuntimeServices.Invoke(
                hud,
                "addTime",
                new object[1] { this.A },
                typeof(MonoBehaviour)
            );
            this.used = 1;
        }
    }

    public virtual void Main()
    {
    }
}
