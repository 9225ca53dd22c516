using UnityEngine;

public class GameManager1 : MonoBehaviour
{
    // Set when a level hands back to the menu's weapon selection.
    public static bool make_character_selection = false;
}
