using System;
using UnityEngine;

[Serializable]
public class Shape
{
    public Player player;

    [HideInInspector]
    public bool unlocked;
    [HideInInspector]
    public int index;
    [HideInInspector]
    public Player spawnedPlayer;

    /// <summary>
    /// Makes this shape's player from its prefab, inactive until it is chosen.
    /// </summary>
    public void Spawn()
    {
        spawnedPlayer = UnityEngine.Object.Instantiate(player);
        spawnedPlayer.gameObject.SetActive(false);
    }
}
