/*
 * Groups a tournament list entry's play button, completed marker and entry fee display.
 */
using UnityEngine;
using UnityEngine.UI;
public class UITournamentItem : MonoBehaviour
{
    public GameObject button;
    public GameObject completeButton;
    public GameObject entryFee;
}
