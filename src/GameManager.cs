using UnityEngine;

/// <summary>
/// Level state shared by the HUD and the enemies; sits on the HUD's object.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static int level_no = 1;
    public static bool is_home_loading = false;
    public static int soldier_killed;
    public static int humvee_destroyed;
    public static int heli_destroyed;
    public static int weapon_upgrade_no;

    void Awake()
    {
        soldier_killed = 0;
        humvee_destroyed = 0;
        heli_destroyed = 0;
    }

    public void player_won()
    {
        GetComponent<InGameGUI>().game_is_ended(true);
    }
}
