using UnityEngine;

/// <summary>
/// The player's shooting; keeps the HUD's shooting objects and hides them while the crosshair is off.
/// </summary>
public class ShootBehaviour : MonoBehaviour
{
    GameObject[] shooting_objs = new GameObject[0];

    public void set_objs(GameObject a, GameObject b, GameObject c)
    {
        shooting_objs = new GameObject[] { a, b, c };
    }

    public void CrossHairOff()
    {
        foreach (GameObject obj in shooting_objs)
            obj.SetActive(false);
    }

    public void CrossHairOn()
    {
        foreach (GameObject obj in shooting_objs)
            obj.SetActive(true);
    }
}
