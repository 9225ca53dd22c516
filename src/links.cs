/// <summary>
/// Holds the two store addresses that the HUD opens through Application.OpenURL.
/// </summary>
public class links
{
    // Placeholder store addresses.
    public static string rate_us_link = "https://store.example.com/rate";
    public static string more_games_link1 = "https://store.example.com/more_games";
}
