/*
 * Cached one-second and half-second waits that coroutines can yield repeatedly.
 */
using UnityEngine;

public static class Wait
{
    public static WaitForSeconds one = new WaitForSeconds(1f);
    public static WaitForSeconds p5 = new WaitForSeconds(.5f);
}
