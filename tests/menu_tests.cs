using UnityEngine;
using Xunit;

public class menu_tests : scene_test
{
    [Fact]
    public void weapon_menu_browses_with_wrap_selects_stats_and_loads_level_1()
    {
        start("main_menu", ("weapon_2_damage", 3));
        Assert.True(shown("gun_1"));

        press("weapon_selection next_weapon_btn_click", "weapon_selection next_weapon_btn_click",
            "weapon_selection next_weapon_btn_click", "weapon_selection next_weapon_btn_click");
        Assert.True(shown("gun_1") && shown("character_1"));
        Assert.False(shown("gun_4") || shown("character_4"));

        press("weapon_selection next_weapon_btn_click", "weapon_selection select_btn 2");
        Assert.Equal("SELECTED", text("select_label_2"));
        Assert.Equal("SELECT", text("select_label_1"));
        Assert.Equal(2, game_data.Instance.get_ist_weapon_no());
        Assert.Equal(3, game_data.Instance.ist_damage);
        Assert.Equal(1, game_data.Instance.ist_clip_size);

        press("weapon_selection next_pressed");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(shown("HUD"));
    }
}
