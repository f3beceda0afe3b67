/*
 * Drives the language picker: Start tints the panel with the current environment's background
 * colour at 70% alpha and highlights the current language's button, and ChangeLanguage switches
 * Localize to the pressed button's name, then updates the title and highlight.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
	public class LanguagePage : MonoBehaviour
	{
	public GameObject parent;
	public Text languageTitle;
	public Sprite selectedLanguageButtonSprite;
	public Sprite deselectedLanguageButtonSprite;
	public GameObject[] buttons;
	public Image panelImage;

	private void Start()
		{
		var selectedColor = Controllers.self.environmentController.environments[Controllers.self.environmentController.index].bgColor;
		selectedColor.a = 0.7f;
		panelImage.color = selectedColor;
		SelectAndDeselect(Localize.currentLanguage);
		}

	/// <summary>
	/// The button's GameObject name is the language key, so it must match a Languages name and a
	/// Resources/Languages text asset.
	/// </summary>
	public void ChangeLanguage(GameObject g)
		{
		Localize.Instance.ChangeLanguage(g.name);
		languageTitle.text = Localize.Instance.GetTextValue("language");
		SelectAndDeselect(g);
		}

	/// <summary>
	/// Exactly the matching button gets the selected sprite; every other button is reset to the
	/// deselected one.
	/// </summary>
	private void SelectAndDeselect(GameObject selectedButton)
		{
		for(int i = 0; i < buttons.Length; i++)
			{
			var btn = buttons[i];
			if(selectedButton == btn)
				{
				var img = btn.transform.Find("BG").gameObject.GetComponent<Image>();
				img.sprite = selectedLanguageButtonSprite;
				}
			else
				{
				var img = btn.transform.Find("BG").gameObject.GetComponent<Image>();
				img.sprite = deselectedLanguageButtonSprite;
				}
			}
		}
	private void SelectAndDeselect(string selectedButtonName)
		{
		for(int i = 0; i < buttons.Length; i++)
			{
			var btn = buttons[i];
			if(selectedButtonName == btn.name)
				{
				var img = btn.transform.Find("BG").gameObject.GetComponent<Image>();
				img.sprite = selectedLanguageButtonSprite;
				}
			else
				{
				var img = btn.transform.Find("BG").gameObject.GetComponent<Image>();
				img.sprite = deselectedLanguageButtonSprite;
				}
			}
		}

		public void Back()
			{
			}
	}
