/*
 * Builds an endless track from two pieces that leapfrog ahead of the player. Start fills a
 * two-slot array from loopTrack and loopTrack1 and clears @bool, which lets the bool3 branch run.
 * Update moves the piece the player is leaving to one tempLength past the other piece. It also
 * publishes the player's x as a static. When the static isCamOnMove is set, it shifts both pieces
 * left.
 */
using System.Linq;
using UnityEngine;

[System.Serializable]
public class MenuLoopTrack : MonoBehaviour
{
	[System.NonSerialized]
	public static bool isCamOnMove;
	GameObject road;
	public Transform Player;
	public GameObject loopTrack;
	public GameObject loopTrack1;
	GameObject collid1;
	GameObject collid;
	GameObject Char;
	bool canloopTrack = true;
	public bool @bool = true;
	public bool bool2;
	public bool bool3;
	[System.NonSerialized]
	public static int PlayerDistance;
	public float limitToCreatTrack = 100;
	public float tempLength = 1000;
	bool track3Bool;
	bool track4Bool;
	GameObject[] TrackGroup1 = new GameObject[0];
	GameObject[] TrackGroup2 = new GameObject[0];
	int tnum0;
	int tnum1 = 1;
	int buildDistance = 100;
	
	public virtual System.Collections.IEnumerator Start ()
	{
		// This order sets the indices: tnum0 (0) is loopTrack and tnum1 (1) is loopTrack1.
		TrackGroup2 = TrackGroup2.Concat (new GameObject[] { loopTrack }).ToArray ();
		TrackGroup2 = TrackGroup2.Concat (new GameObject[] { loopTrack1 }).ToArray ();
		@bool = false;
		bool3 = true;
		yield return new WaitForSeconds(2);
		canloopTrack = true;
	}
	
	public virtual void Update ()
	{
		// Looking 10 units past the player means a piece is moved before the player reaches its
		// end.
		var lookAheadX = Player.transform.position.x + 10;
		if (canloopTrack) {
			if (!@bool) {
				// bool3 and bool2 alternate, so only one piece is watched at a time. With piece 0
				// at x 0, limit 100 and length 1000, piece 1 jumps to 1000 when lookAheadX reaches
				// 100. Piece 0 then jumps to 2000 at lookAheadX 1100.
				if (bool3) {
					if (lookAheadX >= TrackGroup2[tnum0].transform.position.x + limitToCreatTrack) {
						var pox = TrackGroup2[tnum0].transform.position.x + tempLength;
						TrackGroup2[tnum1].transform.position = new Vector3(pox, TrackGroup2[tnum1].transform.position.y, TrackGroup2[tnum1].transform.position.z);
						bool2 = true;
						bool3 = false;
					}
				}
			}
			// In the frame where bool3's branch sets bool2, this check does not fire. Piece 1 has
			// just moved a full tempLength ahead.
			if (bool2) {
				if (lookAheadX >= TrackGroup2[tnum1].transform.position.x + limitToCreatTrack) {
					var pos = TrackGroup2[tnum1].transform.position.x + tempLength;
					TrackGroup2[tnum0].transform.position = new Vector3(pos, TrackGroup2[tnum0].transform.position.y, TrackGroup2[tnum0].transform.position.z);
					bool3 = true;
					bool2 = false;
				}
			}
			// The cast truncates toward zero, so x 12.7 gives 12.
			PlayerDistance = (int)Player.transform.position.x;
			if (isCamOnMove) {
				// The shift is 0.01 units per frame, so its speed depends on the frame rate.
				TrackGroup2[tnum1].transform.Translate(-0.01f, 0, 0);
				TrackGroup2[tnum0].transform.Translate(-0.01f, 0, 0);
			}
		}
	}
}
