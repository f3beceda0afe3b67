/*
 * Keeps a single page alive under pageParent, built from a prefab and destroyed when the next page
 * is shown. Start opens the menu page. The loading panel covers each swap, and isToShowLoading
 * false skips raising it.
 */
using UnityEngine;

public class UI : MonoBehaviour
{
    public static UI Instance;

    public GameObject menuPrefab;
    public GameObject gamePlayPrefab;
    public GameObject gameOverPrefab;
    public GameObject challengePrefab;
    public GameObject tournamentPrefab;
    public GameObject fixturePrefab;
    public GameObject languagePrefab;
    public GameObject purchasePrefab;
    public GameObject fortuneWheelPrefab;

    public Transform pageParent;
    public GameObject loadingPanel;

    [HideInInspector]
    public GameObject currentActivePage;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    private void Start()
    {
        Show(menuPrefab);
    }

    // Replaces the current page with a new instance of the prefab; the loading panel stays up
    // until HideLoadingPanel when isToHideLoading is false
    public void Show(GameObject prefab, bool isToHideLoading = true, bool isToShowLoading = true)
    {
        if (isToShowLoading)
        {
            loadingPanel.SetActive(true);
        }
        if (currentActivePage != null)
        {
            // Destroy takes effect at the end of the frame, so the old and new pages both exist
            // for the rest of this frame.
            Destroy(currentActivePage);
        }

        currentActivePage = Instantiate(prefab);
        // Copying the prefab name drops the "(Clone)" suffix that Instantiate adds.
        currentActivePage.name = prefab.name;
        // Passing false keeps the prefab's local layout under the parent instead of its world
        // position.
        currentActivePage.transform.SetParent(pageParent, false);

        if (isToHideLoading)
        {
            HideLoadingPanel();
        }
    }

    public void HideLoadingPanel()
    {
        loadingPanel.SetActive(false);
    }
}
