/*
 * Exercises the level HUD by starting scene "1" with chosen saved values and sending messages the
 * way Program.press does. Each test then asserts on visibility, Text, PlayerPrefs, the static
 * counters and the log. Timing is checked by advancing Host time with wait lines.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class hud_tests : scene_test
{
    [Fact]
    public void hud_start_shows_full_health_crosshair_item_and_kill_counts()
    {
        start("1", ("ist_weapon_no", 3), ("air_strike_count", 2), ("medic_pack_count", 1), ("grenade_count", 4));

        Assert.Equal("100.0", text("health_value"));
        Assert.Equal(1f, image("health_bar").fillAmount);
        // The sprite is picked from cross_hair_0 to cross_hair_4 by the saved weapon number, 3
        // here.
        Assert.Equal("cross_hair_3", image("cross_hair").sprite.name);
        // The order is air strikes, medic kits, grenades, then kills, which start at 0 because
        // GameManager's Awake resets them.
        Assert.Equal(new[] { "2", "1", "4", "0" },
            new[] { text("air_strike_count"), text("medi_kit_count"), text("grenade_count"), text("enemies_killed") });
        Assert.False(shown("survival_btn_1"));
        press("Player CrossHairOff");
        Assert.False(shown("shooting_obj_1") || shown("shooting_obj_2") || shown("shooting_obj_3"));

        // Reactivating the HUD runs only its OnEnable in the stub, since Awake and Start have
        // already run, so the survival buttons appearing shows the flag is read there.
        obj("HUD").SetActive(false);
        obj("env").GetComponent<Wave_manager>().is_survival_level = true;
        obj("HUD").SetActive(true);
        Assert.True(shown("survival_btn_1") && shown("survival_btn_2"));
    }

    [Fact]
    public void pause_freezes_time_and_hides_controls_resume_brings_them_back()
    {
        start("1");
        press("HUD paused_btn_pressed");
        Assert.Equal((0f, 1), (Time.timeScale, hud.Mode));
        Assert.True(shown("pause_panel"));
        Assert.False(shown("para_obj_1") || shown("shooting_obj_1"));

        press("HUD resume_pressed");
        Assert.Equal((1f, 0), (Time.timeScale, hud.Mode));
        Assert.False(shown("pause_panel"));
        Assert.True(shown("para_obj_1") && shown("shooting_obj_1"));
    }

    [Fact]
    public void items_spend_one_each_bombard_enemies_and_heal()
    {
        start("1", ("air_strike_count", 2), ("medic_pack_count", 1), ("grenade_count", 1));
        // Damage 50 leaves 50.0, and the medic kit calls health_changes(0), restoring 100.0. The
        // air strike destroys the three enemy objects for 3 kills. The counts fall 2 to 1, 1 to 0
        // and 1 to 0, and the store stays closed.
        press("HUD health_changes 50", "HUD medi_kit_pressed", "HUD air_strike_pressed", "HUD grenade_pressed");

        Assert.Equal("100.0", text("health_value"));
        Assert.Empty(GameObject.FindGameObjectsWithTag("enemy"));
        Assert.Equal("3", text("enemies_killed"));
        Assert.Equal(new[] { "1", "0", "0" }, new[] { text("air_strike_count"), text("medi_kit_count"), text("grenade_count") });
        Assert.False(shown("store_panel"));
    }

    [Fact]
    public void items_with_none_left_open_the_store_grenades_at_panel_3()
    {
        start("1");
        // With nothing saved, each item opens the store over hidden controls and back closes it;
        // the grenade opens only panel 3.
        foreach (string item in new[] { "air_strike_pressed", "medi_kit_pressed" })
        {
            press("HUD " + item);
            Assert.True(shown("store_panel"));
            Assert.False(shown("para_obj_1") || shown("shooting_obj_1"));
            press("store_panel back_pressed");
        }
        press("HUD grenade_pressed");
        Assert.True(shown("store_panel") && shown("store_panel_3"));
        Assert.False(shown("store_panel_1"));
    }

    [Fact]
    public void damage_sets_health_bar_and_plays_under_attack_once_below_60_percent()
    {
        start("1");
        // Health is 100 minus the argument. 30 leaves 70, above 60 percent, with no warning. 50
        // gives 50.0 and a fill of 0.5 and plays it. 150 shows 0.0 and an empty bar without
        // warning again.
        press("HUD health_changes 30");
        Assert.DoesNotContain("under_attack", logged);
        press("HUD health_changes 50");
        Assert.Equal((0.5f, "50.0"), (image("health_bar").fillAmount, text("health_value")));
        press("HUD health_changes 150");
        Assert.Equal((0f, "0.0"), (image("health_bar").fillAmount, text("health_value")));
        Assert.Single(Regex.Matches(logged, "sound under_attack"));
    }

    /// <summary>
    /// These must be set after start, because GameManager's Awake zeroes them when the HUD wakes.
    /// </summary>
    static void kills(int soldiers, int humvees, int helis)
    {
        GameManager.soldier_killed = soldiers;
        GameManager.humvee_destroyed = humvees;
        GameManager.heli_destroyed = helis;
    }

    [Fact]
    public void a_win_on_the_newest_level_pays_double_unlocks_and_shows_success_once()
    {
        // Level 1 is also the newest unlocked level, so the win unlocks level 2 and pays 100, 120
        // or 140 on top of the 5 coins already saved.
        start("1", ("levels_unlocked", 1), ("total_coins", 5));
        kills(10, 2, 1);
        press("HUD Mission_Success");

        int coins = int.Parse(text("game_end_total_coins"));
        Assert.Contains(coins, new[] { 100, 120, 140 });
        Assert.Equal(5 + coins, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("levels_unlocked"));
        Assert.Equal("10", text("game_end_enemies_killed"));
        Assert.True(shown("level_success_panel") && shown("victory_image"));
        Assert.False(shown("game_ended_image"));
        Assert.Contains("sound mission_accomplish", logged);
        // Something scheduled about one second after the win changes Mode: it is still 0 at 0.9
        // seconds and 2 by 1.1.
        press("wait 0.9");
        Assert.Equal(0, hud.Mode);
        press("wait 0.2");
        Assert.Equal(2, hud.Mode);

        press("HUD Mission_Success");
        Assert.Equal(5 + coins, PlayerPrefs.GetInt("total_coins"));
    }

    [Fact]
    public void replaying_an_older_level_pays_the_base_amount()
    {
        // With 3 levels unlocked, level 1 is a replay: it pays 50, 60 or 70, half the newest-level
        // amounts for the same kills, and unlocks nothing.
        start("1", ("levels_unlocked", 3));
        kills(10, 2, 1);
        press("HUD game_is_ended true");
        Assert.Contains(PlayerPrefs.GetInt("total_coins"), new[] { 50, 60, 70 });
        Assert.Equal(3, PlayerPrefs.GetInt("levels_unlocked"));
    }

    [Fact]
    public void passing_levels_4_and_9_gives_dev_release_and_3_air_strikes()
    {
        // Winning level 4 sets dev_rel and dev_release but gives no air strikes; winning level 9
        // adds 3, so 1 becomes 4.
        start_level(4, "1", ("levels_unlocked", 4));
        press("HUD game_is_ended true");
        Assert.True(read_date.dev_release);
        Assert.Equal(1, PlayerPrefs.GetInt("dev_rel"));
        Assert.Equal(0, PlayerPrefs.GetInt("air_strike_count"));

        start_level(9, "1", ("levels_unlocked", 9), ("air_strike_count", 1));
        press("HUD game_is_ended true");
        Assert.Equal(4, PlayerPrefs.GetInt("air_strike_count"));
    }

    [Fact]
    public void a_loss_freezes_time_under_the_fail_panel_and_pays_nothing()
    {
        start("1");
        kills(10, 0, 0);
        // After the loss timeScale is 0, so wait 2 advances Host time by 2 times 0 and nothing
        // scheduled fires; Mode stays 0.
        press("HUD game_is_ended false", "wait 2");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(shown("level_fail_panel"));
        Assert.False(shown("level_success_panel"));
        Assert.Equal(0, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal(0, hud.Mode);
    }

    [Fact]
    public void a_survival_level_counts_as_won_with_the_game_ended_image()
    {
        start("1");
        obj("env").GetComponent<Wave_manager>().is_survival_level = true;
        kills(10, 0, 0);
        // On a survival level even a loss ends as a paid success, showing game_ended_image instead
        // of victory_image.
        press("HUD game_is_ended false");
        Assert.True(shown("level_success_panel") && shown("game_ended_image"));
        Assert.False(shown("victory_image"));
        Assert.True(PlayerPrefs.GetInt("total_coins") > 0);
    }

    [Fact]
    public void reward_video_doubles_the_coins_and_sharing_adds_100()
    {
        start("1");
        kills(10, 0, 0);
        press("HUD Mission_Success");
        int coins = int.Parse(text("game_end_total_coins"));

        // Starting from no coins, the reward video saves twice the payout, so 120 becomes 240, and
        // sharing then adds 100 for 340.
        press("HUD reward_video_add_coins");
        Assert.Equal(2 * coins, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal((2 * coins + "", 2 * coins + ""), (text("double_coins"), text("game_end_total_coins")));
        Assert.True(shown("doubled_panel"));

        press("HUD share_game");
        Assert.Contains("share sheet opened", logged);
        Assert.Equal(2 * coins + 100, PlayerPrefs.GetInt("total_coins"));
        Assert.Equal(2 * coins + 100 + "", text("game_end_total_coins"));
        Assert.True(shown("share_added_coins"));
    }

    [Fact]
    public void leaving_buttons_load_their_scene_with_time_running()
    {
        foreach (var (button, scene) in new[] { ("restart_btn_pressed", "1"), ("start_play", "1"),
            ("home_btn_pressed", "main_menu"), ("upgrade_button_pressed", "main_menu"), ("next_button_pressed", "main_menu") })
        {
            start("1");
            var old_hud = obj("HUD");
            Time.timeScale = 0;
            press("HUD " + button);
            // The bool conversion is false once the old HUD is destroyed, which proves the load
            // replaced the scene; every button also restores timeScale to 1.
            Assert.False(old_hud);
            Assert.Equal((scene, 1f), (Host.scenes[Application.loadedLevel], Time.timeScale));
        }
        Assert.Equal(2, GameManager.level_no);
    }

    [Fact]
    public void the_store_bought_from_the_fail_panel_goes_back_to_it()
    {
        start("1");
        press("HUD game_is_ended false", "HUD buy_button_pressed");
        Assert.True(shown("store_panel"));
        // The fail panel is hidden by hand so back_pressed must restore it through the remembered
        // previous panel.
        obj("level_fail_panel").SetActive(false);
        press("store_panel back_pressed");
        Assert.False(shown("store_panel"));
        Assert.True(shown("level_fail_panel"));
    }

    [Fact]
    public void rating_prompts_once_and_shows_the_rate_panel_on_every_4th_level_until_rated()
    {
        start("1");
        GameManager.level_no = 4;
        // After open, no, open, the rate check stays hidden; a yes then shows the rate panel.
        press("HUD oprn_rate_check", "HUD rate_us_check_pref_no", "HUD oprn_rate_check");
        Assert.False(shown("rate_us_check"));
        press("HUD rate_us_check_pref_yes");
        Assert.True(shown("rate_us_panel"));

        // Rating opens the rate link and the next success effect hides the panel; with the pref
        // cleared, level 5 shows none.
        press("HUD rate_us_pressed", "HUD success_effect_completed");
        Assert.Contains("OpenURL " + links.rate_us_link, logged);
        Assert.False(shown("rate_us_panel"));

        PlayerPrefs.SetInt("rate_us_pressed", 0);
        GameManager.level_no = 5;
        press("HUD success_effect_completed", "HUD open_more_games");
        Assert.False(shown("rate_us_panel"));
        Assert.Contains("OpenURL " + links.more_games_link1, logged);
    }

    [Fact]
    public void saved_rockets_keep_the_lower_count()
    {
        start("1", ("saved_missiles", 5));
        // The lower of the saved and remaining counts is kept: 5 and 3 give 3, then 3 and 7 keep
        // 3.
        hud.rocket_remaining = 3;
        press("HUD check_for_rockets");
        Assert.Equal(3, PlayerPrefs.GetInt("saved_missiles"));
        hud.rocket_remaining = 7;
        press("HUD check_for_rockets");
        Assert.Equal(3, PlayerPrefs.GetInt("saved_missiles"));
    }

    [Fact]
    public void ads_are_counted_the_banner_needs_dev_release_and_remove_ads_is_unpaid()
    {
        start("1");
        // Two of these four presses show an interstitial, making ads_counter 2; without dev_rel no
        // banner shows, and remove ads answers unpaid.
        press("HUD paused_btn_pressed", "HUD resume_pressed", "HUD game_is_ended false", "HUD remove_ads");
        Assert.Equal(2, InGameGUI.ads_counter);
        Assert.Equal(2, Regex.Matches(logged, "ads: interstitial ad").Count);
        Assert.DoesNotContain("banner shown", logged);
        Assert.Contains("billing: remove ads not paid", logged);

        start("1", ("dev_rel", 1));
        press("HUD paused_btn_pressed");
        Assert.Contains("ads: banner shown", logged);
    }

    [Fact]
    public void controls_swap_and_firing_is_permitted_after_its_wait()
    {
        start("1");
        press("HUD shoot_btn_off", "HUD hide_aim_button", "HUD disable_para_objs");
        Assert.False(shown("shoot_btn") || shown("aim_btn") || shown("para_obj_1"));
        Assert.True(shown("leave_cover_btn"));
        press("HUD shoot_btn_on", "HUD show_aim_button", "HUD enable_para_objs");
        Assert.True(shown("shoot_btn") && shown("aim_btn") && shown("para_obj_2"));
        Assert.False(shown("leave_cover_btn"));

        // Firing is permitted after a delay between 0.25 and 0.35 seconds: can_fire is still false
        // after 0.25 and true after 0.1 more.
        press("HUD permit_to_fire", "wait 0.25");
        Assert.False(hud.can_fire);
        press("wait 0.1");
        Assert.True(hud.can_fire);
    }
}
