/*
 * Spins a pair of stacked pieces with horizontal mouse drags. Awake stacks the pieces and aligns
 * them, and Update turns the drag distance into a rotation that fades after release.
 */
using UnityEngine;

public class CarChakram : MonoBehaviour {

	public static CarChakram obj;

	public GameObject[] num_pieces;

	private int cindex;
	public static int total_pieces;
	
	private bool onpress;
	private float xdiff;
	private float initx;
	private float offset;
	
	void Awake()
	{
		Input.multiTouchEnabled = false; 
		obj = this;
		init();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKey(KeyCode.A)){
			num_pieces[1].transform.eulerAngles = new Vector3 (0,0,90);
			
		}
		if (Input.GetKey(KeyCode.S)){
			num_pieces[1].transform.eulerAngles = new Vector3 (0,0,270);
		}
		if (Input.GetMouseButtonDown(0)){//single press
			onpress = true;
			initx = Input.mousePosition.x;
		}
		if (Input.GetMouseButtonUp(0)){
			onpress = false;
		}
		
		if(onpress){
			xdiff = Input.mousePosition.x - initx;
			initx = Input.mousePosition.x;
			// Each pixel dragged in a frame gives 0.03 degrees, so a 100-pixel drag yields an
			// offset of 3.
			offset = xdiff *0.03f;
		}
		else
			offset = offset * 0.95f;
		
		// After release the offset shrinks 5% per frame, so 3 falls to about 1.8 after ten frames.
		RotateDrum(-offset);
	}
	
	internal void RotateDrum(float ofst)
	{
		
		num_pieces[cindex].transform.Rotate(0, 0, ofst);
		// This needs at least cindex+2 pieces.
		num_pieces[cindex+1].transform.Rotate(0, 0, ofst);
	}
	void init(){
		
		cindex = 0;
		
		total_pieces = num_pieces.Length;
		
		for (int i = 0; i < total_pieces; i++) {
			num_pieces[i].transform.position = transform.position;	
		}
		num_pieces[1].transform.eulerAngles = new Vector3 (0,0,num_pieces[0].transform.eulerAngles.z);
		
	}
}
