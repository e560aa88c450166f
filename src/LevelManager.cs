/*
 * Component that holds the serialized list of levels shown in the inspector.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    public List<Level> levels = new List<Level>();
}
