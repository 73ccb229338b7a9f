using UnityEngine;
using System.Collections;

/// <summary>
/// Spawns the SpawnCount objects one per frame, with no delay.
/// </summary>
public class InsantiateAiS : MonoBehaviour {
	public int TotalZombie;
    public static int SpawnCount;
	bool isSpawning;

	public GameObject[] enemies;

	public static int total_enemies;

	public GameObject[] points;



	public float minTime = 5f;
	public float maxTime = 15f;
    IEnumerator SpawnObject (int index, float seconds) {

		yield return new WaitForSeconds(seconds);

		int pointsIndex = Random.Range(0,points.Length);
		Instantiate(enemies[index], points[pointsIndex].transform.position, points[pointsIndex].transform.rotation);
		isSpawning = false;
        SpawnCount--;
    }
	// Use this for initialization
	void Start () {
		// Records the starting count in Start, before Update lowers SpawnCount, so total_enemies
		// keeps the original number.
		total_enemies = SpawnCount;
		TotalZombie = 0;
	}
  
	// Update is called once per frame
	void Update () {
        
        // Placing one object per frame means a count of 3 is used up within three frames.
        if (SpawnCount > 0)
        {
            int pointsIndex = Random.Range(0, points.Length);

            int index = Random.Range(0, enemies.Length);
            Instantiate(enemies[index], points[pointsIndex].transform.position,
                points[pointsIndex].transform.rotation);

            SpawnCount--;
            
        }
    }	

}
