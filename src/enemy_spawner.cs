/*
 * Holds only a shared rocket maximum, zero until something sets it.
 */
using UnityEngine;

public class enemy_spawner : MonoBehaviour
{
    public static int max_rockets = 0;
}
