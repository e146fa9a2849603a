// Starts each screen as the engine would load it, does what a player does, and prints what a
// person would see. The scripts' own log lines show among them.
using System;
using UnityEngine;
using static Scenes;

// The menu.
Host.Reset();
var menu = Menu();
Run(1.4f);
Console.WriteLine("menu: play button live at 1.4 s: " + menu.Play_Btn.collider2D.enabled);
Run(0.2f);
Console.WriteLine("menu: play button live at 1.6 s: " + menu.Play_Btn.collider2D.enabled);
menu.Settings_PopUp_Come();
RPlayer.obj.DisableSounds();
Run(1);
Console.WriteLine("menu: settings popup at " + menu.Settings_PopUp.transform.position + ", sound icon off shown: " + SettingController.obj.audio_off.activeSelf);

// The mode screen.
Host.Reset();
var mode = Mode();
Run(3.6f);
Console.WriteLine("mode: time button back at " + mode.timebtn.transform.position + ", background scale " + mode.bg2.transform.localScale);

// The level screens.
Host.Reset();
PlayerPrefs.SetInt("lock", 3);
var levels = Levels<LevelController>();
Run(0.5f);
Console.WriteLine("levels: level 20 locked: " + levels.icons[19].transform.FindChild("lock").gameObject.activeSelf);
levels.MoveNext();
Run(0.6f);
Console.WriteLine("levels: page " + Lit(levels.bullets));
levels.PlayLevel(3);
Console.WriteLine("levels: level chosen " + GameController.currentLevel + ", scene asked for " + Application.loadedLevelName);
Host.Reset();
var levels1 = Levels<LevelController1>();
Run(0.5f);
Console.WriteLine("levels to the shop: level 3 locked: " + levels1.icons[2].transform.FindChild("lock").gameObject.activeSelf);
levels1.PlayLevel(1);
Console.WriteLine("levels to the shop: level chosen " + GameController.currentLevel + ", scene asked for " + Application.loadedLevelName);

// The truck shop.
Host.Reset();
PlayerPrefs.SetInt("money", 5000);
var shop = Shop();
Console.WriteLine("shop: money " + shop.money.text);
shop.MoveNext();
Console.WriteLine("shop: truck 2 costs " + shop.cost.text + ", " + shop.status.text);
shop.SelectTruck();
Console.WriteLine("shop: " + shop.status.text + ", money " + shop.money.text);
shop.MoveNext();
Console.WriteLine("shop: truck 3 costs " + shop.cost.text + ", " + shop.status.text);

// The facts card.
Host.Reset();
var facts = Facts();
Console.WriteLine("facts: card shown " + (Array.FindIndex(facts.facts, f => f.activeSelf) + 1));

// The road.
Host.Reset();
var road = new Road();
Run(0.1f);
Console.WriteLine("road: camera size " + Camera.main.orthographicSize + " at " + road.cam.transform.position);
road.body.velocity = new Vector2(10, 0);
Drive(road.body, 2.5f);
Console.WriteLine("road: truck at " + road.body.position + ", camera at " + road.cam.transform.position + ", background shifted to " + road.bg.transform.position);
Console.WriteLine("road: tree's body mass " + road.tree.GetComponent<Rigidbody>().mass + ", fish at " + road.fish.transform.position);
road.cam.UnderWaterCam();
Run(1.2f);
Console.WriteLine("road: camera size under water " + Camera.main.orthographicSize);
road.body.position = new Vector2(55, -20);
Run(0.02f);
road.body.position = new Vector2(65, -20);
Run(0.02f);
Console.WriteLine("road: truck held before the wall at " + road.body.position);
Input.mousePosition = new Vector3(400, 300, 0);
Input.SetMouseButton(true);
Run(0.02f);
Input.mousePosition = new Vector3(500, 300, 0);
Run(0.02f);
Input.SetMouseButton(false);
Run(0.5f);
Console.WriteLine("road: drum pieces at " + road.drum.num_pieces[0].transform.eulerAngles.z + " and " + road.drum.num_pieces[1].transform.eulerAngles.z + " degrees");
var grip = road.cam.camera.WorldToViewportPoint(road.hand.transform.position);
Input.mousePosition = new Vector3(grip.x * Screen.width, grip.y * Screen.height, 0);
Input.SetMouseButton(true);
Run(0.02f);
Input.mousePosition = Input.mousePosition + new Vector3(60, 0, 0);
Run(0.02f);
Input.SetMouseButton(false);
Run(0.02f);
Console.WriteLine("road: dragged object at " + road.hand.transform.position);
Input.SetKey(KeyCode.Tab, true);
Run(0.02f);
Input.SetKey(KeyCode.Tab, false);
Run(2.5f);
Console.WriteLine("road: highlight on " + road.highlight.GetComponent<HighlightableObject>().constantOn + ", flashing " + road.flashing.GetComponent<HighlightableObject>().flashing);
road.body.velocity = new Vector2(25, 0);
Drive(road.body, 2);
Console.WriteLine("road: past the end the background scrolls: " + MovingBg.isCamOnMove);
