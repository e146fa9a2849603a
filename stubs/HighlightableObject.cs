// Stand-in for the outside highlighting effect, a renderer's work: it draws nothing and keeps the
// state the scripts set.
using UnityEngine;

public class HighlightableObject : MonoBehaviour
{
	public bool constantOn;
	public bool flashing;
	public Color flashingStart, flashingEnd;
	public float flashingFrequency;

	public void ConstantSwitch()
	{
		constantOn = !constantOn;
	}

	public void ConstantSwitchImmediate()
	{
		constantOn = !constantOn;
	}

	public void Off()
	{
		constantOn = false;
		flashing = false;
	}

	public void FlashingOn(Color start, Color end, float frequency)
	{
		flashing = true;
		flashingStart = start;
		flashingEnd = end;
		flashingFrequency = frequency;
	}
}
