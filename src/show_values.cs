/*
 * Copies the saved coin total, or 0 if none is saved, into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class show_values : MonoBehaviour
{
    public void show()
    {
        GetComponent<Text>().text = PlayerPrefs.GetInt("total_coins", 0) + "";
    }
}
