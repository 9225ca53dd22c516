// Stand-in for the phone's share sheet: logs that it opened.
using UnityEngine;

public class Share : MonoBehaviour
{
    public void share_game() => Debug.Log("share sheet opened");
}
