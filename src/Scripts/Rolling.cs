/*
 * Spins the object every frame about each flagged local axis at a frame-rate-independent speed.
 */
using UnityEngine;

public class Rolling : MonoBehaviour
{
    public float perAngle;
    public bool x = false, y = false,z = false;
    void LateUpdate()
    {
        float x = 0f, y = 0f, z = 0f;
        if (this.x)
        {
            x = perAngle * 100;
        }
        if (this.y)
        {
            y = perAngle * 100;
        }
        if (this.z)
        {
            z = perAngle * 100;
        }
        // With perAngle 0.5, a flagged axis turns 50 degrees per second.
        transform.Rotate(x * Time.deltaTime,y*Time.deltaTime,z*Time.deltaTime);
    }
}
