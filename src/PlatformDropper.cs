/*
 * Once a trigger collider's Consume returns 0, the next frame hands plat to physics by clearing
 * isKinematic. It then destroys box and this object, so the drop runs only once.
 */
using System;
using UnityEngine;

[Serializable]
public class PlatformDropper : MonoBehaviour
{
    public GameObject box;
    public GameObject plat;
    private int stop;

    public PlatformDropper()
    {
        this.stop = 1;
    }

    public virtual void Update()
    {
        if (this.stop == 0)
        {
            this.plat.GetComponent<Rigidbody>().isKinematic = false;
            this.plat.GetComponent<Rigidbody>().AddForce(Vector3.up * 0);
            UnityEngine.Object.Destroy(this.box);
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    public virtual void OnTriggerEnter(Collider col)
    {
        trigger trigger = (trigger) col.GetComponent(typeof(trigger));
        // Any other Consume result keeps it waiting.
        this.stop = trigger.Consume();
    }

    public virtual void Main()
    {
    }
}
