/*
 * Shows the single gun chosen for upgrading and returns to the selection panel. OnEnable reads
 * GameManager.weapon_upgrade_no, which weapon_selection.upgrade_character sets before enabling
 * this panel, and unlike the selection panel the loops here include slot 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class weapons_upgrade : MonoBehaviour {
    public static bool is_weapon_selection = false;

    public GameObject[] guns;
    public GameObject weapons_selection_panel;
    int current_weapon;

    void OnEnable()
    {
        // Number is used as the gun index directly; a number beyond the array leaves every gun
        // hidden.
        activate_weapon(GameManager.weapon_upgrade_no);

    }

    public void activate_weapon(int num)

    {
        for (int i = 0; i < guns.Length; i++)
        {
            if (i == num)
            {
                //make character model active 
                if (num < guns.Length)
                {
                    guns[num].SetActive(true);
                }

                else
                {
                    num = 1;
                    guns[num].SetActive(true);
                    Debug.Log("guns number is wrongly selected");
                }
            }

            else
            {
                guns[i].SetActive(false);
            }

        }//for

        current_weapon = num;
    }

    public void disable_all()
    {
        for (int i = 0; i < guns.Length; i++)
        {
            if (guns[i] != null)
                guns[i].SetActive(false);
        }
    }



    public void show_total_coins()
    {
        show_values[] items = FindObjectsOfType(typeof(show_values)) as show_values[];
        foreach (var item in items)
        {
            item.show();
        }

    }



    public void back_pressed()
    {
        // Hides every gun before swapping panels; the next OnEnable shows one again.
        disable_all();
        this.gameObject.SetActive(false);
        weapons_selection_panel.SetActive(true);

        Camera.main.SendMessage("Click");
    }


 

   
}
