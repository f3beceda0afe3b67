/*
 * Holds stateless maths helpers for angles, percentages, rotation toward a point and random picks
 * that don't repeat.
 */
using UnityEngine;
using System.Collections.Generic;

public static class Calculation
{
    /// <summary>
    /// Gives Vector3.Angle's unsigned result a sign from the cross product's y; for example (1,0,0)
    /// to (0,0,1) has cross (0,-1,0), giving -90.
    /// </summary>
    public static float GetAngle (Vector3 angle1, Vector3 angle2) {
        float angle = Vector3.Angle (angle1, angle2);
        if (Vector3.Cross (angle1, angle2).y < 0) {
            angle = -angle;
        }
        return angle;
    }

    public static float GetPercentage (float number) {
        return 100f / number;
    }

    /// <summary>
    /// For example 25 of 200 gives 12.5.
    /// </summary>
    public static float GetPercentage (float value, float totalPercentageValue) {
        return (value / totalPercentageValue) * 100;
    }

    /// <summary>
    /// Atan2(dx, dy) measures from the +y axis, so a target straight above gives 0 and one to the
    /// right gives 90 degrees about -Z.
    /// </summary>
    public static Quaternion LookAt (Vector3 current, Vector3 target) {
        return Quaternion.AngleAxis (Mathf.Atan2 ((target - current).x,
            (target - current).y) * Mathf.Rad2Deg, -Vector3.forward);
    }

    /// <summary>
    /// Draws from 0 to maxNum-1, retrying until the value isn't in the list, then records it there;
    /// it keeps looping if the list already holds every value.
    /// </summary>
    public static int UniqueRandomNumber (int maxNum, List<int> list) {
        int newUniqueRandom = Random.Range (0, maxNum);

        while (list.Contains(newUniqueRandom)) {
            newUniqueRandom = Random.Range (0, maxNum);
        }

        list.Add (newUniqueRandom);
        return newUniqueRandom;
    }

    /// <summary>
    /// Picks an even value from 0 to 2*(maxNum-1) that isn't in the list, then records it there.
    /// </summary>
    public static int UniqueRandomNumber (int maxNum, int offset, List<int> list) {
        int newUniqueRandom = Random.Range (0, maxNum);
        newUniqueRandom *= 2;
        while (list.Contains(newUniqueRandom)) {
            newUniqueRandom = Random.Range (0, maxNum);
            newUniqueRandom *= 2;
        }

        list.Add (newUniqueRandom);
        return newUniqueRandom;
    }
}
