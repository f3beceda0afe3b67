/*
 * Central store of shared constants: physics layer numbers, preference and leaderboard keys, two
 * web addresses and achievement identifiers keyed by integer.
 */
using System.Collections.Generic;
using UnityEngine;

public static class CONSTANT
{
	/// <summary>
	/// Layer numbers start at 8, the first user-defined layer in Unity; 0 to 7 are built-in.
	/// </summary>
	public const int BALL_LAYER = 8;
	public const int ENEMY_LAYER = 9;
	public const int CURRENCY_LAYER = 10;
	public const int NET_LAYER = 11;
	public const int BALL_AREA_LAYER = 12;
	public const int NET_AREA_LAYER = 13;
	public const int COIN_LAYER = 14;

	public const string IS_LOGGED_IN = "CS_IS_LOGGED_IN";
	public const string RATE_URL = "https://play.google.com/store/apps/details?id=com.ralvetro.retro";
	public const string FB_PAGE_LINK = "https://www.facebook.com/RalveTro";

	/// <summary>
	/// Rebuilt on every read from the app's bundle identifier and version, joined by a hyphen.
	/// </summary>
	public static string BUNDLE_VERSION { get { return Application.bundleIdentifier + "-" + Application.version; } }

	//Leaderboard IDs
	public const string KEY_HS = "key_hs";
	public const string LEADERBOARD_ID = "LEADERBOARD_ID_PLACEHOLDER";

	//#####ACHIEVEMENT IDs#####//
	public static Dictionary<int, string> ACHIEVEMENT_IDS = new Dictionary<int, string>()
	{
		{
			5, "ACHIEVEMENT_ID_5_PLACEHOLDER"
		},
		{
			10, "ACHIEVEMENT_ID_10_PLACEHOLDER"
		},
		{
			25, "ACHIEVEMENT_ID_25_PLACEHOLDER"
		},
		{
			50, "ACHIEVEMENT_ID_50_PLACEHOLDER"
		},
		{
			100, "ACHIEVEMENT_ID_100_PLACEHOLDER"
		},
		{
			200, "ACHIEVEMENT_ID_200_PLACEHOLDER"
		},
		{
			500, "ACHIEVEMENT_ID_500_PLACEHOLDER"
		},
	};
}
