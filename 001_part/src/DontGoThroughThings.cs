/*
 * Keeps a fast-moving 2D body from passing through thin colliders between physics steps. Awake
 * caches the rigidbody, the polygon collider and size limits. Each FixedUpdate compares this
 * step's movement with the previous position, raycasts along any long move, and pulls the body
 * back in front of what it hit.
 */
using UnityEngine;

[System.Serializable]
public class DontGoThroughThings : MonoBehaviour
{
	public LayerMask layerMask;
	public float skinWidth = 0.1f;
	float minimumExtent;
	float partialExtent;
	float sqrMinimumExtent;
	Vector3 previousPosition;
	Rigidbody2D myRigidbody;
	PolygonCollider2D myCollider;
	
	public virtual void Awake ()
	{
		myRigidbody = rigidbody2D;
		myCollider = GetComponent<PolygonCollider2D> ();
		previousPosition = myRigidbody.position;
		// The smaller half-size of the collider's bounds is the shortest distance the body can
		// move without skipping over a collider.
		minimumExtent = Mathf.Min (myCollider.bounds.extents.x, myCollider.bounds.extents.y);
		// With skinWidth 0.1 and an extent of 0.5, partialExtent is 0.45. The body is placed
		// slightly less than its half-size from the hit point.
		partialExtent = minimumExtent * (1.0f - skinWidth);
		sqrMinimumExtent = minimumExtent * minimumExtent;
	}
	
	public virtual void FixedUpdate ()
	{
		//have we moved more than our minimum extent?
		Vector3 movementThisStep = myRigidbody.position - (Vector2)previousPosition;
		float movementSqrMagnitude = movementThisStep.sqrMagnitude;
		
		// The squared values are compared to avoid a square root on every step. Shorter moves
		// cannot skip a collider, so no raycast is made.
		if (movementSqrMagnitude > sqrMinimumExtent) {
			float movementMagnitude = Mathf.Sqrt (movementSqrMagnitude);
			RaycastHit2D hitInfo = Physics2D.Raycast (previousPosition, movementThisStep, movementMagnitude, layerMask.value);
			
			//check for obstructions we might have missed
			if (hitInfo)
				myRigidbody.position = hitInfo.point - (Vector2)(movementThisStep / movementMagnitude) * partialExtent;
				
		}
		
		// This is saved after any correction so the next step measures from the corrected spot.
		previousPosition = myRigidbody.position;
	}
}
