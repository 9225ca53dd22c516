using UnityEngine;

/// <summary>
/// The selected weapon and its stats, handed from the weapon menu to the level.
/// </summary>
public class game_data
{
    public static readonly game_data Instance = new game_data();
    public static bool is_game_end = false;
    public int ist_clip_size;
    public int ist_damage;
    public int zoom;
    public int ist_health;

    public int get_ist_weapon_no()
    {
        return PlayerPrefs.GetInt("ist_weapon_no", 0);
    }

    public void set_ist_weapon_no(int no)
    {
        PlayerPrefs.SetInt("ist_weapon_no", no);
    }
}
