/*
 * Yaws the object by Speed degrees per second: a turns it negatively and d positively.
 */
using System;
using UnityEngine;

[Serializable]
public class Turn : MonoBehaviour
{
    public double Speed;

    public Turn()
    {
        this.Speed = 100.0;
    }

    public virtual void Update()
    {
        if (Input.GetKey("a"))
        {
            base.transform.Rotate(
                0f,
                (float)(-this.Speed * Time.deltaTime),
                0f
            );
        }
        else
        {
            // d is checked only when a is up, so holding both turns the same way as a alone.
            if (Input.GetKey("d"))
            {
                base.transform.Rotate(
                    0f,
                    (float)(this.Speed * Time.deltaTime),
                    0f
                );
            }
        }
    }

    public virtual void Main()
    {
    }
}
