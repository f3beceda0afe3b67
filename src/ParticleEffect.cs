/*
 * Switches the object off once its particle system stops playing.
 */
using UnityEngine;

public class ParticleEffect : MonoBehaviour
{
    ParticleSystem ps;

    void Start () {
        ps = GetComponent<ParticleSystem> ();
    }

    void Update () {
        if (ps.isStopped) {
            gameObject.SetActive (false);
        }
    }
}
