/*
 * Truck upgrade screen that shows one truck at a time, slides between trucks with iTween, lights
 * the matching dot and shows the price. The static currentTruck is a 1-based index (array slot
 * currentTruck-1), and a truck counts as owned when that index is at or below
 * GameController.SELECTEDTRUCK.
 */
using UnityEngine;

public class UpgradeController : MonoBehaviour {
	public GameObject[] trucks = new GameObject[10];
	public GameObject[] dots = new GameObject[10];
	public GameObject blackfade;
	/// <summary>
	/// Static, so the browsed truck survives a reload of this screen; MoveNext and MoveBack keep it
	/// between 1 and 10.
	/// </summary>
	private static int currentTruck = 1;
	public static UpgradeController obj;
	public TextMesh money;
	public TextMesh cost;
	public TextMesh status;
	
	/// <summary>
	/// Price per truck, indexed by currentTruck-1.
	/// </summary>
	private int[] truckcost = new int[] {0, 3500, 8500, 16500, 20000, 25000, 30000, 40000, 50000, 60000};
	
	private Vector3 pos;
	public static int playselectedtruck = 1;
	// Use this for initialization
	void  Awake (){
		obj = this;
		money.text = GameController.GetSavedMoney().ToString();
		
		// The first truck's position is the centre that every slide starts from or ends at, so it
		// is read before anything moves.
		pos = trucks[0].transform.position;
		HideAlltrucks();
		iTween.FadeTo(trucks[currentTruck-1], iTween.Hash("alpha", 1, "time", 0));
		
		dots[currentTruck-1].transform.FindChild("bulletEnabled").gameObject.SetActive(true);
		dots[currentTruck-1].transform.FindChild("bulletDisabled").gameObject.SetActive(false);
		// Overlay starts opaque and fades out over 0.15 s after a 0.1 s delay.
		blackfade.SetActive(true);
		iTween.FadeTo(blackfade, iTween.Hash("alpha", 0, "time", 0.15f, "delay", 0.1f));
		cost.text = truckcost[currentTruck - 1].ToString();
		playselectedtruck = currentTruck;
		
	}
	
	
	public void SelectTruck(){
		if (currentTruck <= GameController.SELECTEDTRUCK){
			playselectedtruck = currentTruck;
			
			status.text = "SELECTED";
		}
		else if (GameController.MONEY >= truckcost[currentTruck-1]){
			status.text = "PURCHASE SUCCESSFUL";
			GameController.MONEY -= truckcost[currentTruck-1];
			GameController.SaveMoney();
			
			
			// Setting SELECTEDTRUCK also makes every lower index count as owned under the <=
			// tests; with too little money nothing changes.
			GameController.SELECTEDTRUCK = currentTruck;
			
			
			money.text = GameController.MONEY.ToString();
			playselectedtruck = currentTruck;
			
		}
		else {
		}
	}
	public void MoveNext(){
		// Stops at 9 so the increment reaches at most 10. E.g. at 3, truck 3 fades and slides to
		// pos.x+2, while truck 4 is placed at pos.x-2 and slides to pos.x.
		if (currentTruck <=9){
			iTween.FadeTo(trucks[currentTruck-1], iTween.Hash("alpha", 0, "time", 0.5f));
			iTween.MoveTo(trucks[currentTruck-1], iTween.Hash("x", pos.x + 2f, "time", 0.5f));
			dots[currentTruck-1].transform.FindChild("bulletEnabled").gameObject.SetActive(false);
			dots[currentTruck-1].transform.FindChild("bulletDisabled").gameObject.SetActive(true);
			
			
			currentTruck ++;
			trucks[currentTruck-1].transform.position = pos + new Vector3(-2f, 0, 0); 
			iTween.FadeTo(trucks[currentTruck-1], iTween.Hash("alpha", 1, "time", 0.5f));
			iTween.MoveTo(trucks[currentTruck-1], iTween.Hash("x", pos.x, "time", 0.5f));
			
			dots[currentTruck-1].transform.FindChild("bulletEnabled").gameObject.SetActive(true);
			dots[currentTruck-1].transform.FindChild("bulletDisabled").gameObject.SetActive(false);
			
			cost.text = truckcost[currentTruck - 1].ToString();
			
			CheckStatus();
		}
	}
	
	/// <summary>
	/// Ownership is checked before affordability against GameController.MONEY.
	/// </summary>
	private void CheckStatus(){
		print ("current: "+ currentTruck + "saved: " + GameController.SELECTEDTRUCK);
		if (currentTruck <= GameController.SELECTEDTRUCK){
			status.text = "AVAILABLE";
		}
		else if (GameController.MONEY >= truckcost[currentTruck - 1]){
			status.text = "BUY";
		}
		else {
			status.text = "NOT ENOUGH MONEY";
		}
		
	}
	
	public void MoveBack(){
		// Mirror of MoveNext: the old truck leaves to the left, the previous one enters from the
		// right, and it stops at 1.
		if (currentTruck >1){
			iTween.FadeTo(trucks[currentTruck-1], iTween.Hash("alpha", 0, "time", 0.5f));
			iTween.MoveTo(trucks[currentTruck-1], iTween.Hash("x", pos.x - 2f, "time", 0.5f));
			
			dots[currentTruck-1].transform.FindChild("bulletEnabled").gameObject.SetActive(false);
			dots[currentTruck-1].transform.FindChild("bulletDisabled").gameObject.SetActive(true);
			
			currentTruck --;
			trucks[currentTruck-1].transform.position = pos + new Vector3(2f, 0, 0); 
			iTween.FadeTo(trucks[currentTruck-1], iTween.Hash("alpha", 1, "time", 0.5f));
			iTween.MoveTo(trucks[currentTruck-1], iTween.Hash("x", pos.x, "time", 0.5f));
			dots[currentTruck-1].transform.FindChild("bulletEnabled").gameObject.SetActive(true);
			dots[currentTruck-1].transform.FindChild("bulletDisabled").gameObject.SetActive(false);
			
			cost.text = truckcost[currentTruck - 1].ToString();
			CheckStatus();
			
			
		}
	}
	
	
	/// <summary>
	/// Makes every truck active but instantly transparent and resets all dots to disabled; Awake
	/// then fades in only the current truck.
	/// </summary>
	private void HideAlltrucks(){
		for (int i = 0; i < trucks.Length; i++){
			trucks[i].SetActive(true);
			iTween.FadeTo(trucks[i], iTween.Hash("alpha", 0, "time", 0));
		}
		for (int i = 0; i < dots.Length; i++){
			dots[i].transform.FindChild("bulletEnabled").gameObject.SetActive(false);
			dots[i].transform.FindChild("bulletDisabled").gameObject.SetActive(true);
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
