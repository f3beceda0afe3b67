/*
 * Plays every game sound through Instance. Backgrounds go through PlayBg, so only one of the three
 * background sources plays at a time. Effects go through PlaySound, which honours the static
 * isSound flag. ToggleSound flips that flag, mutes or unmutes each child source and passes the new
 * state to the caller's callback.
 */
using System;
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    /// <summary>
    /// Static and starting true; it is not saved here, so each run begins with sound on.
    /// </summary>
    public static bool isSound = true;

    public AudioSource bgSound;
    public AudioSource menuBgSound;
    public AudioSource tournamentSound;
    public AudioSource tap;
    public AudioSource drop;
    public AudioSource point;
    public AudioSource audienceCelebrate;
    public AudioSource gameOver;
    public AudioSource goBall;
    public AudioSource celebrate;
    public AudioSource challengeTournamentFail;
    public AudioSource coin;
    public AudioSource coinCount;
    public AudioSource notEnoughRuby;
    public AudioSource button;
    public AudioSource wheelRotation;
    public AudioSource wheelRotationHook;
    public AudioSource wheelRotationFinish;
    public AudioSource wheelStopRotation;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    // Plays one background and stops the others
    public void PlayBg(AudioSource bg)
    {
        bgSound.Stop();
        menuBgSound.Stop();
        tournamentSound.Stop();
        // Background play ignores isSound; when sound is off, it stays silent only because its
        // source was muted in ToggleSound.
        bg.Play();
    }

    public void PlaySound(AudioSource sound)
    {
        if (isSound)
        {
            sound.Play();
        }
    }

    public void StopSound(AudioSource sound)
    {
        sound.Stop();
    }

    // Mutes or unmutes every source, each on a child of this object
    public void ToggleSound(Action<bool> isSoundOn)
    {
        isSound = !isSound;
        foreach (Transform child in transform)
        {
            // Expects every direct child to carry an AudioSource, since GetComponent returns null
            // otherwise.
            child.GetComponent<AudioSource>().mute = !isSound;
        }
        isSoundOn(isSound);
    }
}
