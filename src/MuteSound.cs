using UnityEngine;

public class MuteSound : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Any nonzero value for "Sound" mutes. A missing key reads as 0, so sound plays by
        // default.
        GetComponent<AudioSource>().mute = PlayerPrefs.GetInt("Sound") == 0 ? false : true;
    }
}
