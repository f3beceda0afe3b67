/*
 * Makes a sprite act as a button under the mouse. Each frame a ray is cast from the mouse's world
 * point along the object's forward axis. Pressing over the collider marks it pressed. Releasing
 * over it clicks, whether or not the press began there. The sprite's colour eases toward the hover
 * or normal colour.
 */
using UnityEngine;
using UnityEngine.Events;

public class ButtonSprite : MonoBehaviour
{
    public SpriteRenderer targetGraphic;
    public BoxCollider boxCollider;
    public float fadeDuration = .1f;

    public Color normalColor;
    public Color hoverColor;
    public UnityEvent onClick;

    Camera cam;
    bool isHovered;

    void Start () {
        cam = Camera.main;
    }

    void Update () {
        RaycastHit hit;
        // A miss leaves hit.collider null, which every check below treats as "not this button".
        Physics.Raycast (cam.ScreenToWorldPoint (Input.mousePosition), transform.forward, out hit, 100);

        if (Input.GetMouseButtonDown (0) && hit.collider != null)
            if (hit.collider == boxCollider) {
                isHovered = true;
            }

        if (Input.GetMouseButtonUp (0) && hit.collider != null)
            if (hit.collider == boxCollider) {
                isHovered = false;
                onClick.Invoke ();
            }

        // Moving off the collider while held cancels the press, so a later release elsewhere won't
        // click.
        if (isHovered) {
            if (hit.collider != boxCollider) {
                isHovered = false;
            }
            // The blend factor is deltaTime / fadeDuration: at 60 fps with 0.1 s, each frame
            // covers about a sixth of the remaining gap.
            targetGraphic.color = Color.Lerp (targetGraphic.color, hoverColor, Time.deltaTime / fadeDuration);
        } else {
            targetGraphic.color = Color.Lerp (targetGraphic.color, normalColor, Time.deltaTime / fadeDuration);
        }
    }
}
