/*
 * Defines tournaments and runs their matches. PlayTournament shows the tournament name and fields
 * maxPlayers enemies with the current jersey's rig; OnTournamentComplete counts a won match down
 * in PlayerPrefs, pays the reward when the count reaches -1 and otherwise returns to the fixture
 * screen after a delay. A jersey pool hands out sprites without repeats.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Tournament
{
	public string tournamentName;
	public int totalMatches;
	/// <summary>
	/// Count used before the first win; with 2, wins take it to 1, 0 and then -1, so the third win
	/// pays out.
	/// </summary>
	public int startState;
	public int maxPlayers;
	public float totalSeconds;
	public float entryFee;
	public float rewardCoin;
	public string achievementKey;
}

public class TournamentController : MonoBehaviour
{
	public GameObject tournamentNameObj;
	public Text tournamentName;
	public Tournament[] tournaments;
	public Tournament currentTournament;
	public UIFixture UIFixtureView;
	public UITournament UITournamanetView;
	/// <summary>
	/// Points that end a match; GamePlayController needs the score to equal it.
	/// </summary>
	public int scoreToComleteMatch = 5;
	public Sprite[] jerseyList;
	public List<Sprite> uniqueJerseyList = new List<Sprite>();

	public void PlayTournament()
	{
		tournamentNameObj.SetActive(true);
		tournamentName.text = Localize.Instance.GetTextValue(currentTournament.tournamentName);

		Controllers.self.enemyController.ActiveEnemy(currentTournament.maxPlayers, UIFixture.currentJerseyName);
	}

	public void InitJersey()
	{
		for (int i = 0; i < jerseyList.Length; i++)
		{
			if (!uniqueJerseyList.Contains(jerseyList[i]))
				uniqueJerseyList.Add(jerseyList[i]);
		}
	}

	/// <summary>
	/// Each drawn sprite is removed, so draws do not repeat until InitJersey refills the pool; the
	/// pool must be non-empty.
	/// </summary>
	public Sprite GetRandomJersey()
	{
		Sprite s = uniqueJerseyList[Random.Range(0, uniqueJerseyList.Count)];
		uniqueJerseyList.Remove(s);

		return s;
	}

	public void OnTournamentComplete(bool isGameOver, bool success)
	{
		// DoGameOver clears isInGamePlay, so calls after the session ends do nothing, not even the
		// ball respawn.
		if (!GlobalData.isInGamePlay)
		{
			return;
		}

		if (success)
		{
			tournamentNameObj.SetActive(false);

			int state = GetCurrentState(currentTournament);
			// Values of -1 or below are left as they are.
			if (state > -1)
			{
				state--;
			}

			if (state == -1)
			{
				SocialService.UnlockAchievement(currentTournament.achievementKey);
				Store.Give("vc", (int)currentTournament.rewardCoin);
				Notification.Instance.rubyCount.text = currentTournament.rewardCoin.ToString();
				SoundManager.Instance.PlaySound(SoundManager.Instance.celebrate);
				Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.congratulation)), Localize.Instance.GetTextValue("you_won"), Notification.TYPE.RUBY);

				StartCoroutine(ShowingTournaments());
			}
			else
			{
				StartCoroutine(Showing());
			}
			// Saved after the screen is chosen; the reward branch stores -1.
			SetCurrentState(currentTournament, state);
			GameManager.Instance.DoGameOver(false, false);
		}

		if (isGameOver)
		{
			tournamentNameObj.SetActive(false);
			SoundManager.Instance.PlaySound(SoundManager.Instance.challengeTournamentFail);
			Notification.Instance.OpenPopUp(Localize.Instance.GetTextValue(Localize.GetMemberName(() => Messages.oops)), Localize.Instance.GetTextValue("you_lost"), Notification.TYPE.ERROR);
			GameManager.Instance.DoGameOver(false);
			StartCoroutine(Showing());
		}

		StartCoroutine(Controllers.self.ballController.HideAndShow());
	}

	private IEnumerator Showing()
	{
		yield return PV.W_1P5;
		UI.Instance.Show(UI.Instance.fixturePrefab, true, false);
	}

	private IEnumerator ShowingTournaments()
	{
		yield return PV.W_1P5;
		UI.Instance.Show(UI.Instance.tournamentPrefab, true, false);
	}

	public int GetCurrentState(Tournament tournament)
	{
		// Falls back to startState for a tournament with no saved entry.
		return PlayerPrefs.HasKey(tournament.tournamentName) ? PlayerPrefs.GetInt(tournament.tournamentName) : tournament.startState;
	}

	public void SetCurrentState(Tournament tournament, int state)
	{
		PlayerPrefs.SetInt(tournament.tournamentName, state);
	}
}
