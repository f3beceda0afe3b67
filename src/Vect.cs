/*
 * Shared Vector3 values. Because they are static but not readonly, any code can reassign one, and
 * every reader then sees the new value.
 */
using UnityEngine;

public static class Vect
{
    public static Vector3 zero = Vector3.zero;
    public static Vector3 one = Vector3.one;
    public static Vector3 pointFive = new Vector3(.5f, .5f, .5f);
    public static Vector3 forward = new Vector3(0f, 0f, 1f);
    public static Vector3 right = new Vector3(1f, 0f, 0f);
    public static Vector3 up = new Vector3(0f, 1f, 0f);
    public static Vector3 zoomExtra = new Vector3(1.2f, 1.2f, 1.2f);
}
