/*
 * Mutable value struct holding a path segment's length and its obstacle count and index.
 */
using UnityEngine;


public struct PathChunk {
    public float length;
    public int obstacleCount;
    public int obstacleIndex;
}
