/*
 * Represents one bracket stage as a list of match slots. Each Matches entry holds the images and
 * objects that UIFixture switches between the AI, vs and animated states.
 */
using UnityEngine;
using UnityEngine.UI;
public class UIMatches : MonoBehaviour
{
    public Matches[] matches;
    public Image panelImage;
}

[System.Serializable]
public class Matches
{
    public Animator anim;
    public Image buttonImage;
    public GameObject aiPlayer;
    public Image aiPlayerImage;
    public GameObject vs;
    public Image vsAiImage;
}
