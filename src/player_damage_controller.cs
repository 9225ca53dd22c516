/*
 * Holds only the player's full health, 100 unless changed.
 */
using UnityEngine;

public class player_damage_controller : MonoBehaviour
{
    public float total_health = 100f;
}
