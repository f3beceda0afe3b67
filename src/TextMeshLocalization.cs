/*
 * Sets the TextMesh's sorting order and its text from the localized value keyed by the
 * GameObject's name, optionally turning the first space into a line break.
 */
using System;
using UnityEngine;

public class TextMeshLocalization : MonoBehaviour
	{
	public bool isNewLineInstadeOfSpace;
	public int orderInLayer = 999;

	void Start()
		{
		if(Localize.Instance != null)
			{
			GetComponent<MeshRenderer>().sortingOrder = orderInLayer;
			if(!isNewLineInstadeOfSpace)
				{
				gameObject.GetComponent<TextMesh>().text = Localize.Instance.GetTextValue(gameObject.name);
				}
			else
				{
				string text = Localize.Instance.GetTextValue(gameObject.name);
				// IndexOf > 0 skips texts with no space or starting with one; "GAME OVER" becomes
				// "GAME\nOVER".
				if(text.IndexOf(" ") > 0)
					{
					text = ReplaceSpace(text, text.IndexOf(" "), 1, "\n");
					}
				gameObject.GetComponent<TextMesh>().text = text;
				}
			}
		}

	private static string ReplaceSpace(string str, int index, int length, string replace)
		{
		return str.Remove(index, Math.Min(length, str.Length - index)).Insert(index, replace);
		}
	}
