/*
 * Plays an intro animation for a menu page. Start records each element's resting scale or position
 * and hides it at once by shrinking it, shifting it, enlarging it or fading it out. AnimatePage
 * then tweens each stored value back with staggered delays, so the parts appear one after another
 * over about 3.5 seconds.
 */
using UnityEngine;

public class ModeController : MonoBehaviour
{
	public GameObject bg2;
	public GameObject modetitle;
	
	public GameObject carrerbtn;
	public GameObject carrertxt;
	
	public GameObject timebtn;
	public GameObject timetxt;
	
	public GameObject titletxt;
	
	public GameObject homebtn;
	
	public GameObject blackfade;

	Vector3 bgscale;
	Vector3 carerbtnpos, timebtnpos, titlepos, homebtnscale;
	Vector3 modetitlescale;

	// Use this for initialization
	void Start ()
	{
		bgscale = bg2.transform.localScale;
		// z stays 1 because the ScaleTo calls in AnimatePage restore only x and y.
		bg2.transform.localScale = new Vector3(0,0,1);
		
		carerbtnpos = carrerbtn.transform.position;
		carrerbtn.transform.position = carerbtnpos + new Vector3(-20,0,0);
		// A time of 0 applies the fade at once, so the text is already invisible when the tweens
		// begin.
		iTween.FadeTo(carrertxt, iTween.Hash("alpha", 0, "time", 0));
		
		timebtnpos = timebtn.transform.position;
		timebtn.transform.position = timebtnpos + new Vector3(-20,0,0);
		iTween.FadeTo(timetxt, iTween.Hash("alpha", 0, "time", 0));		
		
		modetitlescale = modetitle.transform.localScale;
		modetitle.transform.localScale = new Vector3(0,0,1);
		iTween.FadeTo(modetitle, iTween.Hash("alpha", 0, "time", 0,"isLocal",true));
		
		titlepos = titletxt.transform.position;
		titletxt.transform.position = titlepos + new Vector3(0,-10,0);
		
		// The home button grows by 2 on x and y and is scaled back to the stored size.
		homebtnscale = homebtn.transform.localScale;
		homebtn.transform.localScale = homebtnscale + new Vector3(2,2,0);
		iTween.FadeTo(homebtn, iTween.Hash("alpha", 0, "time", 0,"isLocal",true));
		
		
		blackfade.SetActive (true);
		// The black overlay is shown, then faded to transparent over 0.2 s after a 0.1 s delay,
		// while the background is already growing.
		iTween.FadeTo(blackfade, iTween.Hash("alpha", 0, "time", 0.2f,"delay",0.1f));
		
		
		AnimatePage();
	}
	
	
	void AnimatePage ()
	{
		
		// Timeline in seconds: background 0–0.5, mode title 0.4–0.9, career button 1–1.5 with its
		// text 1.5–2.25, time button 2–2.5 with its text 2.5–3, title 2.7–3.2, home button 3–3.5.
		iTween.ScaleTo(bg2, iTween.Hash("x",bgscale.x, "y", bgscale.y,"time",0.5f,"delay",0, "easeType", iTween.EaseType.easeOutCubic ));
		
		iTween.FadeTo(modetitle, iTween.Hash("alpha", 1, "time", 0.5f,"delay",0.4f,"isLocal",true));
		iTween.ScaleTo(modetitle, iTween.Hash("x", modetitlescale.x, "y", modetitlescale.y, "time", 0.5f, "delay", 0.4f, "easeType", iTween.EaseType.easeOutCubic));
		
		
		
		// Only x is given, so the button slides back the 20 units it was shifted in Start while y
		// and z stay unchanged.
		iTween.MoveTo(carrerbtn, iTween.Hash("x",carerbtnpos.x,"time",0.5f,"delay",1, "easeType", iTween.EaseType.easeOutCubic));
		
		iTween.FadeTo(carrertxt, iTween.Hash("alpha", 1, "time", 0.75f,"delay",1.5f));
		
		
		
		iTween.MoveTo(timebtn, iTween.Hash("x",timebtnpos.x,"time",0.5f,"delay",2, "easeType", iTween.EaseType.easeOutCubic));
		
		iTween.FadeTo(timetxt, iTween.Hash("alpha", 1, "time", 0.5f,"delay",2.5f));
		
		
		iTween.MoveTo(titletxt, iTween.Hash("y", titlepos.y, "time", 0.5f,"delay", 2.7f, "easeType", iTween.EaseType.easeOutCubic));

		iTween.ScaleTo(homebtn, iTween.Hash("x", homebtnscale.x, "y", homebtnscale.y, "time", 0.5f, "delay", 3f, "easeType", iTween.EaseType.easeOutCubic));

		iTween.FadeTo(homebtn, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 3f, "easeType", iTween.EaseType.easeOutCubic));
	}
}
