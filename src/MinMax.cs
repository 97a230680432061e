/*
 * Stores a serializable float range as a Min and a Max.
 */
using System;

[Serializable]
public struct MinMax(float min, float max)
{
    public float Min = min;
    public float Max = max;
}
