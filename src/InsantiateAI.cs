/*
 * Spawns random enemy prefabs at random spawn points, one at a time after a random delay (5 to 15
 * seconds by default), until TotalZombie reaches the static DeadCount.
 */
using UnityEngine;
using System.Collections;

public class InsantiateAI : MonoBehaviour {
	public int TotalZombie;
	public static int DeadCount;
	bool isSpawning;

	public GameObject[] enemies;
	public GameObject[] points;

	public float minTime = 5f;
	public float maxTime = 15f;
	IEnumerator SpawnObject (int index, float seconds) {

		yield return new WaitForSeconds(seconds);

		int pointsIndex = Random.Range(0,points.Length);
		Instantiate(enemies[index], points[pointsIndex].transform.position, points[pointsIndex].transform.rotation);
		isSpawning = false;
	}

	// Use this for initialization
	void Start () {
		TotalZombie = 0;
	}
	
	// Update is called once per frame
	void Update () {
		// isSpawning stays true until the pending coroutine has spawned its object, so only one
		// delay runs at a time.
		if (isSpawning)
			return;
		// A DeadCount of 0 or less means nothing is ever spawned.
		if (TotalZombie >= DeadCount) {
			return;
		}
			TotalZombie++;
		isSpawning = true;
		int index = Random.Range (0, enemies.Length);
		StartCoroutine (SpawnObject (index, Random.Range (minTime, maxTime)));
		}	

}
