/*
 * Queues a scene load by name, or a reload of the current scene by its index.
 */
using UnityEngine;

public class loading : MonoBehaviour
{
    public void start_loading(string level)
    {
        Application.LoadLevel(level);
    }

    public void start_loading_loaded()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
