using UnityEngine;
using Xunit;

// The stand-in and the scripts keep global state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene, a new clock, no saved values and a fresh game state.
public abstract class SceneTest
{
	protected SceneTest()
	{
		Host.Reset();
		PlayerPrefs.DeleteAll();
		GameController.MODE = null;
		GameController.pause = false;
		GameController.SELECTEDTRUCK = 1;
	}

	protected static bool On(GameObject parent, string child)
	{
		return parent.transform.FindChild(child).gameObject.activeSelf;
	}

	protected static void Key(KeyCode key)
	{
		Input.SetKey(key, true);
		Scenes.Run(0.02f);
		Input.SetKey(key, false);
	}
}
