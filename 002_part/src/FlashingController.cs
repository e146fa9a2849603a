/*
 * Waits flashingDelay seconds after Start, then turns on flashing between the start and end colors
 * on the highlight component the base class adds in Awake.
 */
using UnityEngine;
using System.Collections;

public class FlashingController : HighlightingController
{
	public Color flashingStartColor = Color.blue;
	public Color flashingEndColor = Color.cyan;

	public float flashingDelay = 2.5f;
	public float flashingFrequency = 2.0f;

	#region Monobehavior functions
	void Start()
	{
		StartCoroutine(DelayFlashing());
	}
	#endregion

	protected IEnumerator DelayFlashing()
	{
		yield return new WaitForSeconds(flashingDelay);
		ho.FlashingOn(flashingStartColor, flashingEndColor, flashingFrequency);
	}
}
