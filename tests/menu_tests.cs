/*
 * Drives the main menu's weapon selection through scene_test: each test starts main_menu with
 * seeded prefs, presses button lines, then checks visibility, label text, stored prefs and
 * game_data. Together the tests pin down weapon browsing with wrap-around, buying with coins,
 * billing-gated unlock-all, the per-weapon upgrade panel with its priced stat bars, and the rate
 * button.
 */
using UnityEngine;
using Xunit;

public class menu_tests : scene_test
{
    [Fact]
    public void weapon_menu_browses_with_wrap_selects_stats_and_loads_level_1()
    {
        // Seeding weapon_2_damage to 3 lets the later select of weapon 2 show that selection
        // copies the stored stat into game_data.
        start("main_menu", ("weapon_2_damage", 3));
        Assert.True(shown("gun_1"));
        Assert.Equal(1, game_data.Instance.get_ist_weapon_no());

        // Going back from weapon 1 wraps to weapon 4, so the menu has four weapons, and only the
        // current gun and character stay active.
        press("weapon_selection prev_weapon_btn_click");
        Assert.True(shown("gun_4") && shown("character_4"));
        Assert.False(shown("gun_1") || shown("character_1"));
        press("weapon_selection next_weapon_btn_click");
        Assert.True(shown("gun_1") && shown("character_1"));
        Assert.False(shown("gun_4") || shown("character_4"));

        press("weapon_selection next_weapon_btn_click", "weapon_selection select_btn 2");
        Assert.Equal("SELECTED", text("select_label_2"));
        Assert.Equal("SELECT", text("select_label_1"));
        Assert.Equal(2, game_data.Instance.get_ist_weapon_no());
        // Damage comes from the seeded pref; clip size was never seeded, so 1 is the value read
        // after start_level's DeleteAll.
        Assert.Equal(3, game_data.Instance.ist_damage);
        Assert.Equal(1, game_data.Instance.ist_clip_size);

        // next_pressed must load level 1 and bring up the HUD.
        press("weapon_selection next_pressed");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(shown("HUD"));
    }

    [Fact]
    public void buying_a_weapon_unlocks_and_selects_it_for_its_price()
    {
        // With 700 coins, buying weapon 2 leaves 200, so its price here is 500.
        start("main_menu", ("total_coins", 700));
        press("weapon_selection next_weapon_btn_click", "weapon_selection buy_weapon price_2");
        Assert.Equal(1, PlayerPrefs.GetInt("weapons_unlocked_2"));
        Assert.Equal(2, game_data.Instance.get_ist_weapon_no());
        Assert.Equal("SELECTED", text("select_label_2"));
        Assert.True(shown("gun_2"));
        Assert.Equal((200, "200"), (PlayerPrefs.GetInt("total_coins"), text("coins")));
    }

    [Fact]
    public void buying_without_enough_coins_shows_the_not_enough_panel_whose_back_returns()
    {
        // 100 coins is under that price, so the buy must spend nothing and unlock nothing.
        start("main_menu", ("total_coins", 100));
        press("weapon_selection next_weapon_btn_click", "weapon_selection buy_weapon price_2");
        Assert.True(shown("not_enough_coins"));
        Assert.False(shown("weapon_selection"));
        Assert.Equal((100, 0), (PlayerPrefs.GetInt("total_coins"), PlayerPrefs.GetInt("weapons_unlocked_2")));

        press("not_enough_coins back_pressed");
        Assert.False(shown("not_enough_coins"));
        Assert.True(shown("weapon_selection"));
    }

    [Fact]
    public void unlock_all_goes_through_billing_and_unlocks_only_when_paid()
    {
        start("main_menu");
        // start_level resets purchases_paid to false, so this press reaches billing, logs the
        // unpaid result and writes no keys.
        press("weapon_selection unlock_All");
        Assert.Contains("billing: unlock all characters not paid", logged);
        Assert.False(PlayerPrefs.HasKey("Buy_All_Characters") || PlayerPrefs.HasKey("weapons_unlocked_1"));

        // Once billing reports paid, all four weapons and the Buy_All_Characters flag are stored.
        ads_manager.purchases_paid = true;
        press("weapon_selection unlock_All");
        Assert.All(new[] { 1, 2, 3, 4 }, n => Assert.Equal(1, PlayerPrefs.GetInt("weapons_unlocked_" + n)));
        Assert.Equal(1, PlayerPrefs.GetInt("Buy_All_Characters"));
    }

    [Fact]
    public void the_upgrade_panel_shows_the_chosen_gun_alone_and_back_returns_to_the_selection()
    {
        start("main_menu");
        press("weapon_selection upgrade_character 3");
        Assert.True(shown("upgrade_panel") && shown("gun_3"));
        Assert.False(shown("weapon_selection") || shown("gun_1") || shown("character_1"));

        press("upgrade_panel back_pressed");
        Assert.False(shown("upgrade_panel") || shown("gun_3"));
        Assert.True(shown("weapon_selection") && shown("gun_1"));

        // Index 0 matches no gun in the range 1 to 4, so back must leave gun_0 hidden.
        press("weapon_selection upgrade_character 0", "upgrade_panel back_pressed");
        Assert.False(shown("gun_0"));
    }

    [Fact]
    public void a_stat_bar_upgrades_for_its_price_up_to_upgraded_and_select_takes_the_stat()
    {
        start("main_menu", ("total_coins", 350));
        // After DeleteAll, a stat reads as level 1, shown as fill 0.2 with a next price of 100;
        // fill grows by 0.2 per level.
        Assert.Equal(1, PlayerPrefs.GetInt("weapon_3_damage"));
        Assert.Equal((0.2f, "100"), (image("weapon_3_damage").fillAmount, text("weapon_3_damage")));

        // Trace: 350 minus 100 gives 250 at level 2, then 250 minus 200 gives 50 at level 3.
        press("weapon_selection upgrade_character 3", "weapon_3_damage upgrade_pressed");
        Assert.Equal((2, 250, "250"), (PlayerPrefs.GetInt("weapon_3_damage"), PlayerPrefs.GetInt("total_coins"), text("coins")));
        Assert.Equal((0.4f, "200"), (image("weapon_3_damage").fillAmount, text("weapon_3_damage")));

        press("weapon_3_damage upgrade_pressed");
        Assert.Equal((3, 50), (PlayerPrefs.GetInt("weapon_3_damage"), PlayerPrefs.GetInt("total_coins")));
        // At level 3 the label reads UPGRADED and the upgrade button is hidden.
        Assert.Equal("UPGRADED", text("weapon_3_damage"));
        Assert.False(shown("weapon_3_damage_btn"));

        // Two nexts from weapon 1 reach weapon 3, whose upgraded damage of 3 selection copies.
        press("upgrade_panel back_pressed", "weapon_selection next_weapon_btn_click", "weapon_selection next_weapon_btn_click",
            "weapon_selection select_btn 3");
        Assert.Equal(3, game_data.Instance.ist_damage);
    }

    [Fact]
    public void a_stat_bar_without_enough_coins_shows_the_not_enough_panel_and_spends_nothing()
    {
        // 50 coins is below the first upgrade price of 100, so the press changes neither level nor
        // coins.
        start("main_menu", ("total_coins", 50));
        press("weapon_3_damage upgrade_pressed");
        Assert.True(shown("not_enough_coins"));
        Assert.Equal((1, 50), (PlayerPrefs.GetInt("weapon_3_damage"), PlayerPrefs.GetInt("total_coins")));
    }

    [Fact]
    public void the_menu_rate_button_opens_the_link_and_stores_that_it_was_rated()
    {
        start("main_menu");
        // The press must both log the link being opened and store rate_us_pressed as 1.
        press("weapon_selection rate_us_pressed");
        Assert.Contains("OpenURL " + links.rate_us_link, logged);
        Assert.Equal(1, PlayerPrefs.GetInt("rate_us_pressed"));
    }
}
