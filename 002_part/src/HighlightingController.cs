/*
 * Adds a highlight component on Awake, then each frame maps Tab, Q and Z to its switch or off
 * calls before calling the overridable AfterUpdate hook.
 */
using UnityEngine;

public class HighlightingController : MonoBehaviour
{
	protected HighlightableObject ho;

	#region Monobehaviour functions
	void Awake()
	{
		ho = gameObject.AddComponent<HighlightableObject>();
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Tab))
		{
			ho.ConstantSwitch();
		}
		else if (Input.GetKeyDown(KeyCode.Q))
		{
			ho.ConstantSwitchImmediate();
		}

		if (Input.GetKeyDown(KeyCode.Z))
		{
			ho.Off();
		}

		AfterUpdate();
	}
	#endregion

	protected virtual void AfterUpdate()
	{
	}
}
