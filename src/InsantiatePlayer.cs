/*
 * Spawns random prefabs at random points, one per frame, until TotalZombie reaches this instance's
 * own DeadCount. The delay passed to SpawnObject is never used.
 */
using UnityEngine;

public class InsantiatePlayer : MonoBehaviour {
	public int TotalZombie;
	public int DeadCount;
	bool isSpawning;

	public GameObject[] enemies;
	public GameObject[] points;

	public float minTime = 5f;
	public float maxTime = 15f;
	void SpawnObject (int index, float seconds) {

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
		if (isSpawning)
			return;
		// With DeadCount 3, the first three frames each spawn one object, and after that
		// TotalZombie stays at 3.
		if (TotalZombie >= DeadCount) {
			return;
		}
		TotalZombie++;
		isSpawning = true;
		int index = Random.Range (0, enemies.Length);
		SpawnObject (index, Random.Range (minTime, maxTime));
	}	

}
