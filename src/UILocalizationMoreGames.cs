/*
 * Refreshes the UI Text every frame from the localized value keyed by the GameObject's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILocalizationMoreGames : MonoBehaviour
	{
	void Update()
		{
		if(Localize.Instance != null)
			{
			gameObject.GetComponent<Text>().text = Localize.Instance.GetTextValue(gameObject.name);
			}
		}
	}
