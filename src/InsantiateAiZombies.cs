using UnityEngine;

/// <summary>
/// Spawns the SpawnCount zombies one per frame, each a random one of enemies at a random point.
/// The mission scene enables it in zombie mode only.
/// </summary>
public class InsantiateAiZombies : MonoBehaviour {
	public static int SpawnCount;
	public static int total_zombies;

	public GameObject[] enemies;
	public GameObject[] points;

	void Start () {
		total_zombies = SpawnCount;
	}

	void Update () {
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
