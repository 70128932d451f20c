/*
 * Switches sound effects on or off from the saved SFX setting, where only the value 3 means on.
 * Start can only silence them. setSFX applies either state to the child Sounds object, the
 * SettingsLoader ambient source and this object's AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class SFXController : MonoBehaviour {

    GameObject soundObject;
    GameObject[] sfxList = new GameObject[4];
    // Use this for initialization
    void Start () {
        soundObject = gameObject.transform.Find("Sounds").gameObject;
        if(PlayerPrefs.GetInt("SFX")!=3)
        {
            soundObject.SetActive(false);
            FindObjectOfType<SettingsLoader>().AmbiantSound.Stop();
        }
    }
	
	
	public void setSFX()
    {
        if (PlayerPrefs.GetInt("SFX") != 3)
        {
            soundObject.SetActive(false);
            FindObjectOfType<SettingsLoader>().AmbiantSound.Stop();
            gameObject.GetComponent<AudioSource>().Stop();
        }
        else
        {
            soundObject.SetActive(true);
            FindObjectOfType<SettingsLoader>().AmbiantSound.Play();
            gameObject.GetComponent<AudioSource>().Play();
        }
    }
}
