/*
 * Groups the colors of one visual theme, plus offsetX, as serializable data. Paint colors come in
 * pairs of a spill color and a top color.
 */
using System;
using UnityEngine;

[Serializable]
public class Theme
{
    [Serializable]
    public class SpillColor
    {
        public Color spill;
        public Color top;
    }

    public Color pillar;
    public Color camera;
    public Color path;
    public Color fog;
    public Color obstacle0;
    public Color obstacle1;
    public Color arrow;
    public Color uiMainColor;
    public Color coin;
    public float offsetX;
    public SpillColor[] paintColors;
}
