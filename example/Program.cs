// The start: plays the engine's part for the scripts in src/. It builds the scene they expect, sets
// PlayerPrefs from KEY=VALUE arguments, sends Start and about 13 seconds of Update frames, then does
// what the settings and ad buttons do, printing what happened.
using System;
using UnityEngine;

foreach (string arg in args)
{
    string[] pair = arg.Split('=');
    PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
}

GameObject ads = new GameObject("Ads");
AdmobHandler admob = ads.AddComponent<AdmobHandler>();
GameObject menu = new GameObject("Menu");
menu.AddComponent<Menu2>();
GameObject settings = new GameObject("Settings");
AudioSource ambient = settings.AddComponent<AudioSource>();
settings.AddComponent<SettingsLoader>().AmbiantSound = ambient;
ambient.Play();
GameObject sfx = new GameObject("SFX");
sfx.AddComponent<AudioSource>();
SFXController sfxController = sfx.AddComponent<SFXController>();
GameObject sounds = new GameObject("Sounds");
sounds.transform.SetParent(sfx.transform);
GameObject musicObject = new GameObject("Music");
SoundController soundController = musicObject.AddComponent<SoundController>();
soundController.musicSource = musicObject.AddComponent<AudioSource>();
soundController.musicSource.Play();

GameObject[] scene = { ads, menu, settings, sfx, musicObject };
foreach (GameObject gameObject in scene)
{
    gameObject.SendMessage("Start");
}
Time.deltaTime = 0.1f;
for (int frame = 0; frame < 130; frame++)
{
    foreach (GameObject gameObject in scene)
    {
        gameObject.SendMessage("Update");
    }
}
PrintSound();

PlayerPrefs.SetInt("SFX", PlayerPrefs.GetInt("SFX") == 3 ? 0 : 3);
PlayerPrefs.SetInt("Music", PlayerPrefs.GetInt("Music") == 3 ? 0 : 3);
sfxController.setSFX();
soundController.SetMusic();
PrintSound();

admob.ShowRewardBaseVideo();
admob.RequestInterstitial();
admob.ShowInterstitial();

void PrintSound()
{
    Console.WriteLine("Sounds active: " + sounds.activeSelf + ", ambient playing: " + ambient.isPlaying
        + ", music playing: " + soundController.musicSource.isPlaying);
}
