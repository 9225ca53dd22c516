using UnityEngine;

/// <summary>
/// The character models of the weapon menu, numbered like the weapons.
/// </summary>
public class characer_selection_env : MonoBehaviour
{
    public GameObject[] characters;

    public void make_charater_on(int no)
    {
        make_allcharater_off();
        characters[no].SetActive(true);
    }

    public void make_allcharater_off()
    {
        foreach (GameObject character in characters)
            character.SetActive(false);
    }
}
