/*
 * Keeps the camera following the player: each physics step it measures how far the player is from
 * a fixed viewport point and smoothly damps the camera toward closing that gap.
 */
using UnityEngine;

public class Controledecamera : MonoBehaviour {

	public Transform player;

	private float posx;
	private float posy;
	private float posz;

	private Vector3 velocity = Vector3.zero;
	private float damptime =0.15f; 

	//propriedades
	public float Posx{get{return posx;}set{posx = value;}}
	public float Posy{get{return posy;}set{posy = value;}}
	public float Posz{get{return posz;}set{posz = value;}}

	// Use this for initialization
	void Start () {
		Posx = 0.5f;
		Posy = 0.5f;
		Posz = 5.0f;
	}
	
	void FixedUpdate () {
		// With viewport point (0.5, 0.5) at depth 5, delta is the world offset from the screen
		// centre to the player.
		Vector3 delta = player.position - GetComponent<Camera> ().ViewportToWorldPoint (new Vector3 (Posx, Posy, Posz));
		Vector3 destino =  transform.position +delta;

		transform.position = Vector3.SmoothDamp (transform.position, destino, ref velocity, damptime);
	}
}
