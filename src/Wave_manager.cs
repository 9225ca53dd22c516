/*
 * Holds only the flag that marks the current level as survival.
 */
using UnityEngine;

public class Wave_manager : MonoBehaviour
{
    public bool is_survival_level = false;
}
