/*
 * Runs the weapon selection panel: browses guns with their matching character models, buys or
 * selects one, and copies the chosen weapon's stored stats into game_data before loading.
 * current_weapon is the shared state: activate_weapon seeds it from game_data, browsing and
 * selecting move it, and set_game_data_values, buy_weapon and next_pressed write it back. Browsing
 * and activate_weapon skip index 0 of guns. It hands off to the upgrade panel through
 * GameManager.weapon_upgrade_no.
 */
using UnityEngine;
using UnityEngine.UI;

public class weapon_selection : MonoBehaviour
{
    public static bool is_weapon_selection = false; 
     public GameObject [] guns;
    public GameObject not_enough_coinobj,character_upgrade_panel;
 public GameObject loading_panel;
    public Text[] select_btn_text_field;
    int current_weapon;
    characer_selection_env characters_script;

    public GameObject main_menu;
    GameObject ads_obj;
	int total_weapons = 4;
	// Use this for initialization
	void Awake ()
	{
		if (GameObject.FindGameObjectWithTag ("ads_obj") != null) {
			ads_obj = GameObject.FindGameObjectWithTag ("ads_obj");
		}

		// Highest valid gun index, not a count: with five guns it is 4.
		total_weapons = guns.Length - 1;
		// A tagged characters object is required; its models are switched on and off in step with
		// guns.
		characters_script = GameObject.FindGameObjectWithTag ("characters").GetComponent<characer_selection_env>();
    }
	
    void OnEnable()
    {
        show_total_coins();
        // activate_weapon must run before set_game_data_values, which writes current_weapon back
        // to game_data.
        activate_weapon();
        set_game_data_values();

    }
    
    public void activate_weapon()

    {
        int stored_weapon_no = game_data.Instance.get_ist_weapon_no();
        // Loop starts at 1, so slot 0 is never shown here.
        for (int i = 1; i < guns.Length; i++)
        {
            if (i == stored_weapon_no)
           {
                //make character model active 
                if (stored_weapon_no < guns.Length)
                {
                   guns[i].SetActive(true);
                    characters_script.make_charater_on(i);
                    select_btn_text_field[i].text = "SELECTED";
                }

                else
                {
                    stored_weapon_no = 1;
                    guns[i].SetActive(true);
                    characters_script.make_charater_on(i);
                    select_btn_text_field[i].text = "SELECTED";
                    Debug.Log("guns number is wrongly selected");
                }
            }

            else
            {
                guns[i].SetActive(false);
                select_btn_text_field[i].text = "SELECT";
            }

        }//for

        current_weapon = stored_weapon_no;

        // No stored weapon yet falls back to slot 1; its label is left as SELECT.
        if (stored_weapon_no == 0)
        {
            stored_weapon_no = 1;
            guns[stored_weapon_no].SetActive(true);
            characters_script.make_charater_on(stored_weapon_no);
            current_weapon = 1;
        }
    }

    public void disable_all()
    {
        //do for the character models
        characters_script.make_allcharater_off();
        for (int i = 1; i < guns.Length; i++)
        {
            if (guns[i]!=null)
            guns[i].SetActive(false);
        }
    }

    public void select_btn(int no)
    {
        // Only the labels and game_data change; the shown gun is whatever browsing left active.
        current_weapon = no;

        foreach (var item in select_btn_text_field)
        {
            item.text = "SELECT";
        }
        select_btn_text_field[current_weapon].text = "SELECTED";

        set_game_data_values();
    }

    public void next_weapon_btn_click(int wep_no)
    {
        guns[current_weapon].SetActive(false);
        characters_script.make_allcharater_off();

        current_weapon = wep_no;

        // Past the last index wraps to 1; with total_weapons 4, a request for 5 shows slot 1.
        if (current_weapon > total_weapons)
            current_weapon = 1;

        guns[current_weapon].SetActive(true);
        characters_script.make_charater_on(current_weapon);
        Camera.main.SendMessage("Click");
    }

    public void next_weapon_btn_click()
    {
        guns[current_weapon].SetActive(false);
        characters_script.make_allcharater_off();

        current_weapon++;

        if (current_weapon > total_weapons)
            current_weapon = 1;
        
        guns[current_weapon].SetActive(true);
        characters_script.make_charater_on(current_weapon);
        Camera.main.SendMessage("Click");
    }
    public void prev_weapon_btn_click()
    {

        guns[current_weapon].SetActive(false);
        characters_script.make_allcharater_off();

        current_weapon--;
        // Stepping back from slot 1 wraps to the last slot, e.g. 4 with five guns.
        if (current_weapon <= 0)
            current_weapon = total_weapons;

       
        guns[current_weapon].SetActive(true);
        characters_script.make_charater_on(current_weapon);
        Camera.main.SendMessage("Click");
    }


    public void show_total_coins()
    {
        show_values[] items = FindObjectsOfType(typeof(show_values)) as show_values[];
        foreach (var item in items)
        {
            item.show();
        }

    }

    public void buy_weapon(Text coins_req)
    {
        int coins_balance = PlayerPrefs.GetInt("total_coins", 0);
        // Price is parsed from the given label, so it must hold a plain integer.
        int coins = int.Parse(coins_req.text);

        if (coins_balance >= coins)
        {
            // Unlock flag is keyed by slot, e.g. weapons_unlocked_3.
            PlayerPrefs.SetInt("weapons_unlocked_" + current_weapon, 1);
            game_data.Instance.set_ist_weapon_no(current_weapon);
            // Saving the weapon to game_data first lets activate_weapon redraw the panel around
            // it.
            disable_all();
            activate_weapon();

            //deduct money
            coins_balance = coins_balance - coins;
            PlayerPrefs.SetInt("total_coins", coins_balance);
            show_total_coins();
            
        }

        else
        {
            if (not_enough_coinobj!=null)
            {

                not_enough_coinobj.SetActive(true);
                // Hands this panel to the coin warning so it can reopen it, then hides this one.
                not_enough_coinobj.SendMessage("set_prev_panel", this.gameObject);
                this.gameObject.SetActive(false);
            }
        }
        Camera.main.SendMessage("Click");
    }//buy 


    public void set_game_data_values()
    {
        game_data.Instance.set_ist_weapon_no(current_weapon);
        // Keys like weapon_3_damage are the ones inventory writes; GetInt yields 0 for a stat
        // never stored.
        game_data.Instance.ist_clip_size = PlayerPrefs.GetInt("weapon_"+current_weapon.ToString()+"_clipsize");

        game_data.Instance.ist_damage = PlayerPrefs.GetInt("weapon_" + current_weapon.ToString() + "_damage");

        game_data.Instance.zoom = PlayerPrefs.GetInt("weapon_" + current_weapon.ToString() + "_zoom");

        game_data.Instance.ist_health = PlayerPrefs.GetInt("weapon_" + current_weapon.ToString() + "_health");

    }


    //on next button pressed
    public void next_pressed()
    {
        // Commits whichever weapon is on display, even if only browsed to.
        set_game_data_values();

        this.gameObject.SetActive(false);
      loading_panel.SetActive(true);
       loading_panel.SendMessage("start_loading", "1");
        Camera.main.SendMessage("Click");
   }

    public void back_pressed()
    {
        this.gameObject.SetActive(false);
        main_menu.SetActive(true);
        // The banner is optional and need not handle screen_change.
        if (GameObject.FindGameObjectWithTag ("custom_banner") != null) {
         GameObject.FindGameObjectWithTag("custom_banner").SendMessage("screen_change", SendMessageOptions.DontRequireReceiver);
        }

        Camera.main.SendMessage("Click");
    }
    

    public void rate_us_pressed()
    {
        PlayerPrefs.SetInt("rate_us_pressed", 1);
      Application.OpenURL(links.rate_us_link);
        Camera.main.SendMessage("Click");
    }

    public void unlock_All()
    {
		if (ads_obj != null) {
            // Registers this object as the callback target before asking for the purchase.
            ads_obj.SendMessage("get_callback_gameobject",this.gameObject);
            ads_obj.SendMessage("buy_unlock_all_characters");
		}//ads_obj
    }

    public void purchased_complete_unlock_characters()
    {
        // Inclusive bound marks slots 0 through total_weapons unlocked.
        for (int i = 0; i <=total_weapons; i++)
        {
            PlayerPrefs.SetInt("weapons_unlocked_" + i.ToString(), 1);
        }
        disable_all();
        activate_weapon();
    
        game_data.Instance.set_ist_weapon_no(current_weapon);
        PlayerPrefs.SetInt("Buy_All_Characters", 1);
    }
    public void upgrade_character(int num)
    {
        characters_script.make_allcharater_off();
        // Set before the upgrade panel is enabled, because weapons_upgrade reads it in OnEnable.
        GameManager.weapon_upgrade_no = num;
        this.gameObject.SetActive(false);
        character_upgrade_panel.SetActive(true);
        Camera.main.SendMessage("Click");
    }



}//class
