/*
 * Plays or stops the assigned music source from the saved Music setting, where only 3 means on.
 * Start can only stop it, while SetMusic can also restart it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SoundController : MonoBehaviour {

    public AudioSource musicSource;

	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("Music") != 3)
        {
            musicSource.Stop();
        }
	}
	
	public void SetMusic()
    {
        if (PlayerPrefs.GetInt("Music") != 3)
        {
            musicSource.Stop();

        }
        else
        {
            musicSource.Play();
        }
        

    }
}
