/*
 * Works like PlatformDropper without a box: when a trigger's Consume gives 0, the next frame
 * clears plat's isKinematic so physics moves it.
 */
using System;
using UnityEngine;

[Serializable]
public class PlatformRelease : MonoBehaviour
{
    public GameObject plat;
    private int stop;

    public PlatformRelease()
    {
        this.stop = 1;
    }

    public virtual void Update()
    {
        if (this.stop == 0)
        {
            this.plat.GetComponent<Rigidbody>().isKinematic = false;
            this.plat.GetComponent<Rigidbody>().AddForce(Vector3.up * 0);
            // Destroying itself stops the release from repeating.
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        trigger trigger = (trigger) col.GetComponent(typeof(trigger));
        this.stop = trigger.Consume();
    }

    public virtual void Main()
    {
    }
}
