/*
 * Has the same shape as Enemy: one public speed that starts at zero.
 */
using UnityEngine;

public class Enemy2 : MonoBehaviour
{
    /// <summary>
    /// Public, so a plain GetField("speed") lookup by reflection can find it.
    /// </summary>
    public float speed;
}
