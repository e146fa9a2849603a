/*
 * Hides the fact objects, shows the one at the static index cfact, then advances that index,
 * wrapping to 0 at 20; it also fades blackbg to transparent over one second.
 */
using UnityEngine;
using Holoville.HOTween;
using Facebook.MiniJSON;

public class FactsController : MonoBehaviour {

    public GameObject blackbg;
    /// <summary>
    /// Static, so the index outlives this component and each new Awake shows the next fact in turn.
    /// </summary>
    public static int cfact = 0;

    public static FactsController obj;

    public GameObject[] facts = new GameObject[10];

    void Awake(){
        HideAll();
        ShowFact();
        iTween.FadeTo (blackbg, iTween.Hash ("alpha", 0, "time", 1f));
    }

    void HideAll(){
        for (int i = 0; i < 20; i++) {
            facts[i].SetActive(false);
        }
    }

    void Start () {
        obj = this;
        
    }

    public void ShowFact(){
        facts[cfact].SetActive(true);
        cfact++;
        if (cfact >= 20) {
            cfact=0;
        }
    }



  
    void Update () {
	
	}
}
