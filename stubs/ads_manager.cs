// Stand-in for the ad and billing service (on the object tagged "ads_obj"): it shows nothing and
// sells nothing, but logs what the service would do. Purchases answer unpaid; only a test may set
// them paid.
using UnityEngine;

public class ads_manager : MonoBehaviour
{
    public static bool purchases_paid = false;
    GameObject callback_obj;

    public void start_ad() => Debug.Log("ads: interstitial ad");
    public void show_fb_custom_banner() => Debug.Log("ads: banner shown");
    public void dispose_custom_banner() => Debug.Log("ads: banner hidden");
    public void get_callback_gameobject(GameObject obj) => callback_obj = obj;

    public void buy_remove_ads() => Debug.Log("billing: remove ads " + (purchases_paid ? "paid" : "not paid"));

    public void buy_unlock_all_characters()
    {
        Debug.Log("billing: unlock all characters " + (purchases_paid ? "paid" : "not paid"));
        if (purchases_paid)
            callback_obj.SendMessage("purchased_complete_unlock_characters");
    }
}
