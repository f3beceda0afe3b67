/*
 * Launches pooled particle systems at random local spots about every maxWaitForNextParticle
 * seconds. A system is in use while its object is active, and each frame any that have stopped are
 * switched off to return to the pool. Disable stops new launches. Once every system is inactive,
 * the object switches itself off.
 */
using UnityEngine;

public class CelebrationParticleSystem : MonoBehaviour
{
    public ParticleSystem[] particleSystems;
    public float maxWaitForNextParticle = 1f;
    public float minRandomXRange = -1f;
    public float maxRandomXRange = 1f;
    public float minRandomYRange;
    public float maxRandomYRange = 2f;

    /// <summary>
    /// Counts from 0 to 1 over maxWaitForNextParticle seconds. Reaching past 1 launches a particle
    /// and resets the count.
    /// </summary>
    float time;
    bool isDisable;

    void Update () {
        for (int i = 0; i < particleSystems.Length; i++) {
            if (particleSystems [i].gameObject.activeSelf) {
                if (particleSystems [i].isStopped) {
                    particleSystems [i].gameObject.SetActive (false);
                }
            }
        }

        if (time > 1f && !isDisable) {
            PlayParticle ();
            time = 0;
        } else {
            time += Time.deltaTime / maxWaitForNextParticle;
        }

        if (isDisable) {
            bool isAllStopped = true;
            for (int i = 0; i < particleSystems.Length; i++) {
                if (particleSystems [i].gameObject.activeSelf) {
                    isAllStopped = false;
                }
            }

            if (isAllStopped) {
                gameObject.SetActive (false);
            }
        }
    }

    void PlayParticle () {
        ParticleSystem ps = GetInactiveParticle ();

        if (ps != null) {
            ps.gameObject.SetActive (true);
            // Assigning a Vector2 sets z to 0, so particles spread only on the local x/y plane.
            ps.transform.localPosition = new Vector2 (Random.Range (minRandomXRange, maxRandomXRange),
                Random.Range (minRandomYRange, maxRandomYRange));
            ps.Play ();
        }
    }

    /// <summary>
    /// Returns the first inactive system in array order, or null when all are busy, in which case
    /// that launch is skipped.
    /// </summary>
    ParticleSystem GetInactiveParticle () {
        for (int i = 0; i < particleSystems.Length; i++) {
            if (!particleSystems [i].gameObject.activeSelf) {
                return particleSystems [i];
            }
        }

        return null;
    }

    public void Disable () {
        isDisable = true;
    }
}
