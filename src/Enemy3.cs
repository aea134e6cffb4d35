/*
 * A behaviour whose only state is a public speed, zero by default.
 */
using UnityEngine;

public class Enemy3 : MonoBehaviour
{
    /// <summary>
    /// Public, so a plain GetField("speed") lookup by reflection can find it.
    /// </summary>
    public float speed;
}
