using UnityEngine;

public class HostageInsantiate : MonoBehaviour {
public static int SpawnCount;
public static int total_hostages;

public GameObject[] SpawnPosition;
public GameObject Enemy;



// Use this for initialization
void Start () {



	total_hostages = SpawnCount; 

}
	
	// Update is called once per frame
	void Update () {


		if (SpawnCount > 0) {
			// Spawns one per frame from the last point down; SpawnCount must not exceed
			// SpawnPosition.Length.
			Object.Instantiate(Enemy, SpawnPosition [SpawnCount-1].transform.position, SpawnPosition [SpawnCount-1].transform.rotation);
				
			
			SpawnCount--;

		}



	}
}
