/*
 * Returns coroutines that move a sprite's or image's alpha, or an object's local scale or
 * position, toward a target over a duration. Each public method reads the current value right away
 * and passes it, with a setter, to Tween, which sets the blended value every frame.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public static class Actions
{
    public static IEnumerator FadeTo(SpriteRenderer sr, float alpha, float duration)
    {
        return Tween(sr.color, WithAlpha(sr.color, alpha), Color.Lerp, (Color c) => sr.color = c, duration);
    }

    public static IEnumerator FadeTo(Image image, float alpha, float duration)
    {
        return Tween(image.color, WithAlpha(image.color, alpha), Color.Lerp, (Color c) => image.color = c, duration);
    }

    // Scale a target to scale in duration
    public static IEnumerator ZoomTo(GameObject g, Vector3 scale, float duration)
    {
        return Tween(g.transform.localScale, scale, Vector3.Lerp, (Vector3 v) => g.transform.localScale = v, duration);
    }

    // Move a target to a position in duration
    public static IEnumerator MoveTo(GameObject g, Vector3 position, float duration)
    {
        return Tween(g.transform.localPosition, position, Vector3.Lerp, (Vector3 v) => g.transform.localPosition = v, duration);
    }

    static Color WithAlpha(Color color, float alpha)
    {
        color.a = alpha;
        return color;
    }

    // Eases from start to target over duration and ends on the target
    static IEnumerator Tween<T>(T start, T target, Func<T, T, float, T> lerp, Action<T> set, float duration)
    {
        float t = 0;
        while (t < 1)
        {
            // Example: duration 0.5 at 60 frames a second adds about 0.033 a frame, so about 30
            // frames; Lerp clamps t, so the step that passes 1 lands on the target.
            t += (Time.deltaTime / duration);
            set(lerp(start, target, t));
            yield return null;
        }
    }
}
