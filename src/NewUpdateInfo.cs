/*
 * Shows the update-info panel on first run only, tracked by a PlayerPrefs key. Closing clears
 * isOpen at once but hides the panel only after about 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class NewUpdateInfo : MonoBehaviour 
{
	public static NewUpdateInfo Instance;
	public static bool isOpen;
	public GameObject UpdateInfo, UpdatePanel;

	void Awake() {
		if (Instance == null)
			Instance = this;
		UpdateInfo.SetActive (false);
	}

	void Start()
	{
		if (isNewUpdate ()) {
			ShowUpdateInfo ();
		}
	}

	public void ShowUpdateInfo()
	{
		isOpen = true;
		UpdateInfo.SetActive (true);
	}

	public void CloseUpdateInfo()
	{
		isOpen = false;
		StartCoroutine (_CloseAll (0.2f));
	}

	IEnumerator _CloseAll(float duration)
	{
		float t = 0f;
		while (t < 1.0f){
			t += Time.deltaTime / duration;
			yield return null;
		}
		UpdateInfo.SetActive (false);
	}

	public bool isNewUpdate () 
	{
		// A missing key reads as 0, so the first run stores 1 and returns true; later runs return
		// false.
		if (PlayerPrefs.GetInt (CONSTANT.BUNDLE_VERSION) == 0) {
			PlayerPrefs.SetInt (CONSTANT.BUNDLE_VERSION, 1);
			return true;
		}
		return false;
	}
}
