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
        Assert.Equal("cross_hair_3", image("cross_hair").sprite.name);
        Assert.Equal(new[] { "2", "1", "4", "0" },
            new[] { text("air_strike_count"), text("medi_kit_count"), text("grenade_count"), text("enemies_killed") });
        Assert.False(shown("survival_btn_1"));
        press("Player CrossHairOff");
        Assert.False(shown("shooting_obj_1") || shown("shooting_obj_2") || shown("shooting_obj_3"));

        obj("HUD").SetActive(false);
        obj("env").GetComponent<Wave_manager>().is_survival_level = true;
        obj("HUD").SetActive(true);
        Assert.True(shown("survival_btn_1") && shown("survival_btn_2"));
    }
}
