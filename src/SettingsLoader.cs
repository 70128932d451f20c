using UnityEngine;

/// <summary>
/// Holds the scene's ambient sound, which SFXController stops and plays with the "SFX" pref.
/// </summary>
public class SettingsLoader : MonoBehaviour
{
    public AudioSource AmbiantSound;
}
