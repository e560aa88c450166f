/*
 * Defines a panel type on DUIPanel that adds no members of its own.
 */
using DynamicUI;
using Analytics;
using UnityEngine;

public class IAPScreen : DUIPanel
{
}
