/*
 * An empty MonoBehaviour component with no members.
 */
using UnityEngine;

namespace HandyUtilities
{
    public class Number3D : MonoBehaviour
    {
    }
}
