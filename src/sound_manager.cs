/*
 * Plays one of three assigned clips once through the AudioSource on the same object, fetching it
 * anew at each call; Click is a second name for the click sound.
 */
using UnityEngine;

public class sound_manager : MonoBehaviour
{
    public AudioClip click_sound, mission_accomplish_sound, underattack_sound;

    public void play_click_sound()
    {
        GetComponent<AudioSource>().PlayOneShot(click_sound);
    }

    public void Click()
    {
        play_click_sound();
    }

    public void play_mission_accomplish_sound()
    {
        GetComponent<AudioSource>().PlayOneShot(mission_accomplish_sound);
    }

    public void underattack_play()
    {
        GetComponent<AudioSource>().PlayOneShot(underattack_sound);
    }
}
