/*
 * Caches Camera.main in a static field during Awake for other scripts.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public static Camera mainCamera;

    private void Awake()
    {
        mainCamera = Camera.main;
    }
}
