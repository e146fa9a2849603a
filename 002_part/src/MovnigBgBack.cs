/*
 * Each frame this shifts the object sideways by the truck's horizontal velocity times
 * speedmultiplier, unless the game is paused or isCamOnMove is false. While it moves, it sets the
 * shared IceCubesMove flag.
 */
using UnityEngine;

public class MovnigBgBack : MonoBehaviour {
	Rigidbody2D body;
	public static bool IceCubesMove;
	public float speedmultiplier=0.003f;
	public static bool isCamOnMove=true;
	// Use this for initialization
	void Start(){
		Assign();
	}
	void Assign(){
		body=GameController.truck.GetComponent<Rigidbody2D> ();
	}
	// Update is called once per frame
	void Update () {

		if (GameController.pause) {
			return;
		}
		if (isCamOnMove) {
			IceCubesMove=true;
		}
		if (isCamOnMove)
		transform.Translate(new Vector3(body.velocity.x*speedmultiplier,0,0));
			    	
	}
}
