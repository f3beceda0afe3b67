/*
 * Finds objects with a given tag among a parent's direct children.
 */
using UnityEngine;
using System.Linq;

public static class Finder
{
    public static GameObject[] FindGameObjectsWithTagInChild (GameObject parentGameObject, string tag) {
        // Enumerating a Transform yields only immediate children, so deeper descendants aren't
        // searched; no match gives an empty array.
        return parentGameObject.transform.Cast<Transform> ().Where (c => c.gameObject.tag == tag)
            .Select (c => c.gameObject).ToArray ();
    }
}
