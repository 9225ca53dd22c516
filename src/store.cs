using UnityEngine;

/// <summary>
/// A panel opened over another (the store, the not-enough-coins panel); back returns to that one.
/// </summary>
public class store : MonoBehaviour
{
    public GameObject[] panels;
    GameObject prev_panel;

    public void set_prev_panel(GameObject panel)
    {
        prev_panel = panel;
    }

    public void open_store_panel_no(int no)
    {
        for (int i = 0; i < panels.Length; i++)
            panels[i].SetActive(i == no);
    }

    public void back_pressed()
    {
        gameObject.SetActive(false);
        if (prev_panel != null)
            prev_panel.SetActive(true);
    }
}
