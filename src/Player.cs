/*
 * A component that holds a player's cost and whether it is dead.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public int cost;
    public bool dead;
}
