using UnityEngine;

/// <summary>
/// Scrolls this object against the truck's horizontal speed to give a parallax effect.
/// </summary>
public class MovingBg : MonoBehaviour {
	
	Rigidbody2D body;
	public float speedmultiplier=0.003f;

	public static bool isCamOnMove=true;

	// Use this for initialization
	void Start () {
		// The flag is static and outlives scene loads, so it is reset here; otherwise a stop from
		// the previous run would leave the background frozen.
		isCamOnMove=true;
		Assign();
		
	}
	void Assign()
	{
		// GameController.truck has to be set before this Start runs.
		body=GameController.truck.GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () {
		if(GameController.pause)
			return;

		// At 60 fps with the truck at 10 units/s, this moves the object 0.03 units left per frame.
		if(isCamOnMove)
		transform.Translate(new Vector3(-body.velocity.x*speedmultiplier, 0, 0));
	
	}
}
