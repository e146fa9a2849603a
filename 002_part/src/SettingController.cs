/*
 * Mirrors RPlayer's mute flags every frame into the static Dsound and Dmusic, and switches the
 * matching on/off icons.
 */
using UnityEngine;
using BalaTMGameSetup;

public class SettingController : MonoBehaviour {
	
	public static SettingController obj;
	
	public GameObject audio_on;
	public GameObject audio_off;
	public GameObject Music_on;
	public GameObject Music_off;

	public static bool Dsound;

	public static bool Dmusic;
	

	// Use this for initialization
	void Start () {
		obj=this;

	}
	
	// Update is called once per frame
	void Update () {
		Dsound=RPlayer.obj.ismutesound;
		Dmusic=RPlayer.obj.ismutemusic;
		// A true flag shows the off icon and hides the on icon, so exactly one icon of each pair
		// is active.
		if(Dsound==true)
		{
			audio_on.SetActive(false);
			audio_off.SetActive(true);
		}

		if(Dsound==false)
		{
			audio_on.SetActive(true);
			audio_off.SetActive(false);
		}
		if(Dmusic==true)
		{
			Music_on.SetActive(false);
			Music_off.SetActive(true);
		}
		if(Dmusic==false)
		{
			Music_on.SetActive(true);
			Music_off.SetActive(false);
		}
	}
}
