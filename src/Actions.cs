using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public static class Actions
{
    public static IEnumerator FadeTo(SpriteRenderer sr, float alpha, float duration)
    {
        return Fade(() => sr.color, (Color c) => sr.color = c, alpha, duration);
    }

    public static IEnumerator FadeTo(Image image, float alpha, float duration)
    {
        return Fade(() => image.color, (Color c) => image.color = c, alpha, duration);
    }

    // Scale a target to scale in duration
    public static IEnumerator ZoomTo(GameObject g, Vector3 scale, float duration)
    {
        Vector3 startScale = g.transform.localScale;
        float t = 0;
        while (t < 1)
        {
            t += (Time.deltaTime / duration);
            g.transform.localScale = Vector3.Lerp(startScale, scale, t);
            yield return null;
        }
    }

    // Move a target to a position in duration
    public static IEnumerator MoveTo(GameObject g, Vector3 position, float duration)
    {
        Vector3 currentPos = g.transform.localPosition;
        float t = 0;
        while (t < 1)
        {
            t += (Time.deltaTime / duration);
            g.transform.localPosition = Vector3.Lerp(currentPos, position, t);
            yield return null;
        }
    }

    static IEnumerator Fade(Func<Color> getColor, Action<Color> setColor, float alpha, float duration)
    {
        Color startColor = getColor();
        Color targetColor = startColor;
        targetColor.a = alpha;
        float t = 0;
        while (t < 1)
        {
            t += (Time.deltaTime / duration);
            setColor(Color.Lerp(startColor, targetColor, t));
            yield return null;
        }
    }
}
