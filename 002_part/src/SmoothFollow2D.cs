/*
 * Moves the camera after the truck and sets its orthographic size by mode. Public methods set
 * camviewvalue and sometimes a one-shot flag. Update then follows the truck at an offset or
 * centres on it, and a set flag starts a one-second tween that drives the size through setValue.
 * Once the truck passes EndPoint, the camera stops moving.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using BalaTMGameSetup;

public class SmoothFollow2D : MonoBehaviour
{

	Transform target;
	public static SmoothFollow2D obj;
	
	public GameObject EndPoint;
	
	int camviewvalue;

	
	bool SimpleCamZoom;
	bool changeCamSizeAtWater;
	bool changeCamSizeAfterWatr;
	
	Vector3 velocity = Vector3.zero;
	
	/// <summary>
	/// This is the horizontal gap in world units between the truck and the screen point 20% from
	/// the left, and ShiftAnimate shrinks it toward final.
	/// </summary>
	float init=9;
	int final=2;
	
	public static int camtarget=9;	

	
	

	// Use this for initialization
	void Start ()
	{
		camviewvalue=1;
		target=GameController.truck.transform;
		obj=this;
		
	}
	
	public void ShiftTarget()
	{
		StartCoroutine("ShiftAnimate");

	}
	
	IEnumerator ShiftAnimate()
	{
		while(init >= final )
		{
			// Each step removes 2% of the remaining gap. From 9 with final 2, init goes 9 → 8.86 →
			// 8.7228, easing the truck toward the left of the screen.
			init -= (init - final ) * 0.02f;
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	void startzoom()
	{
		StartCoroutine("ZoomCam");
	}

	void zoomOut()
	{
		StartCoroutine("ZoomOutCam");
	}

	public void MoveAtBridge()
	{
		camviewvalue=2;
		print("cam moved");
	}
	public void NormalCamMove()
	{
		changeCamSizeAfterWatr=true;
		camviewvalue=1;
		print("cam normalised");
	}
	public void UnderWaterCam()
	{
		changeCamSizeAtWater=true;
		camviewvalue=3;
		print("cam 3");
	}

	public void NormalZoomCamMove()
	{
		SimpleCamZoom=true;
		camviewvalue=2;
		print("cam 2");
	}
	public void BackCamMoveAtBridge()
	{
		camviewvalue=4;
		print("cam back");
		// Mode 4 lasts 0.6 s, and then NormalCamMove returns to mode 1 and requests the zoom back
		// to size 7.
		Invoke("NormalCamMove",0.6f);
	}

	public void CamAtLevelFail()
	{
		SimpleCamZoom=true;
		camviewvalue=5;
		print("cam at lf");
	}


	IEnumerator ZoomCam()
	{
		while(Camera.main.orthographicSize>=7)
		{
			Camera.main.orthographicSize-=0.04f;
			yield return new WaitForSeconds(0.04f);
		}
	}
	IEnumerator ZoomOutCam()
	{
		while(Camera.main.orthographicSize<=7)
		{
			Camera.main.orthographicSize+=0.04f;
			yield return new WaitForSeconds(0.01f);
		}
	}
	
	void setValue(float val)
	{
		Camera.main.orthographicSize=val;
	}

	void Update()
	{
		// Once the truck's x passes EndPoint, the background scroll stops and the rest of Update
		// is skipped, so the camera stays put.
		if(EndPoint.transform.position.x<target.position.x)
		{
			MovingBg.isCamOnMove=false;
			return;
		}

		if(target!=null && camviewvalue==1)
		{
			
			if(changeCamSizeAfterWatr)
			{
				changeCamSizeAfterWatr=false;
				Debug.Log("camAfterWater"+Camera.main.orthographicSize);
				// The tween calls setValue each frame, moving from the current size to 7 over one
				// second. Clearing the flag first stops it from restarting every frame.
				iTween.ValueTo(gameObject,iTween.Hash("from",Camera.main.orthographicSize,"to",7,"onupdate","setValue","time",1.0f));
			}


			Vector3 point = camera.WorldToViewportPoint(target.position);
			// Shifts the camera by the gap between the point target.x − init and the world point
			// at viewport (0.2, 0.5). The truck then sits init units right of that mark and is
			// centred vertically. A smoothing time of 0 makes the move almost immediate.
			Vector3 destination = (target.position - new Vector3(init,0,0)) - camera.ViewportToWorldPoint(new Vector3(0.2f, 0.5f, point.z));

			Vector3 UpPos =transform.position + destination;
			transform.position = Vector3.SmoothDamp(transform.position, UpPos, ref velocity, 0); 
		}
		else if(target!=null && camviewvalue==2)
		{
			if(SimpleCamZoom)
			{
				
				SimpleCamZoom=false;
				Debug.Log("cam move"+Camera.main.orthographicSize);
				iTween.ValueTo(gameObject,iTween.Hash("from",Camera.main.orthographicSize,"to",6,"onupdate","setValue","time",1.0f));
			}

			
			Vector3 point = camera.WorldToViewportPoint(target.position);
			Vector3 destination = (target.position - new Vector3(init,0,0)) - camera.ViewportToWorldPoint(new Vector3(0.2f, 0.5f, point.z));
			Vector3 UpPos =transform.position + destination;
			transform.position = Vector3.SmoothDamp(transform.position, UpPos, ref velocity, 0); 
		}
		else if(target!=null && camviewvalue==3)
		{


			if(changeCamSizeAtWater)
			{
				changeCamSizeAtWater=false;

				Debug.Log("cam move"+Camera.main.orthographicSize);
				iTween.ValueTo(gameObject,iTween.Hash("from",Camera.main.orthographicSize,"to",10,"onupdate","setValue","time",1.0f));
			}


			Vector3 point = camera.WorldToViewportPoint(target.position);
			Vector3 destination = (target.position - new Vector3(init,0,0)) - camera.ViewportToWorldPoint(new Vector3(0.2f, 0.5f, point.z));
			Vector3 UpPos =transform.position + destination;
			transform.position = Vector3.SmoothDamp(transform.position, UpPos, ref velocity, 0); 
		}
		else if(camviewvalue==4)
		{
			// Size is forced to 7 every frame. Slerp moves the camera 2 × smoothDeltaTime of the
			// way toward the truck's centre, about 0.03 of the way per frame at 60 fps.
			Camera.main.orthographicSize=7;
			Vector3 UpPos =new Vector3(target.position.x,target.position.y, transform.position.z);
			transform.position = Vector3.Slerp (transform.position, UpPos, 2.0f * Time.smoothDeltaTime);
		}
		else if(camviewvalue==5)
		{
			if(SimpleCamZoom)
			{
				
				SimpleCamZoom=false;
				Debug.Log("cam move"+Camera.main.orthographicSize);
				// The level-fail view zooms to size 4 and keeps centring on the truck as mode 4
				// does.
				iTween.ValueTo(gameObject,iTween.Hash("from",Camera.main.orthographicSize,"to",4,"onupdate","setValue","time",1.0f));
			}
			
			
			Vector3 UpPos =new Vector3(target.position.x,target.position.y, transform.position.z);
			transform.position = Vector3.Slerp (transform.position, UpPos, 2.0f * Time.smoothDeltaTime);
		}
	

	}
	
	
	
}
