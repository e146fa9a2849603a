/*
 * Checks the road scene's camera, backgrounds, track, drum, hand drag, highlights, texture scroll,
 * wall test, tree and fish on a fresh Road for each test, by moving the body, feeding Input and
 * advancing the clock with Run. Worked numbers use the orthographic size of 5 over 800 by 600
 * pixels, which gives a view of 13.33 by 10 units.
 */
using UnityEngine;
using Xunit;
using static Scenes;

public class RoadTests : SceneTest
{
	readonly Road road;

	public RoadTests()
	{
		road = new Road();
		// One 0.02 s frame runs before each test, and it counts in the timings below.
		Run(0.02f);
	}

	/// <summary>
	/// Inverts ViewportToWorldPoint to give the pixel position of a world point, for use as the
	/// mouse position.
	/// </summary>
	static Vector3 ScreenPoint(Vector3 world)
	{
		var v = Camera.main.WorldToViewportPoint(world);
		return new Vector3(v.x * Screen.width, v.y * Screen.height, 0);
	}

	[Fact]
	public void CameraKeepsTheTruckAtItsLeadAndZoomsByMode()
	{
		road.body.position = new Vector2(30, 2);
		Run(0.02f);
		// 9 units of lead, and the truck at 20% of the view: 0.3 of its width, 4/3 of 2 x 5 units.
		Assert.Equal(30 - 9 + 4, road.cam.transform.position.x, 3);
		Assert.Equal(2, road.cam.transform.position.y, 3);
		road.cam.NormalZoomCamMove();
		Run(1.1f);
		// Each zoom is done within 1.1 s: 6 for normal, 10 under water and 4 on a failed level.
		Assert.Equal(6, Camera.main.orthographicSize);
		road.cam.UnderWaterCam();
		Run(1.1f);
		Assert.Equal(10, Camera.main.orthographicSize);
		road.cam.CamAtLevelFail();
		Run(1.1f);
		Assert.Equal(4, Camera.main.orthographicSize);
	}

	[Fact]
	public void BackCameraHeadsForTheTruckAndReturnsAfterItsTime()
	{
		road.body.position = new Vector2(30, 0);
		Run(0.02f);
		road.cam.BackCamMoveAtBridge();
		Run(0.3f);
		Assert.Equal(7, Camera.main.orthographicSize);
		// Midway the camera has left its lead position of 25 but has not passed the truck.
		Assert.InRange(road.cam.transform.position.x, 25.1f, 30);
		Run(0.4f);
		// Back at its lead, which the size of 7 now sets: 0.3 of 4/3 of 2 x 7.
		Assert.Equal(30 - 9 + 5.6f, road.cam.transform.position.x, 3);
	}

	[Fact]
	public void BackgroundsScrollAgainstAndWithTheTruckUntilPausedOrPastTheEnd()
	{
		road.body.velocity = new Vector2(10, 0);
		Run(0.2f);
		// After 0.22 s at speed 10 the front layer sits at -0.3 and the back layer at 0.3; pausing
		// freezes both.
		Assert.Equal(-0.3f, road.bg.transform.position.x, 3);
		Assert.Equal(0.3f, road.bgBack.transform.position.x, 3);
		GameController.pause = true;
		Run(0.2f);
		Assert.Equal(-0.3f, road.bg.transform.position.x, 3);
		Assert.Equal(0.3f, road.bgBack.transform.position.x, 3);

		GameController.pause = false;
		road.body.position = new Vector2(101, 0);
		Run(0.02f);
		var camera = road.cam.transform.position;
		var bg = road.bg.transform.position;
		Drive(road.body, 0.2f);
		Assert.False(MovingBg.isCamOnMove);
		Assert.Equal(camera, road.cam.transform.position);
		Assert.Equal(bg, road.bg.transform.position);
	}

	[Fact]
	public void MenuTrackPiecesLeapfrogAtTheLimit()
	{
		var pieces = new[] { road.track.loopTrack.transform, road.track.loopTrack1.transform };
		// The pieces lie 1000 apart, and the one behind jumps 2000 ahead once the truck is 1090
		// past it: piece 0 jumps at 1090, piece 1 at 2090.
		road.body.position = new Vector2(1089, 0);
		Run(0.02f);
		Assert.Equal(0, pieces[0].position.x);
		road.body.position = new Vector2(1090, 0);
		Run(0.02f);
		Assert.Equal(2000, pieces[0].position.x);
		Assert.Equal(1000, pieces[1].position.x);
		road.body.position = new Vector2(2090, 0);
		Run(0.02f);
		Assert.Equal(3000, pieces[1].position.x);
	}

	[Fact]
	public void DrumTurnsWithADragAndSpinsDownAndTheKeysSetPieceOne()
	{
		var pieces = road.drum.num_pieces;
		Input.mousePosition = new Vector3(400, 300, 0);
		Input.SetMouseButton(true);
		Run(0.02f);
		Input.mousePosition = new Vector3(500, 300, 0);
		Run(0.02f);
		Assert.Equal(357, pieces[0].transform.eulerAngles.z, 3);
		Assert.Equal(357, pieces[1].transform.eulerAngles.z, 3);
		Input.SetMouseButton(false);
		Run(0.02f);
		// The first frame after release still turns 2.85 degrees, 0.95 of the drag's 3; two
		// seconds later the spin has settled.
		Assert.Equal(357 - 2.85f, pieces[0].transform.eulerAngles.z, 3);
		Run(2);
		var z = pieces[0].transform.eulerAngles.z;
		Run(0.02f);
		Assert.Equal(z, pieces[0].transform.eulerAngles.z, 1);

		Key(KeyCode.A);
		Assert.Equal(90, pieces[1].transform.eulerAngles.z, 1);
		Key(KeyCode.S);
		Assert.Equal(270, pieces[1].transform.eulerAngles.z, 1);
	}

	[Fact]
	public void HandDragFollowsThePointerUntilACollisionAndNotWhilePaused()
	{
		var hand = road.hand.transform;
		GameController.pause = true;
		// A press while paused doesn't grab the hand, so the later move leaves it at -3, 3.
		Input.mousePosition = ScreenPoint(hand.position);
		Input.SetMouseButton(true);
		Run(0.02f);
		Input.SetMouseButton(false);
		GameController.pause = false;
		Input.mousePosition = Input.mousePosition + new Vector3(80, 0, 0);
		Run(0.02f);
		Assert.Equal(new Vector3(-3, 3, 0), hand.position);

		// Gripped a quarter off its centre, moved by 2 x 5 x 4/3 units across 800 pixels.
		Input.mousePosition = ScreenPoint(hand.position + new Vector3(0.25f, 0.25f, 0));
		Input.SetMouseButton(true);
		Run(0.02f);
		Input.mousePosition = Input.mousePosition + new Vector3(120, 60, 0);
		Run(0.02f);
		// 120 of 800 pixels is 2 units and 60 of 600 is 1, which takes the hand from -3, 3 to -1,
		// 4 with the grip offset kept.
		Assert.Equal(-1, hand.position.x, 3);
		Assert.Equal(4, hand.position.y, 3);

		// Dropped onto the truck, it stops following.
		Input.mousePosition = Input.mousePosition + new Vector3(60, -240, 0);
		// The next 60, -240 pixels are 1 unit right and 4 down, which lands the hand at 0, 0.
		Run(0.04f);
		Input.mousePosition = Input.mousePosition + new Vector3(80, 0, 0);
		Run(0.02f);
		Assert.Equal(0, hand.position.x, 3);
		Assert.Equal(0, hand.position.y, 3);
	}

	[Fact]
	public void HighlightKeysSwitchAndFlashingStartsAfterItsDelay()
	{
		var constant = road.highlight.GetComponent<HighlightableObject>();
		var flashing = road.flashing.GetComponent<HighlightableObject>();
		Key(KeyCode.Tab);
		Assert.True(constant.constantOn);
		Key(KeyCode.Q);
		Assert.False(constant.constantOn);
		// With Tab held, Q leaves constant highlighting on.
		Input.SetKey(KeyCode.Tab, true);
		Key(KeyCode.Q);
		Input.SetKey(KeyCode.Tab, false);
		Assert.True(constant.constantOn);
		Key(KeyCode.Z);
		Assert.False(constant.constantOn);

		// Flashing begins between 2.32 and 2.52 s, running from blue to cyan, and Z stops it.
		Run(2.3f);
		Assert.False(flashing.flashing);
		Run(0.2f);
		Assert.True(flashing.flashing);
		Assert.Equal(Color.blue, flashing.flashingStart);
		Assert.Equal(Color.cyan, flashing.flashingEnd);
		Key(KeyCode.Z);
		Assert.False(flashing.flashing);
	}

	[Fact]
	public void TextureScrollsAndKeepsCountingWhileHidden()
	{
		var renderer = road.mover.renderer;
		Run(0.48f);
		// The offset follows scene time at one unit a second, so 0.02 + 0.48 gives 0.5. While
		// hidden the offset isn't written but time counts on, so 0.5 s more hidden and 0.02 s
		// shown give 1.02.
		Assert.Equal(0.5f, renderer.materials[0].GetTextureOffset("_MainTex").x, 3);
		renderer.enabled = false;
		Run(0.5f);
		Assert.Equal(0.5f, renderer.materials[0].GetTextureOffset("_MainTex").x, 3);
		renderer.enabled = true;
		Run(0.02f);
		Assert.Equal(1.02f, renderer.materials[0].GetTextureOffset("_MainTex").x, 3);
	}

	[Fact]
	public void LongStepThroughAWallInTheMaskEndsBeforeIt()
	{
		road.body.position = new Vector2(55, -20);
		Run(0.02f);
		road.body.position = new Vector2(65, -20);
		Run(0.02f);
		// The wall's face is at 59.9, and the truck is pulled back 0.45 from it.
		Assert.Equal(59.45f, road.body.position.x, 3);

		road.body.position = new Vector2(59.7f, -20);
		Run(0.02f);
		road.body.position = new Vector2(60.15f, -20);
		Run(0.02f);
		// This step of 0.45 past the face is left where it was set, unlike the 10-unit step.
		Assert.Equal(60.15f, road.body.position.x, 3);

		// On layer 0, outside the mask, the wall no longer stops the step.
		road.wall.layer = 0;
		road.body.position = new Vector2(55, -20);
		Run(0.02f);
		road.body.position = new Vector2(65, -20);
		Run(0.02f);
		Assert.Equal(65, road.body.position.x, 3);
	}

	[Fact]
	public void TreeHitGetsALightRigidbody()
	{
		Assert.Null(road.tree.GetComponent<Rigidbody>());
		road.body.position = new Vector2(10, 0);
		Run(0.02f);
		// Reaching x 10 gives the tree a Rigidbody of mass 0.1.
		Assert.Equal(0.1f, road.tree.GetComponent<Rigidbody>().mass);
	}

	[Fact]
	public void FishStartMovingWhenSomethingEntersThePool()
	{
		var start = road.fish.transform.position.x;
		Run(0.5f);
		// Both fish stay still until the body reaches x 20, then move 1 unit left in 1.02 s.
		Assert.Equal(start, road.fish.transform.position.x);
		road.body.position = new Vector2(20, 0);
		Run(1.02f);
		Assert.Equal(start - 1, road.fish.transform.position.x, 3);
		Assert.Equal(start - 1, road.fish1.transform.position.x, 3);
	}
}
