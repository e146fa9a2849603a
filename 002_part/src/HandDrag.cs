/*
 * Drags the object with the mouse while GameController.pause is false: a press stores the
 * cursor-to-object offset, and each frame the object follows the cursor by that offset until the
 * button is released or any 2D collision occurs.
 */
using UnityEngine;

public class HandDrag : MonoBehaviour {
    bool ondrag;
    Vector3 diff;
    public bool dragging = true;

    void Start () {
	
	}

    void OnMouseDown(){
        if (GameController.pause) {
            return;
        }
        ondrag = true;
        // The z passed is the object's depth from the camera, so the point lands in the object's
        // plane.
        diff = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.position.z - Camera.main.transform.position.z));
        diff = diff - transform.position;
    }

    void OnCollisionEnter2D(Collision2D col){
        ondrag = false;
    }

    Vector3 cpoint;
    void Update () {
        if (!dragging || GameController.pause) {
            return;
        }
        if (ondrag) {
            // On release the object still moves once more this frame before dragging stops.
            if (Input.GetMouseButtonUp(0))
                ondrag = false;
            
             cpoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, transform.position.z - Camera.main.transform.position.z));
            transform.position = cpoint - diff;
        }
	}
}
