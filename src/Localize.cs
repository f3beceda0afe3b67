/*
 * Loads one language's translations from the Resources text asset Languages/<language> and serves
 * lookups. The first Awake picks the saved language, else the system language if listed, else
 * English. ChangeLanguage turns each line into a key and text split at its first comma.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System;
using System.Linq;
using System.Linq.Expressions;

public class Localize : MonoBehaviour
	{
	private const string LANGUAGE_KEY = "LOCALIZE_KEY";
	public static Localize Instance;
	private bool isSaved;
	private List<string> availableLanguages = new List<string>();

	private List<string[]> keyValuePair = new List<string[]>();

	private Dictionary<string, string> currentLanguageKeyPair = new Dictionary<string, string>();

	/// <summary>
	/// Static so localization components can read it; it holds English until Awake loads the saved
	/// choice.
	/// </summary>
	public static string currentLanguage = Languages.English.ToString();

	private void Awake()
		{
		Init();
		}
	private void Init()
		{
		// Only the first instance loads anything; later instances leave the shared state
		// untouched.
		if(Instance == null)
			{
			InitAvailableLanguages();
			Instance = this;

			if(!isSaved)
				{
				isSaved = true;
				// GetString returns an empty string when the key was never saved, which is treated
				// as no saved choice.
				currentLanguage = PlayerPrefs.GetString(LANGUAGE_KEY) == string.Empty ? GetAvailableLanguage() : PlayerPrefs.GetString(LANGUAGE_KEY);

				ChangeLanguage(currentLanguage);
				}
			}
		}

	private string GetAvailableLanguage()
		{
		// Compares SystemLanguage enum names with the list, so a device reporting
		// ChineseSimplified, which is not listed, falls back to English.
		return availableLanguages.Contains(Application.systemLanguage.ToString()) ? Application.systemLanguage.ToString() : Languages.English.ToString();
		}
	private void InitAvailableLanguages()
		{
		availableLanguages.Add(Languages.English.ToString());
		availableLanguages.Add(Languages.Chinese.ToString());
		availableLanguages.Add(Languages.Portuguese.ToString());
		availableLanguages.Add(Languages.Indonesian.ToString());
		availableLanguages.Add(Languages.Korean.ToString());
		availableLanguages.Add(Languages.Italian.ToString());
		availableLanguages.Add(Languages.Dutch.ToString());
		availableLanguages.Add(Languages.German.ToString());
		availableLanguages.Add(Languages.Urdu.ToString());
		availableLanguages.Add(Languages.Japanese.ToString());
		availableLanguages.Add(Languages.Spanish.ToString());
		availableLanguages.Add(Languages.Swedish.ToString());
		availableLanguages.Add(Languages.Russian.ToString());
		availableLanguages.Add(Languages.Hebrew.ToString());
		availableLanguages.Add(Languages.Turkish.ToString());
		availableLanguages.Add(Languages.Vietnamese.ToString());
		availableLanguages.Add(Languages.Arabic.ToString());
		availableLanguages.Add(Languages.Romanian.ToString());
		availableLanguages.Add(Languages.Polish.ToString());
		availableLanguages.Add(Languages.Greek.ToString());
		availableLanguages.Add(Languages.French.ToString());
		}
	private void SaveDefaultLanguage()
		{
		//First Convert Default Messages to KeyValuePair
		foreach(var item in typeof(Messages).GetFields())
			{
			string[] pairs = new string[2];

			pairs[0] = item.Name;
			pairs[1] = item.GetValue(null).ToString();

			keyValuePair.Add(pairs);
			}
		//END OF CONVERSION

		///save csv message for default language
		string[][] output = new string[keyValuePair.Count][];

		for(int i = 0; i < output.Length; i++)
			{
			output[i] = keyValuePair[i];
			}

		int length = output.GetLength(0);
		string delimiter = ",";
		StringBuilder sb = new StringBuilder();

		for(int index = 0; index < length; index++)
			{
			sb.AppendLine(string.Join(delimiter, output[index]));
			}

		string filePath = GetPath();
		StreamWriter outStream = System.IO.File.CreateText(filePath);

		outStream.WriteLine(sb);
		outStream.Close();

		ChangeLanguage(currentLanguage);
		///end of saving

		}
	public void ChangeLanguage(string languageKey)
		{
		currentLanguageKeyPair.Clear();
		currentLanguage = languageKey;
		PlayerPrefs.SetString(LANGUAGE_KEY, currentLanguage);
		// Splits the asset text on Environment.NewLine, dropping empty lines, to size the array
		// before filling it.
		string[] lines = new string[GetAllText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length];

		for(int i = 0; i < lines.Length; ++i)
			{
			lines[i] = GetAllText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)[i];
			}
		for(int i = 0; i < lines.Length; i++)
			{
			string line = lines[i];
			// The limit of 2 splits only at the first comma, so the if_you_like_this_game line
			// keeps its own comma inside the text.
			string[] values = line.Split(new[] { ',' },2);

			try
				{
				// A line with no comma gives one element, so values[1] throws
				// IndexOutOfRangeException and the line is skipped.
				currentLanguageKeyPair.Add(values[0], values[1]);
				}
			catch(IndexOutOfRangeException exp)
				{
				Console.Write(exp);
				}
			}
		}
	public string GetTextWithVariableKey(string key)
		{
		Debug.Log(key);
		// Unlike GetTextValue, a missing key throws KeyNotFoundException here rather than
		// returning an empty string.
		return currentLanguageKeyPair[key];
		}
	public string GetTextValue(string key)
		{
		return currentLanguageKeyPair.ContainsKey(key) ? currentLanguageKeyPair[key] : string.Empty;
		}

	public static string GetVariablesName(string variable) { return GetMemberName(() => variable); }
	/// <summary>
	/// Reads the member name from a lambda body, so () =&gt; Messages.ok gives "ok"; a body that is
	/// not a member access throws InvalidCastException.
	/// </summary>
	public static string GetMemberName<T>(Expression<Func<T>> memberExpression)
		{
		MemberExpression expressionBody = (MemberExpression)memberExpression.Body;
		return expressionBody.Member.Name;
		}

	private string GetAllText()
		{
		// A language with no matching TextAsset makes the cast return null, and reading text then
		// throws NullReferenceException.
		return  (Resources.Load("Languages/" + Localize.currentLanguage) as TextAsset).text;
		}
	private string GetPath()
		{
		return Path.Combine(Application.persistentDataPath, currentLanguage + ".csv");
		}
	public enum Languages
		{
		English,
		Chinese,
		Portuguese,
		Indonesian,
		Korean,
		Italian,
		Dutch,
		German,
		Urdu,
		Japanese,
		Spanish,
		Swedish,
		Russian,
		Hebrew,
		Turkish,
		Vietnamese,
		Arabic,
		Romanian,
		Polish,
		Greek,
		French,
		CZECH,
		DANISH,
		FILIPINNO,
		FINNISH,
		MALAY,
		NORWEGIAN,
		THAI
		}
	}
