/*
 * Makes this object chase the object tagged "Player". It searches by tag each frame until one is
 * found, then steers its NavMeshAgent there and turns to face it.
 */
using UnityEngine;

public class followPlayer : MonoBehaviour {
	public AnimationClip walk;
	public AnimationClip idle;
	public  NavMeshAgent nav;
	private GameObject Player;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Player == null)
		{
			Player = GameObject.FindWithTag("Player");

			
		} 
		else
		{
		if (nav.enabled == true) {
				nav.SetDestination(Player.transform.position);
			}
		transform.LookAt(Player.transform.position);
		// Within 4 units the agent is disabled and idle plays. The enabled check above then skips
		// SetDestination until the player is more than 4 units away.
		if (Vector3.Distance (Player.transform.position, gameObject.transform.position) <= 4) {
			gameObject.GetComponent<Animation>().Play (idle.name);
			gameObject.GetComponent<NavMeshAgent>().enabled = false;
		} 
		else {
				gameObject.GetComponent<NavMeshAgent>().enabled = true;
				gameObject.GetComponent<Animation>().Play (walk.name);
			}
		}
	}
	
}
