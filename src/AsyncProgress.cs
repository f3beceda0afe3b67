/*
 * Polls its task every frame and destroys its own object once the task reports done.
 */
using UnityEngine;

public class AsyncProgress : MonoBehaviour
{
    public AsyncTask asyncTask;

    void Update () {
        if (asyncTask != null)
            if (asyncTask.Update ()) {
                asyncTask = null;
                Destroy (gameObject);
            }
    }
}
