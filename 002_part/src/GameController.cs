using UnityEngine;

/// <summary>
/// Game state shared by the screens. Saved values go through PlayerPrefs.
/// </summary>
public class GameController : MonoBehaviour {

	public static bool pause;
	public static GameObject truck;
	public GameObject truckobj;

	/// <summary>
	/// "time" is time mode.
	/// </summary>
	public static string MODE;
	/// <summary>
	/// Saved seconds of the twenty levels, 0 when a level has no time.
	/// </summary>
	public static int[] playtimes = new int[20];
	public static int currentLevel;
	public static int MONEY;
	/// <summary>
	/// Trucks numbered up to this one are owned; truck 1 is owned at first.
	/// </summary>
	public static int SELECTEDTRUCK = 1;

	void Awake () {
		// Set here so the truck is there before any Start.
		truck = truckobj;
	}

	public static void GetLock(){
		LevelController.lock_from = LevelController1.lock_from = PlayerPrefs.GetInt("lock", 2);
	}

	public static void GetSavedTimes(){
		for (int i = 0; i < 20; i++) {
			playtimes[i] = PlayerPrefs.GetInt("time" + (i + 1));
		}
	}

	public static int GetSavedMoney(){
		MONEY = PlayerPrefs.GetInt("money");
		return MONEY;
	}

	public static void SaveMoney(){
		PlayerPrefs.SetInt("money", MONEY);
	}
}
