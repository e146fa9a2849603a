using UnityEngine;

public class OppColide : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other)
	{
		// Adds a Rigidbody on every trigger entry, so repeated hits add more components.
		gameObject.AddComponent<Rigidbody>();
		rigidbody.mass=0.1f;
		rigidbody.AddExplosionForce(300f,transform.position,500f);
		Debug.Log ("tree  collided");
	}
}
