using UnityEngine;

/// <summary>
/// While enabled, moves its fish at the velocity set on it.
/// </summary>
public class FishAnim : MonoBehaviour {

	public Vector3 velocity;

	void Update () {
		transform.Translate(velocity * Time.deltaTime);
	}
}
