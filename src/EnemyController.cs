/*
 * Manages a fixed pool of enemy views: ActiveEnemy attaches rig prefabs chosen by key and turns
 * views on, and Reposition sends every active enemy to a distinct spawner with some jitter.
 * Callers run ActiveEnemy before Reposition so newly active enemies are placed too.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyController : MonoBehaviour
{
	public string[] enemyKeys;
	public EnemyRig[] enemyRigs;

	public EnemyView[] enemies;
	public Transform[] spawnerTransforms;
	/// <summary>
	/// Spawner indices still free during one Reposition pass.
	/// </summary>
	List<int> currentIndex;

	public float fieldSize = 2.2f;

	private List<GameObject> deactivatedEnemies = new List<GameObject>();

	private void Start()
	{
		ActiveEnemy(2);
		Reposition();
	}

	/// <summary>
	/// When number is above 1, every active enemy loses its rig and is turned off, so the field is
	/// rebuilt with exactly number enemies; with 1, active ones stay and one more joins. number
	/// should not exceed the inactive pool, since each pick removes its entry. An empty key draws a
	/// random key for each enemy.
	/// </summary>
	public void ActiveEnemy(int number = 1, string key = "")
	{
		deactivatedEnemies.Clear();
		for (int i = 0; i < enemies.Length; i++)
		{
			if (!enemies[i].gameObject.activeSelf)
				deactivatedEnemies.Add(enemies[i].gameObject);
			else if (number > 1 && enemies[i].gameObject.activeSelf)
			{
				GameObject enemyToBeRemove = enemies[i].gameObject;
				Vector3 pos = enemyToBeRemove.transform.position;
				pos.x = Random.Range(0, 2) == 0 ? 5 : -5;

				//Deleate Rig
				if (enemyToBeRemove.GetComponent<EnemyView>().anim != null)
					Destroy(enemyToBeRemove.GetComponent<EnemyView>().anim.gameObject);

				enemyToBeRemove.SetActive(false);
				deactivatedEnemies.Add(enemyToBeRemove);
			}
		}

		if (deactivatedEnemies.Count > 0)
		{
			for (int i = 0; i < number; i++)
			{
				int index = Random.Range(0, deactivatedEnemies.Count);

				InstantiateRig(GetRig(key == string.Empty ? enemyKeys[Random.Range(0, enemyKeys.Length)] : key), deactivatedEnemies[index].GetComponent<EnemyView>());
				deactivatedEnemies[index].SetActive(true);
				deactivatedEnemies.RemoveAt(index);
			}
		}
	}

	public EnemyRig GetRig(string key)
	{
		for (int i = 0; i < enemyRigs.Length; i++)
		{
			EnemyRig r = enemyRigs[i];
			if (key == r.key)
			{
				return r;
			}
		}

		// No matching key gives null.
		return null;
	}

	public void InstantiateRig(EnemyRig rig, EnemyView view)
	{
		GameObject r = Instantiate(rig.gameObject);
		r.transform.parent = view.gameObject.transform;
		r.name = "Rig";
		r.transform.localPosition = PV.V_0_0;
		r.transform.localScale = PV.V_1_1_1;
		r.transform.localRotation = Quaternion.Euler(PV.V_0_0);
		r.SetActive(true);

		EnemyRig rr = r.GetComponent<EnemyRig>();
		view.anim = rr.anim;
		view.body = rr.bodyTransform;
	}

	public void Reposition()
	{
		// Five spawner slots, so spawnerTransforms needs at least five entries and at most five
		// enemies can be active.
		currentIndex = new List<int>
		{
			0, 1, 2, 3, 4
		};

		for (int i = 0; i < enemies.Length; i++)
		{
			if (enemies[i].gameObject.activeSelf)
			{
				int r = currentIndex[Random.Range(0, currentIndex.Count)];
				currentIndex.Remove(r);
				Vector3 p = spawnerTransforms[r].position;
				p.x += Random.Range(-0.5f, 0.5f);
				p.y += Random.Range(-0.5f, 0.5f);
				p.z += Random.Range(-0.5f, 0.5f);
				StartCoroutine(Move(enemies[i], p));
			}
		}
	}

	IEnumerator Move(EnemyView ev, Vector3 position)
	{
		ev.StopActions();
		yield return StartCoroutine(Actions.MoveTo(ev.gameObject, position, 0.5f));
		ev.StartActions();
	}
}
