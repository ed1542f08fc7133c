using UnityEngine;

public class MuteMusic : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Any nonzero value for "Music" mutes. A missing key reads as 0, so music plays by
        // default.
        GetComponent<AudioSource>().mute = PlayerPrefs.GetInt("Music") == 0 ? false : true;
    }
}
