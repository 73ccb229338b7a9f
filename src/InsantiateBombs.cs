/*
 * Spawns random prefabs at random points until TotalZombie reaches the static DeadCount. It spawns
 * one per frame, because SpawnObject ignores its seconds argument and acts at once.
 */
using UnityEngine;

public class InsantiateBombs : MonoBehaviour {
	public int TotalZombie;
	public static int DeadCount;
	bool isSpawning;

	public GameObject[] enemies;
	public GameObject[] points;

	public float minTime = 5f;
	public float maxTime = 15f;
	void SpawnObject (int index, float seconds) {

		int pointsIndex = Random.Range(0,points.Length);
		Instantiate(enemies[index], points[pointsIndex].transform.position, points[pointsIndex].transform.rotation);
		// This is reset in the same call that set it, so the isSpawning check in Update never
		// blocks a spawn.
		isSpawning = false;
	}

	// Use this for initialization
	void Start () {
		TotalZombie = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (isSpawning)
			return;
		if (TotalZombie >= DeadCount) {
			return;
		}
		TotalZombie++;
		isSpawning = true;
		int index = Random.Range (0, enemies.Length);
		SpawnObject (index, Random.Range (minTime, maxTime));
	}	

}
