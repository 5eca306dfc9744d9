/*
 * Serializable three-float position; as a class without Equals, equal positions are distinct
 * dictionary keys.
 */
using System;

[Serializable]
public class CustomVector3
{
    public float x;
    public float y;
    public float z;

    public CustomVector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }
}
