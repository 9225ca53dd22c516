/*
 * Keeps one upgradable stat level of one weapon in PlayerPrefs, draws it as a fill bar with the
 * price of the next level, and spends coins to raise it. Awake builds and seeds the key, fill_bar
 * derives the display and the next level, and upgrade_pressed stores that level at the price read
 * back from the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class inventory : MonoBehaviour {
    public string inventory_name;
    public Text upgrade_price_text;
    public GameObject upgrade_btn, not_enough_coinobj;
    public Image bar_image;
    public int[] upgrade_prices;

    string weapon_name;

    int next_invent_no;
public int weapon_number = 1;
	public int initial_value = 1;
	public int final_value = 3;

    // Use this for initialization
    void Awake () {
        string number = weapon_number.ToString();
        // Key reads weapon_<number>_<inventory_name>, e.g. weapon_2_damage; weapon_selection reads
        // keys of this form for clip size, damage, zoom and health.
        weapon_name = "weapon_"+number+"_"+inventory_name;
		set_player_prefs ();
    }
	void Start () {
		
	}
    void OnEnable()
    {
        fill_bar();
    }

    public void set_player_prefs()
    {
        if (!PlayerPrefs.HasKey(weapon_name))
        {
			PlayerPrefs.SetInt (weapon_name,initial_value);
		}
        }

    public void fill_bar()
    {
        int value = PlayerPrefs.GetInt(weapon_name);

        // Each level fills a fifth of the bar, so level 3 shows 0.6 and level 5 a full bar.
        bar_image.fillAmount = 0.2f*value;

        if (value < final_value )
        {
            value++;
            // Shows the next level's price: at level 1 this reads upgrade_prices[2], so the array
            // needs entries up to final_value.
            upgrade_price_text.text = upgrade_prices[value].ToString();
        }
        else
        { 
            upgrade_btn.SetActive(false);
            upgrade_price_text.text ="UPGRADED";

        }

        // Kept for upgrade_pressed; at the cap it equals the current level.
        next_invent_no = value;
        
    }

    public void show_total_coins()
    {
        show_values [] items = FindObjectsOfType(typeof(show_values)) as show_values[];
        foreach (var item in items)
        {
            item.show();
        }

    }

    public void upgrade_pressed()
    {
        int coins = PlayerPrefs.GetInt("total_coins", 0);
        // Price comes from the label fill_bar wrote, so fill_bar must run first.
        int price = int.Parse(upgrade_price_text.text);

        if (coins >= price)
        {

            PlayerPrefs.SetInt(weapon_name, next_invent_no);

            fill_bar();

            coins = coins - price;
            PlayerPrefs.SetInt("total_coins", coins);

            show_total_coins();

        }

        else
        {
            if (not_enough_coinobj != null)
            {
                not_enough_coinobj.SetActive(true);
            }
        }

    }//upgrade_pressed


}
