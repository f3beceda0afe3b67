/*
 * Plays, stops and checks a set of particle systems together.
 */
using UnityEngine;

public class ParticleGroup : MonoBehaviour
{
    public ParticleSystem[] particleSystems;

    int count = 0;

    void Start () {
        // The count is cached here. Calls made before Start affect no systems, and later changes
        // to the array are ignored.
        count = particleSystems.Length;
    }

    public void Play () {
        for (int i = 0; i < count; i++) {
            particleSystems [i].Play ();
        }
    }

    public void Stop () {
        for (int i = 0; i < count; i++) {
            particleSystems [i].Stop ();
        }
    }

    /// <summary>
    /// True if at least one system is playing.
    /// </summary>
    public bool IsPlaying () {
        bool isPlaying = false;
        for (int i = 0; i < count; i++) {
            if (particleSystems [i].isPlaying) {
                isPlaying = true;
                break;
            }
        }
        return isPlaying;
    }
}
