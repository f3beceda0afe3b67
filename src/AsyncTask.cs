/*
 * Runs work on a background thread and hands completion back to Unity's main thread. Execute
 * creates a helper object whose AsyncProgress component calls Update each frame, then runs
 * OnTaskStarted on the caller's thread and starts a thread that runs BackgroundTask and then sets
 * IsDone. The locked IsDone flag is the only state the two threads share. When Update sees it,
 * OnFinishedTask runs on the main thread.
 */
using System.Collections;
using System.Threading;
using UnityEngine;

public class AsyncTask
{
    private bool isFinished;
    object _lock = new object ();

    public bool IsDone {
        get {
            // The lock makes the worker thread's write visible to the main thread's read.
            lock (_lock) {
                return isFinished;
            }
        }

        set {
            lock (_lock) {
                isFinished = value;
            }
        }
    }

    private Thread thread;

    /// <summary>
    /// The progress object is attached before the thread starts, so even a background task that
    /// finishes at once is still picked up by Update.
    /// </summary>
    public void Execute () {
        AttachProgress ();
        OnTaskStarted ();
        thread = new Thread (Run);
        thread.Start ();
    }

    protected virtual void OnTaskStarted () {
    }

    protected virtual void BackgroundTask () {
    }

    protected virtual void OnFinishedTask () {
    }

    /// <summary>
    /// Returns true on every call after completion and calls OnFinishedTask each time;
    /// AsyncProgress drops its reference after the first true, so the callback runs once.
    /// </summary>
    public bool Update () {
        if (IsDone) {
            OnFinishedTask ();
            return true;
        }

        return false;
    }

    void AttachProgress () {
        GameObject gO = new GameObject ();
        gO.name = "_asyncProgressObject";
        AsyncProgress progress = gO.AddComponent<AsyncProgress> ();
        progress.asyncTask = this;
    }

    IEnumerator WaitFor () {
        while (!Update()) {
            yield return null;
        }
    }

    void Run () {
        BackgroundTask ();
        IsDone = true;
    }
}
