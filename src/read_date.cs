using UnityEngine;

public class read_date : MonoBehaviour
{
    // Set from "dev_rel", which the HUD stores when level 4 is passed.
    public static bool dev_release = false;

    void Awake()
    {
        dev_release = PlayerPrefs.GetInt("dev_rel", 0) == 1;
    }
}
