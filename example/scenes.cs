/*
 * Builds a fresh set of GameObjects for whichever scene Host asks for, using small helpers that
 * name, tag and hide objects. A GameObject joins the scene when it is constructed. A behaviour
 * runs Awake and queues Start once it sits on an active object, so the order of AddComponent and
 * SetActive calls decides when each behaviour wakes relative to the fields assigned to it. Both
 * scenes begin with common, which supplies the camera with sounds and the ads object; any name
 * other than "main_menu" builds the level.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds each scene's objects and wires their fields as a Unity scene would.
/// Arrays indexed by weapon number have five slots, slot 0 unused.
/// </summary>
public static class scenes
{
    public static void build(string scene)
    {
        if (scene == "main_menu")
            main_menu();
        else
            level();
    }

    /// <summary>
    /// A new GameObject starts active, so passing false hides it before any component is added, and
    /// nothing added afterwards wakes until it is shown.
    /// </summary>
    static GameObject obj(string name, bool active = true, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.SetActive(active);
        return o;
    }

    static Text text(string name, string value = "")
    {
        // The Text sits on its own active object of the same name, which is how Program and the
        // tests find it.
        var t = obj(name).AddComponent<Text>();
        t.text = value;
        return t;
    }

    /// <summary>
    /// Five objects, prefix_0 to prefix_4, one per weapon slot; they are hidden unless active is
    /// true.
    /// </summary>
    static GameObject[] row(string prefix, bool active = false) =>
        Enumerable.Range(0, 5).Select(i => obj(prefix + "_" + i, active)).ToArray();

    /// <summary>
    /// sound_manager fetches the AudioSource from its own object at play time, so both go on the
    /// same object; the clips carry only names.
    /// </summary>
    static void sounds(GameObject o)
    {
        o.AddComponent<AudioSource>();
        var sound = o.AddComponent<sound_manager>();
        sound.click_sound = new AudioClip { name = "click" };
        sound.mission_accomplish_sound = new AudioClip { name = "mission_accomplish" };
        sound.underattack_sound = new AudioClip { name = "under_attack" };
    }

    static void common()
    {
        var camera = obj("Main Camera", true, "MainCamera");
        camera.AddComponent<Camera>();
        sounds(camera);
        var ads = obj("ads", true, "ads_obj");
        ads.AddComponent<ads_manager>();
        ads.AddComponent<read_date>();
    }

    static void main_menu()
    {
        common();
        var coins = obj("coins");
        coins.AddComponent<Text>();
        coins.AddComponent<show_values>();
        obj("characters", true, "characters").AddComponent<characer_selection_env>().characters = row("character");
        var guns = row("gun");
        var not_enough = obj("not_enough_coins", false);
        // An empty panel list lets open_store_panel_no run without touching any panel.
        not_enough.AddComponent<store>().panels = new GameObject[0];
        var loading_panel = obj("loading", false);
        loading_panel.AddComponent<loading>();
        foreach (int weapon in Enumerable.Range(1, 4))
        {
            // The price is the weapon number times 250, so price_3 reads 750.
            text("price_" + weapon, (weapon * 250).ToString());
            foreach (string stat in new[] { "clipsize", "damage", "zoom", "health" })
            {
                // Each bar is built hidden and shown only after every field is set, so the
                // inventory component's Awake and OnEnable run on a fully wired object.
                var bar = obj("weapon_" + weapon + "_" + stat, false);
                var stat_bar = bar.AddComponent<inventory>();
                stat_bar.weapon_number = weapon;
                stat_bar.inventory_name = stat;
                stat_bar.upgrade_price_text = bar.AddComponent<Text>();
                stat_bar.bar_image = bar.AddComponent<Image>();
                stat_bar.upgrade_btn = obj(bar.name + "_btn");
                stat_bar.not_enough_coinobj = not_enough;
                stat_bar.upgrade_prices = new[] { 0, 0, 100, 200 };
                bar.SetActive(true);
            }
        }
        // The upgrade and selection panels point at each other, so both are built hidden; only
        // selection_panel is shown at the end, which leaves weapons_upgrade unwoken.
        var upgrade_panel = obj("upgrade_panel", false);
        var upgrade = upgrade_panel.AddComponent<weapons_upgrade>();
        upgrade.guns = guns;
        var selection_panel = obj("weapon_selection", false);
        var selection = selection_panel.AddComponent<weapon_selection>();
        selection.guns = guns;
        // Five labels, slot 0 included, so their indexes line up with the guns row.
        selection.select_btn_text_field = Enumerable.Range(0, 5).Select(i => text("select_label_" + i)).ToArray();
        selection.not_enough_coinobj = not_enough;
        selection.character_upgrade_panel = upgrade_panel;
        selection.loading_panel = loading_panel;
        selection.main_menu = obj("main_menu_panel", false);
        upgrade.weapons_selection_panel = selection_panel;
        selection_panel.SetActive(true);
    }

    static void level()
    {
        common();
        sounds(obj("interactive_sound", true, "interactive_sound"));
        obj("share").AddComponent<Share>();
        obj("env", true, "env").AddComponent<Wave_manager>();
        var player = obj("Player", true, "Player");
        player.AddComponent<player_damage_controller>();
        player.AddComponent<ShootBehaviour>();
        obj("store_item_controller", true, "store_item_controller").AddComponent<store_item_controller>();
        foreach (int enemy in Enumerable.Range(1, 3))
            obj("enemy_" + enemy, true, "enemy");
        var store_panel = obj("store_panel", false);
        store_panel.AddComponent<store>().panels = row("store_panel");
        var loading_panel = obj("loading", false);
        loading_panel.AddComponent<loading>();

        // The HUD is built hidden so that InGameGUI and GameManager wake only when it is shown at
        // the end, after every field is assigned; GameManager's Awake then zeroes the kill
        // counters.
        var hud = obj("HUD", false);
        var gui = hud.AddComponent<InGameGUI>();
        hud.AddComponent<GameManager>();
        gui.store_panel = store_panel;
        gui.loading_obj = loading_panel;
        gui.native_panel = obj("native_panel");
        gui.survival_btns = new[] { obj("survival_btn_1"), obj("survival_btn_2") };
        gui.victory_image = obj("victory_image", false);
        gui.game_ended_image = obj("game_ended_image", false);
        gui.shoot_btn = obj("shoot_btn");
        gui.cross_hair_sprites = Enumerable.Range(0, 5).Select(i => new Sprite { name = "cross_hair_" + i }).ToArray();
        gui.cross_hair = obj("cross_hair");
        gui.cross_hair.AddComponent<Image>();
        gui.objs_to_disable = new[] { obj("para_obj_1"), obj("para_obj_2") };
        // Unlike the other rows, these five start active.
        gui.shooting_objs_to_set_in_player = row("shooting_obj", true);
        gui.adv_obj = obj("adv", false);
        gui.zoom_btn = obj("aim_btn");
        gui.leave_cover_btn = obj("leave_cover_btn", false);
        gui.pause_panel = obj("pause_panel", false);
        gui.level_success_panel = obj("level_success_panel", false);
        gui.level_fail_panel = obj("level_fail_panel", false);
        gui.rate_us_panel = obj("rate_us_panel", false);
        gui.rate_us_check = obj("rate_us_check", false);
        gui.share_added_coins = obj("share_added_coins", false);
        gui.doubled_panel = obj("doubled_panel", false);
        gui.health_img = obj("health_bar").AddComponent<Image>();
        gui.health_value_count = text("health_value");
        gui.enemies_killed_count = text("enemies_killed");
        gui.air_strike_count = text("air_strike_count");
        gui.medi_kit_count = text("medi_kit_count");
        gui.grenade_count = text("grenade_count");
        gui.double_coins_text = text("double_coins");
        gui.game_end_total_coins = text("game_end_total_coins");
        gui.game_end_enimies_killed_count = text("game_end_enemies_killed");
        hud.SetActive(true);
    }
}
