/*
 * Animates the main menu scene. Start plays the first background clip, runs a staggered intro of
 * the background, road, trees, car, title and buttons, and starts loops that keep rescheduling
 * themselves through Invoke: spinning road and trees, a pulsing play button with swaying balloons
 * and buttons, a color drop that grows and collapses, and a pencil moving back and forth. Public
 * methods slide the menu buttons out or back and show or hide the settings popup. The play
 * button's collider is turned on 1.5 s into the intro and in Menu_Btns_Come, and turned off in
 * Menu_Btns_Go.
 */
using UnityEngine;

public class MenuController1 : MonoBehaviour
{
	public static MenuController1 Inst_Menu;
	public GameObject Menu_Bg;
	public GameObject Road;
	public GameObject Play_Btn;
	public GameObject Pallete;
	public GameObject ColorDrop;
	public GameObject Tittle_HCRK;
	public GameObject FaceBook_Btn;
	public GameObject MoreGames_Btn;
	public GameObject Settings_Btn;
	public GameObject Car;
	public GameObject Balloons;
	public GameObject Road_Lines;
	public GameObject Trees1;
	public GameObject Trees2;
	public GameObject Settings_PopUp;
	public GameObject Settings_BG;
	public GameObject Pencil_Char;
	// Use this for initialization
	void Start ()  
	{
		// Without a sound manager instance, the menu runs without the clip.
		if(BGSoundManager.Instance)
		{
			BGSoundManager.Instance.PlayAudioClip(BGSoundManager.Instance.Clips[0]);	
		}
		
		// Invoke delays use scaled time, so a timeScale of 0 carried over from another scene would
		// stall every loop started below.
		Time.timeScale = 1f;
		Inst_Menu = this;
		// The title stays transparent until verticalPwr fades it in at 0.8 s; the settings
		// backdrop stays transparent until Settings_PopUp_Come.
		iTween.FadeTo(Tittle_HCRK.gameObject, iTween.Hash("alpha",0,"delay",0,"easetype","easeOutQuint"));	//hide Tittle
		iTween.FadeTo(Settings_BG.gameObject, iTween.Hash("alpha",0,"delay",0,"easetype","easeOutQuint"));  //hide Settings Bg
		BtnAnim(); //	play Btn anim
		// Spinning starts at 1 s, after the road and tree intro moves end at 0.85 s (0.1 s delay
		// plus 0.75 s).
		Invoke("RoadRound",1);
		DropAnim1();
		Pencil_Act();


		// runActions gets the menu page constant only when gameConfigs.mee is set.
		if((gameConfigs.mee))
		{
			gameConfigs.mee.runActions(gameConfigs.MENU_page);
		}
	}
	//menu btn anim function 
	public void BtnAnim()
	{
		// Intro timeline by delay: background at 0 s, road, lines and trees at 0.1 s, palette at
		// 0.75 s, car at 1 s, play button at 1.3 s, and the three small buttons at 1.35, 1.45 and
		// 1.55 s.
		iTween.ScaleTo(Menu_Bg, iTween.Hash("x",1.25f,"y",1.2f,"time",0.75f,"delay",0,"easeType","easeOutBounce"));
		iTween.MoveTo(Road, iTween.Hash("x",-2.4f,"y",-2.95,"time",0.75f,"delay",0.1,"easeType","spring"));			//Road
		iTween.MoveTo(Road_Lines, iTween.Hash("x",-6.6f,"y",-12.7,"time",0.75f,"delay",0.1,"easeType",iTween.EaseType.easeOutCubic));	//Road_Lines
		iTween.MoveTo(Trees1, iTween.Hash("x",-8.2f,"y",-10f,"time",0.75f,"delay",0.1,"easeType","spring"));			//tree's
		iTween.MoveTo(Trees2, iTween.Hash("x",-3.92f,"y",-10.15,"time",0.75f,"delay",0.1,"easeType","spring"));
		Invoke("verticalPwr",0.8f);
		iTween.ScaleTo(Pallete, iTween.Hash("x",1.24f,"y",1.24f,"time",0.5f,"delay",0.75,"easeType","spring"));
		
		iTween.MoveTo(Car, iTween.Hash("x",-2.86f,"y",0.12f,"time",0.75f,"delay",1,"easeType",iTween.EaseType.easeOutCubic));	//Car
		iTween.ScaleTo(Car, iTween.Hash("x",1f,"y",1,"time",0.75f,"delay",1,"easeType",iTween.EaseType.easeOutCubic));
		iTween.ScaleTo(Play_Btn, iTween.Hash("x",1f,"y",1f,"time",0.75f,"delay",1.3,"easeType","spring"));							//Play_Btn
		// The small buttons move in local coordinates, unlike the road, trees and car.
		iTween.MoveTo(MoreGames_Btn, iTween.Hash("x",-1.88f,"y",0.07f,"time",0.75f,"delay",1.35,"islocal",true,"easeType","spring"));	//More_Btn
		iTween.MoveTo(FaceBook_Btn, iTween.Hash("x",0.02f,"y",0.87f,"time",0.75f,"delay",1.45,"islocal",true,"easeType","spring"));	//Fb_Btn
		iTween.MoveTo(Settings_Btn, iTween.Hash("x",1.92f,"y",0.075,"time",0.75f,"delay",1.55,"islocal",true,"easeType","spring"));	//Settings_Btn
		// The play button becomes clickable at 1.5 s while its scale-in (1.3 s to 2.05 s) is still
		// running; the pulse loop takes over at 2.5 s.
		Invoke("AddPlayBtnCollider",1.5f);
		Invoke("playButtonAnim1",2.5f);
	}
	// road and two tree animation on menu screen
	void RoadRound()
	{
		// Wheel repeats every 0.04 s for the rest of the scene, since this class never cancels it.
		InvokeRepeating("Wheel",0.1f,0.04f);
	}
	// play the Tittle on Menu Page
	void verticalPwr()
	{
		iTween.FadeTo(Tittle_HCRK.gameObject, iTween.Hash("alpha",1,"time",0.3,"delay",0,"easetype","easeOutQuint"));
		iTween.ScaleTo(Tittle_HCRK.gameObject, iTween.Hash("x",1.1f,"y",1.075f,"time",0.5,"delay",0.1,"easetype","spring"));
		iTween.MoveTo(Tittle_HCRK.gameObject, iTween.Hash("x",2.2f,"y",3.31f,"z",-0.54f,"time",0.3,"delay",0.1,"islocal",true, "easetype","easeOutQuint"));
	}
	//balloons and Btns Animation
	void playButtonAnim1()
	{
		// playButtonAnim1 and playButtonAnim2 each schedule the other 0.7 s later, so one full
		// cycle takes 1.4 s. The play button goes 1 then 0.9, the balloons target +20 then -20
		// degrees, the car moves between local y 0.15 and 0.1, and the buttons target +50 then -50
		// degrees.
		Invoke("playButtonAnim2",0.7f);
		iTween.ScaleTo(Play_Btn, iTween.Hash("x",1f,"y",1f,"time",0.7f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(Balloons, iTween.Hash("z",20f,"time",5f,"easetype",iTween.EaseType.linear));
		
		iTween.MoveTo(Car, iTween.Hash("y",0.15f,"time",0.5f,"delay",0.5,"islocal",true,"easeType",iTween.EaseType.linear));	//Car
		
		iTween.RotateTo(MoreGames_Btn, iTween.Hash("z",50f,"time",5f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(FaceBook_Btn, iTween.Hash("z",50f,"time",5f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(Settings_Btn, iTween.Hash("z",50f,"time",5f,"easetype",iTween.EaseType.linear));
	}
	void playButtonAnim2()
	{
		Invoke("playButtonAnim1",0.7f);
		iTween.ScaleTo(Play_Btn, iTween.Hash("x",0.9f,"y",0.9f,"time",0.7f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(Balloons, iTween.Hash("z",-20f,"time",5f,"easetype",iTween.EaseType.linear));

		iTween.MoveTo(Car, iTween.Hash("y",0.1f,"time",0.5f,"delay",0.5,"islocal",true,"easeType",iTween.EaseType.linear));	//Car

		iTween.RotateTo(MoreGames_Btn, iTween.Hash("z",-50f,"time",5f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(FaceBook_Btn, iTween.Hash("z",-50f,"time",5f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(Settings_Btn, iTween.Hash("z",-50f,"time",5f,"easetype",iTween.EaseType.linear));
	}
	void DropAnim1()
	{
		// The drop grows to full size over 2 s and holds; DropAnim2 collapses it 3 s after this
		// call, so a full cycle takes 6 s.
		iTween.ScaleTo(ColorDrop, iTween.Hash("x",1,"y",1f,"time",2f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke("DropAnim2",3f);
	}
	void DropAnim2()
	{
		// Shrinks to 0.01 over 0.2 s, then waits 3 s before DropAnim1 grows it again.
		iTween.ScaleTo(ColorDrop, iTween.Hash("x",0.01f,"y",0.01f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		Invoke("DropAnim1",3);
	}
	
	//Trees and Road spinning in menu Scene
	void Wheel()
	{
		// The step is scaled by the fixed 0.04 s repeat the method runs on. Trees turn twice as
		// fast as the road lines.
		Trees1.transform.Rotate( 0.0f, 0.0f, 50 * 0.04f);
		Trees2.transform.Rotate( 0.0f, 0.0f, 50 * 0.04f);
		Road_Lines.transform.Rotate( 0.0f, 0.0f, 25 * 0.04f);
	}
	//---AccessControll functions--STRT---//
	void AddPlayBtnCollider()
	{
		// Turning this collider on and off is the only gate this class keeps on play-button
		// clicks.
		Play_Btn.collider2D.enabled=true;
	}
	void RemovePlayBtnCollider()
	{
		Play_Btn.collider2D.enabled=false;
	}
	//---AccessControll functions--END---//
	
	//-----Menu Btns Animation-----STRT----//
	public void Menu_Btns_Come()
	{
		iTween.ScaleTo(Tittle_HCRK.gameObject, iTween.Hash("x",1.2f,"y",1.2f,"time",0.75,"delay",0.1,"easetype","spring"));
		iTween.ScaleTo(Pallete.gameObject, iTween.Hash("x",1.2f,"y",1.2f,"time",0.75,"delay",0.1,"easetype","spring"));
		// Returns to the same targets as the intro in BtnAnim, with delays of 0.05 s or less.
		iTween.ScaleTo(Play_Btn, iTween.Hash("x",1f,"y",1f,"time",0.75f,"delay",0,"easeType","spring"));				//Play_Btn
		// Enabled at once, while the scale tween is still running.
		AddPlayBtnCollider();
		iTween.MoveTo(MoreGames_Btn, iTween.Hash("x",-1.88f,"y",0.07f,"time",0.75f,"delay",0.01f,"islocal",true,"easeType","spring"));	//More_Btn
		iTween.MoveTo(FaceBook_Btn, iTween.Hash("x",0.02f,"y",0.87f,"time",0.75f,"delay",0.03f,"islocal",true,"easeType","spring"));	//Fb_Btn
		iTween.MoveTo(Settings_Btn, iTween.Hash("x",1.92f,"y",0.075,"time",0.75f,"delay",0.05f,"islocal",true,"easeType","spring"));	//Settings_Btn
	}
	public void Menu_Btns_Go()
	{
		iTween.ScaleTo(Tittle_HCRK.gameObject, iTween.Hash("x",1f,"y",1f,"time",0.75,"delay",0.1,"easetype","spring"));
		iTween.ScaleTo(Pallete.gameObject, iTween.Hash("x",1f,"y",1f,"time",0.75,"delay",0.1,"easetype","spring"));
		// The play button shrinks to zero and loses its collider, so a hidden button cannot be
		// pressed. The three small buttons drop to local y -3.
		iTween.ScaleTo(Play_Btn, iTween.Hash("x",0f,"y",0f,"time",0.5f,"delay",0,"easeType","spring"));				//Play_Btn
    	RemovePlayBtnCollider();
		iTween.MoveTo(MoreGames_Btn, iTween.Hash("x",-1.88f,"y",-3f,"time",0.5f,"delay",0.05f,"islocal",true,"easeType","spring"));	//More_Btn
		iTween.MoveTo(FaceBook_Btn, iTween.Hash("x",0.02f,"y",-3f,"time",0.5f,"delay",0.03f,"islocal",true,"easeType","spring"));	//Fb_Btn
		iTween.MoveTo(Settings_Btn, iTween.Hash("x",1.92f,"y",-3,"time",0.5f,"delay",0,"islocal",true,"easeType","spring"));	//Settings_Btn
	}
	//-----Menu Btns Animation-----END----//

	//-----Menu Settings Animation-----STRT----//
	public void Settings_PopUp_Come()
	{
		// The backdrop fades in over 0.3 s and the popup springs in after 0.2 s. Settings_PopUp_Go
		// reverses this faster: backdrop out in 0.1 s, popup down to y -10 in 0.5 s.
		iTween.FadeTo(Settings_BG.gameObject, iTween.Hash("alpha",1,"time",0.3,"delay",0,"easetype","linear"));
		iTween.MoveTo(Settings_PopUp, iTween.Hash("x",-0.2f,"y",1.2f,"time",0.75,"delay",0.2f,"easeType","spring"));
	}
	public void Settings_PopUp_Go()
	{
		iTween.FadeTo(Settings_BG.gameObject, iTween.Hash("alpha",0,"time",0.1,"delay",0,"easetype","linear"));
		iTween.MoveTo(Settings_PopUp, iTween.Hash("x",-0.2f,"y",-10f,"time",0.5,"delay",0,"easeType","spring"));
	}
	//-----Menu Settings Animation-----END----//

	//-----Pencil Animation-----STRT----//
	void Pencil_Act()
	{	//Phase1--IN-//
		//Need some amount of delay bfr Running
		iTween.RotateTo(Pencil_Char, iTween.Hash("z",65,"time",0.5,"delay",1.45f,"easeType",iTween.EaseType.linear));
		// Timeline from this call: the pencil turns to 65 degrees at 1.45 s, moves to x -3.6 from
		// 1.5 s to 2.5 s, then moves to x 0 from 5 s to 5.5 s.
		iTween.MoveTo(Pencil_Char,iTween.Hash("x", -3.6f, "y", 0.66f, "time", 1,"delay",1.5f,"easeType",iTween.EaseType.linear));
		//Phase2--OUT-//
		iTween.MoveTo(Pencil_Char,iTween.Hash("x", 0f, "y", 0.66f, "time", 0.5f,"delay",5f,"easeType",iTween.EaseType.linear));
		// Pencil_Act1 starts at 5 s. The pencil then reaches x 3 from 5.5 s to 6.5 s, turns to 353
		// degrees at 6 s, and moves to x 3.95 from 6.5 s to 7.5 s.
		Invoke("Pencil_Act1",5f);
	}
	void Pencil_Act1()
	{	//Phase1--IN-//
		iTween.MoveTo(Pencil_Char,iTween.Hash("x", 3f, "y", 0.66f, "time", 1 ,"delay",0.5f,"easeType",iTween.EaseType.linear));
		iTween.RotateTo(Pencil_Char, iTween.Hash("z",353,"time",0.5,"delay",1f,"easeType",iTween.EaseType.linear));
		//Phase2--OUT-//
		iTween.MoveTo(Pencil_Char,iTween.Hash("x", 3.95f, "y", 0.66f, "time", 1,"delay",1.5f,"easeType",iTween.EaseType.linear));
		// Pencil_Act runs again 2 s from here, so the full cycle takes 7 s. Its first tween waits
		// 1.45 s, which lands after the move to x 3.95 ends at 2.5 s.
		Invoke("Pencil_Act",2f);
	}
	//-----Pencil Animation-----END----//
}
