/*
 * Links the saved item counts to the HUD. Start pushes the counts from PlayerPrefs into InGameGUI.
 * Each spend method lowers one count by one, applies its effect, then pushes the counts again.
 */
using UnityEngine;

/// <summary>
/// Spends the stored battle items and shows their counts on the HUD.
/// </summary>
public class store_item_controller : MonoBehaviour
{
    InGameGUI gui;

    void Start()
    {
        calculate_variable_values();
    }

    public void calculate_variable_values()
    {
        // The InGameGUI is looked up once and cached; only active objects are searched, so the HUD
        // must be active by then.
        if (!gui)
            gui = (InGameGUI)FindObjectOfType(typeof(InGameGUI));
        gui.set_items_gui_values(PlayerPrefs.GetInt("air_strike_count"), PlayerPrefs.GetInt("medic_pack_count"), 0,
            PlayerPrefs.GetInt("saved_missiles"), PlayerPrefs.GetInt("grenade_count"));
    }

    void spend(string key)
    {
        PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key) - 1);
    }

    public void bombard_enemies()
    {
        spend("air_strike_count");
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("enemy"))
        {
            Destroy(enemy);
            // Each destroyed enemy counts as one soldier kill.
            GameManager.soldier_killed++;
        }
        gui.update_soldier_killed();
        calculate_variable_values();
    }

    public void use_medic_kit()
    {
        spend("medic_pack_count");
        gui.health_changes(0);
        calculate_variable_values();
    }

    public void consume_grenade()
    {
        spend("grenade_count");
        calculate_variable_values();
    }
}
