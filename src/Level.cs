/*
 * Serializable level data: an index hidden in the inspector and a list of path chunks.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

[System.Serializable]
public class Level
{
    [HideInInspector]
    public int index;
    public List<PathChunk> paths = new List<PathChunk>(1000);
}
