/*
 * Enables both fish animations when any 2D trigger collider enters.
 */
using UnityEngine;

public class RunFishes : MonoBehaviour {
	public FishAnim FA;
	public FishAnim1 FA1;

	void OnTriggerEnter2D(Collider2D other){
	FA.enabled=true;
	FA1.enabled=true;
	}
}
