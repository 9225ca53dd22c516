/*
 * Runs the in-game HUD and the end-of-level screens of a Unity scene. At startup it wires the
 * player's shooting objects and crosshair sprite, then mirrors kill counts, health and item counts
 * into UI Text and Image elements and routes button presses to pause, resume, restart, next level,
 * store, rating and sharing actions. Shared state lives mostly in static fields of GameManager and
 * game_data and in PlayerPrefs keys such as total_coins, levels_unlocked and the item counts,
 * which this class reads and writes directly. Pausing and the end screens freeze play through
 * Time.timeScale and the Mode field, and every scene-loading button puts timeScale back to 1
 * first. A game end passes through game_is_ended, which acts only once, and then calculate_scores,
 * which awards coins and shows the success or failure panel. Ads are reached only by SendMessage
 * on an object tagged ads_obj, so those calls are skipped when no such object exists.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Start fetches the store and GameManager components from this same GameObject, so both must sit
/// beside this component.
/// </summary>
public class InGameGUI : MonoBehaviour
{
    public GameObject native_panel;
    public GameObject[] survival_btns;
    public GameObject victory_image ;
    public GameObject game_ended_image;
    public GameObject shoot_btn;
    public GameObject forced_failed_tut;
    /// <summary>
    /// Awake indexes this array with game_data.Instance.get_ist_weapon_no(), so it needs an entry
    /// for every weapon number that call can return.
    /// </summary>
    public Sprite[] cross_hair_sprites;
    public GameObject cross_hair;
    public Sprite[] header_player_sprites;
    private int objectiveIndex;

    public GameObject[] objs_to_disable;
    /// <summary>
    /// Static, so the count of show_ads calls that reached an ads object carries over scene
    /// reloads.
    /// </summary>
    public static int ads_counter = 0;

    /// <summary>
    /// Latch that lets game_is_ended score and show results only on its first call for this
    /// instance.
    /// </summary>
    private bool is_game_ended = false;
    /// <summary>
    /// True for a win; game_is_ended forces it true on survival levels, so those always reach the
    /// success panel.
    /// </summary>
    private bool game_status;
    private int soldier_killed;

    private int humvees_destroyed;
    private int heli_destroyed;
    /// <summary>
    /// Coins from the last calculate_scores; the reward-video and share methods grow it so the end
    /// screen shows the bonus.
    /// </summary>
    private int total_coins;
    /// <summary>
    /// Mode is 0 at start and on resume, 1 while paused and 2 one second after a game end.
    /// </summary>
    [HideInInspector]
    public int Mode;
    private int player_health;
    private int level_no;
    private int failure_rand;
    public int total_level_rockets = 0;
    private int total_air_strikes;
    private int total_shields;
    private int total_medic_packs;
    private int total_rocket_pack;
    private int total_grenade_packs;
    private store_item_controller store_controller;
    private int shield_value;
    private store store_script;
    private int last_saved_missile_count;
    public GameObject adv_obj;
    private int store_random_help_index;
    private GameManager manager_script;
    private GameObject ads_obj;

    /// <summary>
    /// check_for_rockets compares this with the stored saved_missiles value.
    /// </summary>
    [HideInInspector]
    public int rocket_remaining;
    public GameObject rocket_launcher_obj;
    private bool loading = false;

    [HideInInspector]
    public bool should_show_crosshair;
    [HideInInspector]
    public bool red_cross_hair;
    /// <summary>
    /// Start sets this false; the permit_to_fire coroutine sets it true after 0.3 seconds.
    /// </summary>
    [HideInInspector]
    public bool can_fire;
    public Text health_value_count;
    public Text enemies_killed_count;
    public Text armour_value_count;
    public GameObject loading_obj;
    public GameObject zoom_btn;
    public GameObject swap_panel;
    public GameObject pause_panel;
    public GameObject level_success_panel;
    public GameObject store_panel;
    public GameObject level_fail_panel;
    public GameObject rate_us_panel;
    public GameObject rate_us_check;
    public GameObject armour_label;
    public GameObject share_added_coins;
    public GameObject doubled_panel;
    public GameObject relaod_text;
     /// <summary>
     /// Start passes elements 1, 2 and 3 to ShootBehaviour.set_objs, so the array needs at least
     /// four entries.
     /// </summary>
     public GameObject[] shooting_objs_to_set_in_player;
    public Text air_strike_count;
    public Text medi_kit_count;
    public Text grenade_count;
    public Text double_coins_text;
    public Text game_end_total_coins;
    public Text game_end_enimies_killed_count;
    public UnityEngine.UI.Image health_img;
    private float time_Remaining;
    private GameObject player;
    private bool rate_once = false;
    private bool fill_amount = false;
    bool should_show_rate_us = false;
    int swap_id;
    private float native_width = 1280f;
    private float native_height = 800f;
    private string[] failure_string = new string[] {"Losing health too soon?\nGet a med kit and last longer!", "Out of major firepower?\nVisit the armory to get blasting\n at it again!" , "Protect yourself from bullets\n with this Kevlar coated armor","Feeling overwhelmed?\nOrder in the airforce to \n eliminate the resistance"};
    private float temp = 0.5f;
    public GameObject leave_cover_btn;
    /// <summary>
    /// Makes the under-attack sound play only the first time health falls below 60 percent in this
    /// instance.
    /// </summary>
    private bool once_call_for_player_damage=true;
    private player_damage_controller player_damage_script;
    public Text forced_tut_text;
    /// <summary>
    /// Static; check_is_heyzap_avail increments it each time it hides the rate panel.
    /// </summary>
    public static int rate_us_iterator = 1;

    // Use this for initialization
    void Awake()
	{
        // The health bar starts full here, before player_damage_script is known; Start then
        // redraws it from total_health.
        Mode = 0;
		 player_health = 100;
		 health_img.fillAmount = (((float)player_health / 100));

        // If no object is tagged Player, player stays null here and Start looks again.
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }
		// Keeps the screen from dimming during play and locks the view to landscape.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		Screen.orientation = ScreenOrientation.LandscapeRight;

        cross_hair.GetComponent<Image>().sprite = cross_hair_sprites[game_data.Instance.get_ist_weapon_no()];
       
    }

    void OnEnable()
    {
        // Reads Wave_manager from the object tagged env each time this component is enabled, so
        // survival buttons show only on survival levels.
        if (GameObject.FindGameObjectWithTag("env").GetComponent<Wave_manager>().is_survival_level)
        {
            foreach (GameObject survival_btn in survival_btns)
            {
                survival_btn.SetActive(true);
            }
        }
        else
        {
            foreach (GameObject survival_btn in survival_btns)
            {
                survival_btn.SetActive(false);
            }
        }
    }
	// Use this for initialization
	void Start () {
        // These components and the static level and rocket values are cached once here; later
        // methods rely on store_controller being set.
        store_script = gameObject.GetComponent<store>();
        level_no = GameManager.level_no;
        total_level_rockets = enemy_spawner.max_rockets;
        store_controller = GameObject.FindGameObjectWithTag("store_item_controller").GetComponent<store_item_controller>();
        last_saved_missile_count = UnityEngine.PlayerPrefs.GetInt("saved_missiles", 0);
        manager_script = gameObject.GetComponent<GameManager>();
        can_fire = false;
        if (GameObject.FindGameObjectWithTag("ads_obj") != null)
        {
            ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
        }
        red_cross_hair = false;
        // Writes 0 only when the key is absent, so an existing value is kept.
        if (!(UnityEngine.PlayerPrefs.HasKey("video_watched")))
        {
            UnityEngine.PlayerPrefs.SetInt("video_watched", 0);
        }
        // Fetched before health_changes(0) so the first redraw uses the player's real
        // total_health.
        player_damage_script = GameObject.FindGameObjectWithTag("Player").GetComponent<player_damage_controller>();

        update_soldier_killed();
        // With zero damage, player_health equals total_health and the bar fill becomes 1.
        health_changes(0);
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {
            player = GameObject.FindGameObjectWithTag("Player");
            // Hands the player's ShootBehaviour elements 1 to 3 of shooting_objs_to_set_in_player.
            player.GetComponent<ShootBehaviour>().set_objs(shooting_objs_to_set_in_player[1], shooting_objs_to_set_in_player[2], shooting_objs_to_set_in_player[3]);
        }

        int cross_hair_no = game_data.Instance.get_ist_weapon_no();
        if (cross_hair_no < 1)
            cross_hair_no = 1;
        // Cleared once the scene has started; restart, home and next set it true again before
        // loading.
        GameManager.is_home_loading = false;
	}
    /// <summary>
    /// Empty; the HUD changes only when other scripts or buttons call into this class.
    /// </summary>
    void Update()
    {
    }
  public void shoot_btn_on()
    {
        shoot_btn.SetActive(true);
    }
    public void shoot_btn_off()
    {
        shoot_btn.SetActive(false);
    }
    public int GetObjectiveStatus()
    {
        return this.objectiveIndex;
    }

    public void HighlightNextObjective()
    {
    }

    public void show_complete_objective_screen(string _text)
    {
    }

    /// <summary>
    /// Hides every object in objs_to_disable together; pause, store opening and game end call this,
    /// and resume calls enable_para_objs to undo it.
    /// </summary>
    public void disable_para_objs()
    {
        foreach (GameObject objs in objs_to_disable)
        {
            objs.SetActive(false);
        }
    }
   
    public void enable_para_objs()
    {
        foreach (GameObject objs in objs_to_disable)
        {
            objs.SetActive(true);
        }
    }
    public void update_rocket_value(int rocket)
    {
    }
    /// <summary>
    /// The zoom and leave-cover buttons are toggled in opposite directions, so only one of them
    /// shows.
    /// </summary>
    public void show_aim_button()
    {
        zoom_btn.SetActive(true);
        leave_cover_btn.SetActive(false);
    }
    public void hide_aim_button()
    {
        zoom_btn.SetActive(false);
        leave_cover_btn.SetActive(true);
    }
    public void rocket_finished()
    {
    }

    public void update_time_gui()
    {
    }
    public void update_fill_amount(float amount)
    {
    }
    public void activate_obj()
    {
    }
    public void disable_obj()
    {
    }
    public void update_soldier_killed()
    {
        // Reads the static kill count kept by GameManager; adding "" turns the int into text.
        enemies_killed_count.text = GameManager.soldier_killed + "";
    }

    /// <summary>
    /// Shows the banner, hides controls and crosshair, then sets timeScale to 0 to freeze
    /// time-based play; show_ads also raises ads_counter.
    /// </summary>
    public void paused_btn_pressed()
    {
        Show_Banner();
        disable_para_objs();
        GameObject.FindGameObjectWithTag("Player").SendMessage("CrossHairOff");
        pause_panel.SetActive(true);
        Time.timeScale = 0;
        Mode = 1;
        if(adv_obj!=null)
            adv_obj.SetActive(true);
        show_ads();
        
    }

    /// <summary>
    /// Undoes paused_btn_pressed in reverse: banner off, crosshair and controls back, time running,
    /// Mode 0.
    /// </summary>
    public void resume_pressed()
    {
        Hide_Banner();
        GameObject.FindGameObjectWithTag("Player").SendMessage("CrossHairOn");
        enable_para_objs();
        Time.timeScale = 1;
        Mode = 0;
        if (adv_obj != null)
            adv_obj.SetActive(false);
        pause_panel.SetActive(false);
    }

    /// <summary>
    /// Unlike home and next, this asks the loader for start_loading_loaded with no scene name.
    /// </summary>
    public void restart_btn_pressed()
    {
        Show_Banner();
        GameManager.is_home_loading = true;
        Time.timeScale = 1;
        loading_obj.SetActive(true);
        game_data.is_game_end = false;
        loading_obj.SendMessage("start_loading_loaded");
        Camera.main.SendMessage("play_click_sound");
        UnityEngine.PlayerPrefs.SetInt("Playing_first_time", 0);
    }

    public void home_btn_pressed()
    {
        Show_Banner();
        GameManager.is_home_loading = true;
        Time.timeScale = 1;
        loading_obj.SetActive(true);
        game_data.is_game_end = false;
        loading_obj.SendMessage("start_loading", "main_menu");
        Camera.main.SendMessage("play_click_sound");
        UnityEngine.PlayerPrefs.SetInt("Playing_first_time", 0);
    }

    public void rate_us_pressed()
    {
        UnityEngine.PlayerPrefs.SetInt("rate_us_pressed", 1);
        Application.OpenURL(links.rate_us_link);
        Camera.main.SendMessage("play_click_sound");
    }

    /// <summary>
    /// The incremented level number is written to the static GameManager.level_no before loading
    /// main_menu with character selection requested.
    /// </summary>
    public void next_button_pressed()
    {
        Show_Banner();
        GameManager.is_home_loading = true;
        UnityEngine.PlayerPrefs.SetInt("Playing_first_time", 0);
        Time.timeScale = 1;
        level_no = level_no + 1;
        GameManager.level_no = level_no;
        game_data.is_game_end = false;
        loading_obj.SetActive(true);
        GameManager1.make_character_selection = true;
        loading_obj.SendMessage("start_loading", "main_menu");
    }

    public void buy_button_pressed()
    {
        if (adv_obj != null)
            adv_obj.SetActive(false);
        store_panel.SetActive(true);
        // Passes the fail panel to the store so the store knows which panel it came from.
        store_panel.SendMessage("set_prev_panel", level_fail_panel);
        Camera.main.SendMessage("play_click_sound");
    }

    public void upgrade_button_pressed()
    {
        Camera.main.SendMessage("play_click_sound");
        Time.timeScale = 1;
        game_data.is_game_end = false;
        loading_obj.SetActive(true);
        GameManager1.make_character_selection = true;
        loading_obj.SendMessage("start_loading", "main_menu");
    }

    /// <summary>
    /// Reads the count from PlayerPrefs rather than the cached field; with none left it opens the
    /// store instead of firing.
    /// </summary>
    public void air_strike_pressed()
    {
        total_air_strikes = UnityEngine.PlayerPrefs.GetInt("air_strike_count");
        if (total_air_strikes > 0)
        {
            store_controller.bombard_enemies();
            // At tutorial step 6 the tutorial object is also told to run its mini_map step.
            if (UnityEngine.PlayerPrefs.GetInt("tut") == 6)
            {
                GameObject.FindGameObjectWithTag("tutorial").SendMessage("mini_map");
            }
        }
        else
        {
            Show_Banner();
            GameObject.FindGameObjectWithTag("Player").SendMessage("CrossHairOff");
            disable_para_objs();
            store_panel.SetActive(true);
        }
    }

    public void medi_kit_pressed()
    {
        total_medic_packs = UnityEngine.PlayerPrefs.GetInt("medic_pack_count");
        if (total_medic_packs > 0)
        {
            store_controller.use_medic_kit();
        }
        else
        {
            GameObject.FindGameObjectWithTag("Player").SendMessage("CrossHairOff");
            disable_para_objs();
            store_panel.SetActive(true);
            Show_Banner();
        }
    }

    /// <summary>
    /// Like the other item buttons, but the empty case also sends open_store_panel_no with 3 to
    /// pick a store page.
    /// </summary>
    public void grenade_pressed()
    {
        total_grenade_packs = UnityEngine.PlayerPrefs.GetInt("grenade_count");
        if (total_grenade_packs > 0)
        {
            store_controller.consume_grenade();
        }
        else
        {
            GameObject.FindGameObjectWithTag("Player").SendMessage("CrossHairOff");
            disable_para_objs();
            Show_Banner();
            store_panel.SetActive(true);
            store_panel.SendMessage("open_store_panel_no", 3);
        }
    }

    /// <summary>
    /// SendMessage reaches every component on this GameObject that has a player_won method.
    /// </summary>
    public void Mission_Success()
    {
        SendMessage("player_won");
    }
    /// <summary>
    /// The PlayerPrefs flag and game_data.is_game_end are set on every call, while scoring and the
    /// delayed Mode change happen only once.
    /// </summary>
    public void game_is_ended(bool status)
    {
        UnityEngine.PlayerPrefs.SetInt("Playing_first_time",0);
        game_data.is_game_end = true;
        
        if (!is_game_ended)
        {
            is_game_ended = true;
            game_status = status;
            if (GameObject.FindGameObjectWithTag("env").GetComponent<Wave_manager>().is_survival_level)
            {
                game_status = true;
            }
            calculate_scores();
            // Mode becomes 2 one second later through Invoke.
            Invoke("make_game_end_mode",1);
            
            if (adv_obj != null)
                adv_obj.SetActive(true);
        }
    }
    public void make_game_end_mode()
    {
        Mode = 2;
    }
    public void fb_pressed()
    {
    }

    /// <summary>
    /// Shows results: wakes every show_values object, hides controls, converts kills into coins,
    /// and on success banks them and may unlock the next level.
    /// </summary>
    public void calculate_scores()
    {
        Show_Banner();
        show_values[] all_shows_objs = FindObjectsOfType<show_values>();
        foreach (show_values objs_to_shows in all_shows_objs)
        {
            objs_to_shows.show();
        }
        GameObject.FindGameObjectWithTag("Player").SendMessage("CrossHairOff");
        

        disable_para_objs();
        soldier_killed = GameManager.soldier_killed;
        humvees_destroyed = GameManager.humvee_destroyed;
        heli_destroyed = GameManager.heli_destroyed;

        // Random.Range with int bounds excludes the maximum, so coins_per_soldier is 3, 4 or 5.
        // Example: 10 soldiers, 2 humvees and 1 heli with coins_per_soldier 4 give 40 + 10 + 10 =
        // 60 coins.
        int coins_per_soldier = Random.Range(3, 6);
        game_end_enimies_killed_count.text = soldier_killed + "";
        total_coins = (soldier_killed * coins_per_soldier) + (humvees_destroyed * 5) + (heli_destroyed *10);



        if (game_status)
        {
            int last_level_unlocked = UnityEngine.PlayerPrefs.GetInt("levels_unlocked");
            // Beating the highest unlocked level doubles the coins and unlocks one more. Example:
            // levels_unlocked 3 and level_no 3 with 60 coins give 120 coins and levels_unlocked 4.
            if (level_no >= last_level_unlocked)
            {
                total_coins = total_coins * 2;
                // When levels_unlocked is 9 before the increment, three air strikes are added to
                // the stored count.
                if (last_level_unlocked == 9)
                {
                    int total_air_service = UnityEngine.PlayerPrefs.GetInt("air_strike_count");
                    total_air_service = total_air_service + 3;
                    UnityEngine.PlayerPrefs.SetInt("air_strike_count", total_air_service);
                }
                // When levels_unlocked is 4 before the increment, dev_release is turned on, which
                // Show_Banner checks before asking for a banner.
                if (last_level_unlocked == 4)
                {
                    UnityEngine.PlayerPrefs.SetInt("dev_rel", 1);
                    read_date.dev_release = true;
                }
                last_level_unlocked = last_level_unlocked + 1;
                    UnityEngine.PlayerPrefs.SetInt("levels_unlocked", last_level_unlocked);
                
                  
            }

            // Coins are added to the stored total only on success; the failure branch keeps
            // nothing.
            int this_coins_total = UnityEngine.PlayerPrefs.GetInt("total_coins");
            this_coins_total = this_coins_total + total_coins;
            UnityEngine.PlayerPrefs.SetInt("total_coins", this_coins_total);
            Camera.main.SendMessage("play_mission_accomplish_sound", SendMessageOptions.DontRequireReceiver);
            
            pause_panel.SetActive(false);
            // Survival levels show the game-ended image instead of the victory image.
            if (GameObject.FindGameObjectWithTag("env").GetComponent<Wave_manager>().is_survival_level)
            {
                victory_image.SetActive(false);
                game_ended_image.SetActive(true);
            }
            else
            {
                victory_image.SetActive(true);
                game_ended_image.SetActive(false);
            }
            level_success_panel.SetActive(true);
            game_end_total_coins.text = total_coins + "";
        }
        else
        {
            // On failure, time is frozen and only the fail panel is shown.
            Time.timeScale = 0;
            pause_panel.SetActive(false);
            level_fail_panel.SetActive(true);
        }
        show_ads();
    }
    /// <summary>
    /// Always hides native_panel, but asks for the custom banner only when read_date.dev_release is
    /// set.
    /// </summary>
    private void Show_Banner()
    {
        if (native_panel != null)
            native_panel.SetActive(false);
        if (ads_obj != null)
        {
            if (read_date.dev_release)
                ads_obj.SendMessage("show_fb_custom_banner");
        }
    }
    /// <summary>
    /// Shows native_panel again and asks the ads object to dispose the banner whether or not
    /// dev_release is set.
    /// </summary>
    private void Hide_Banner()
    {
        if (native_panel != null)
            native_panel.SetActive(true);
        if (ads_obj != null)
        {
            ads_obj.SendMessage("dispose_custom_banner");
        }
    }
    /// <summary>
    /// overall_damage is the total damage taken so far, not a change. Example: total_health 200 and
    /// overall_damage 50 give player_health 150 and a bar fill of 0.75.
    /// </summary>
    public void health_changes(int overall_damage)
    {
        // Looks up the damage script again if it is missing, so this works even if it runs before
        // Start.
        if (!player_damage_script)
        {
            player_damage_script = GameObject.FindGameObjectWithTag("Player").GetComponent<player_damage_controller>();
        }
        player_health = (int)player_damage_script.total_health - overall_damage;
        float currentLife = player_health;
        float healthPercent = UnityEngine.Mathf.Clamp01(currentLife / player_damage_script.total_health);
        health_img.fillAmount = healthPercent;
        shield_value = 0;
        // The clamp comes after the fill is set; Clamp01 has already kept the bar within 0 to 1.
        if (player_health < 0)
            player_health = 0;

        float health = (player_health / player_damage_script.total_health)*100.0f;
        if (health < 60 && once_call_for_player_damage)
        {
            once_call_for_player_damage = false;
            if (GameObject.FindGameObjectWithTag("interactive_sound") != null)
            {
                GameObject.FindGameObjectWithTag("interactive_sound").SendMessage("underattack_play");
            }
        }
        health_value_count.text = health.ToString("0.0");
    }

    /// <summary>
    /// Stores the smaller of rocket_remaining and the saved value. Example: saved 5 and remaining 3
    /// store 3; remaining 7 keeps 5.
    /// </summary>
    public void check_for_rockets()
    {
        int saved_missiles = UnityEngine.PlayerPrefs.GetInt("saved_missiles", 0);
        print(saved_missiles);
        if (rocket_remaining > saved_missiles)
        {
            UnityEngine.PlayerPrefs.SetInt("saved_missiles", saved_missiles);
            
        }
        else
        {
            UnityEngine.PlayerPrefs.SetInt("saved_missiles", rocket_remaining);
        }
    }
    /// <summary>
    /// Caches all five counts but updates labels only for air strikes, med kits and grenades.
    /// </summary>
    public void set_items_gui_values(int air_strike_value, int medic_pack_value, int shield_count_value, int rocket,int grenade)
    {
        total_air_strikes = air_strike_value;
        total_medic_packs = medic_pack_value;
        total_shields = shield_count_value;
        total_grenade_packs = grenade;
        total_rocket_pack = rocket;
        air_strike_count.text = total_air_strikes+"";
        medi_kit_count.text = total_medic_packs+"";
        grenade_count.text = total_grenade_packs+"";
    }

    public void start_play()
    {
        
        Time.timeScale = 1;
        // Restores normal time, then reloads the scene that is loaded now.
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Must be started with StartCoroutine; the 0.3 second wait runs on scaled time.
    /// </summary>
    public IEnumerator permit_to_fire()
    {
        yield return new WaitForSeconds(0.3f);
        can_fire = true;
    }

    public void refresh_values()
    {
        store_controller.calculate_variable_values();
    }

    /// <summary>
    /// ads_counter rises only when an ads object exists.
    /// </summary>
    public void show_ads()
    {
        if (ads_obj != null)
        {
            ads_counter++;
            ads_obj.SendMessage("start_ad");
        }
    }

    /// <summary>
    /// Shows the rating prompt at most once for this instance.
    /// </summary>
    public void oprn_rate_check()
    {
        if (!rate_once)
        {
            rate_us_check.SetActive(true);
            rate_once = true;
        }
     }

    /// <summary>
    /// Records the answer, then lets check_is_heyzap_avail decide whether to show the rate panel.
    /// </summary>
    public void rate_us_check_pref_yes()
    {
        UnityEngine.PlayerPrefs.SetString("like_game", "yes");
        check_is_heyzap_avail();
        rate_us_check.SetActive(false);
    }

    public void rate_us_check_pref_no()
    {
        UnityEngine.PlayerPrefs.SetString("like_game", "no");
        
        rate_us_check.SetActive(false);
    }

	public void check_is_heyzap_avail()
	{
        // Shows the rate panel only if rating was never pressed and the level number is a multiple
        // of 4, such as 0, 4 or 8; level 6 hides it.
        if (UnityEngine.PlayerPrefs.GetInt("rate_us_pressed", 0) == 0 && GameManager.level_no % 4 == 0)
        {
            should_show_rate_us = true;
            rate_us_panel.SetActive(true);
        }
        else
        {
            rate_us_iterator++;
            rate_us_panel.SetActive(false);
        }
	 }
    /// <summary>
    /// Banks the current coins once more and doubles the shown amount. Example: 60 coins banked on
    /// success gain another 60, and the screen shows 120.
    /// </summary>
    public void reward_video_add_coins()
    {
        int this_coins_total = UnityEngine.PlayerPrefs.GetInt("total_coins");
        this_coins_total = this_coins_total + total_coins;
        UnityEngine.PlayerPrefs.SetInt("total_coins", this_coins_total);
        doubled_panel.SetActive(true);
        total_coins = total_coins + total_coins;
        double_coins_text.text = total_coins+"";
        game_end_total_coins.text = total_coins+"";
    }
    const int share_coins=100;
    /// <summary>
    /// Adds the fixed 100 coins to the stored total and to the shown amount.
    /// </summary>
    public void share_add_coins()
    {
        int this_coins_total = UnityEngine.PlayerPrefs.GetInt("total_coins");
        this_coins_total = this_coins_total + share_coins;
        
        UnityEngine.PlayerPrefs.SetInt("total_coins",this_coins_total);
        total_coins = total_coins + share_coins;
        game_end_total_coins.text = total_coins+"";
    }
	
    /// <summary>
    /// Sets the share flag, runs the first Share object found, then awards the share coins and
    /// shows their panel.
    /// </summary>
    public void share_game()
    {
        UnityEngine.PlayerPrefs.SetInt("share_us_propmt",1);
        Share share_script=(Share)FindObjectOfType(typeof(Share));
        share_script.share_game();
        share_add_coins();
        share_added_coins.SetActive(true);
    }
    public void simple_share()
    {
        
        Share share_script = (Share)FindObjectOfType(typeof(Share));
        share_script.share_game();
    }
   
    public void share_close_btn()
    {
    }

    public void ok_pressed_doubled()
    {
        doubled_panel.SetActive(false);
    }
    public void ok_pressed_share_added_coins()
    {
        share_added_coins.SetActive(false);
    }
    public void open_more_games()
    {
        
        Application.OpenURL(links.more_games_link1);
    }

    /// <summary>
    /// Looks for the ads object again if Start did not find one, then sends the remove-ads purchase
    /// request.
    /// </summary>
    public void remove_ads()
    {
        if (ads_obj == null)
        {
            ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
        }
        if (ads_obj != null)
        {
            ads_obj.SendMessage("buy_remove_ads");
        }
    }
    public void open_fb_link()
    {
    }

    /// <summary>
    /// After the success effect ends, the rate panel check runs.
    /// </summary>
    public void success_effect_completed()
    {
        check_is_heyzap_avail();
    }

    public void open_privacy_link() {
        
       
    }

    public void on_the_warning_text()
    {
    }

    public void UpdateLevelTimer(float totalSeconds)
    {
    }

    public void ExplosivesCount()
    {
    }

    public void ShowControls()
    {
    }

    public void HideControls()
    {
    }

    public void StartFade()
    {
    }

    public void StartFadeAtEnd()
    {
    }

    public void Objective_Completed()
    {
    }

    public void ShowObjectiveStatus(string Status)
    {
    }
}
