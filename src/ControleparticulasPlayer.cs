using UnityEngine;

public class ControleparticulasPlayer : MonoBehaviour {

	Transform player;
	// Use this for initialization
	void Start () {
		// Needs an object named "Player" in the scene when Start runs.
		player = GameObject.Find ("Player").transform;
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the position every frame, so the particles stay on the player.
		transform.position = player.position;
	}
}
