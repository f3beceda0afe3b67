/*
 * Builds Unity colours from 0–255 channel values by dividing by 255.
 */
using UnityEngine;

public static class Colors
{
    public static Color RGBA (float r, float g, float b, float a) {
        return new Color (r / 255f, g / 255f, b / 255f, a / 255f);
    }

    public static Color RGB (float r, float g, float b) {
        return new Color (r / 255f, g / 255f, b / 255f, 1f);
    }

    public static Color Alpha (Color color, float a) {
        // Only alpha is rescaled, so 128 becomes about 0.502.
        return new Color (color.r, color.g, color.b, a / 255);
    }
}
