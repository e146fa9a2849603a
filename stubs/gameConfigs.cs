// Stand-in for the ad and page-actions service: it shows nothing and logs the page it is given.
using UnityEngine;

namespace BalaTMGameSetup { }

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public static string MENU_page = "MENU_page";

	void Awake()
	{
		mee = this;
	}

	public void runActions(string page)
	{
		Debug.Log("gameConfigs.runActions: " + page);
	}
}
