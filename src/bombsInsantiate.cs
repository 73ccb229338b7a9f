/*
 * Spawns one Enemy per frame while the static SpawnCount is positive, placing each at
 * SpawnPosition[SpawnCount-1], so spawn points are used from the highest index down.
 */
using UnityEngine;

public class bombsInsantiate : MonoBehaviour {
	public static int SpawnCount;
public static int total_bombs;
	public GameObject[] SpawnPosition;
	public GameObject Enemy;
	void Start () {
		total_bombs = SpawnCount;
	}
	void Update () {
		if (SpawnCount > 0) {
			
			Instantiate(Enemy, SpawnPosition[SpawnCount-1].transform.position, SpawnPosition[SpawnCount -1].transform.rotation);
			SpawnCount-- ;
				}
	}
}
