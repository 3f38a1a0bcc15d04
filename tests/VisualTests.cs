/*
 * Covers visual components: TargetText keeping a label inside the goal mask, CinematicCamera
 * aiming then easing, AnimatedMaterial stepping texture tiles only while visible, and two
 * components picking animator triggers or states at random. Each test builds its objects by hand
 * or with Add and runs a frame so components start before results are checked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class VisualTests : GameTest
{
	// A 40x20 target in a 200x100 goal mask; its label reaches half the target's size past each edge.
	static RectTransform Label(float x, float y)
	{
		new GameObject { tag = "GoalMask" }.AddComponent<RectTransform>().rect = new Rect { width = 200, height = 100 };
		RectTransform target = new GameObject().AddComponent<RectTransform>();
		target.rect = new Rect { width = 40, height = 20 };
		target.anchoredPosition = new Vector2(x, y);
		GameObject label = new GameObject();
		label.transform.parent = target.transform;
		RectTransform text = label.AddComponent<RectTransform>();
		text.anchorMin = new Vector2(-0.5f, -0.5f);
		text.anchorMax = new Vector2(1.5f, 1.5f);
		label.AddComponent<TargetText>();
		Engine.Run(0.02f);
		return text;
	}

	[Fact]
	public void ALabelIsPinnedInsideTheGoalMaskOnlyAtTheEdgesItWouldReachPast()
	{
		// At (90, 40) the target spans x 70 to 110 and y 30 to 50 inside a mask reaching 100 and
		// 50, so the right and top label edges are pinned to anchor 1 with offsets -10 and 0 to
		// stop at the mask edge, while left and bottom keep their -0.5 anchors.
		RectTransform text = Label(90, 40);
		Assert.Equal((new Vector2(1, 1), new Vector2(-10, 0)), (text.anchorMax, text.offsetMax));
		Assert.Equal((new Vector2(-0.5f, -0.5f), new Vector2(0, 0)), (text.anchorMin, text.offsetMin));
		// Mirrored case: the target spans x -110 to -70 and y -55 to -35, so left and bottom are
		// pinned with offsets 10 and 5.
		text = Label(-90, -45);
		Assert.Equal((new Vector2(0, 0), new Vector2(10, 5)), (text.anchorMin, text.offsetMin));
		Assert.Equal((new Vector2(1.5f, 1.5f), new Vector2(0, 0)), (text.anchorMax, text.offsetMax));
	}

	[Fact]
	public void TheCinematicCameraLooksAtTheTargetThenEasesTowardIt()
	{
		Transform target = new GameObject().transform;
		GameObject go = new GameObject();
		Camera cam = go.AddComponent<Camera>();
		cam.enabled = false;
		CinematicCamera cinematic = go.AddComponent<CinematicCamera>();
		cinematic.target = target;
		cinematic.rotationSpeed = 0.5f;
		Engine.Run(0.02f);

		target.position = new Vector3(10, 0, 10);
		cinematic.Begin();
		// Begin snaps onto the target at (10, 0, 10), a 45 degree heading whose forward.x is about
		// 0.707, and enables the camera.
		Assert.Equal(0.707f, go.transform.forward.x, 3);
		Assert.True(cam.enabled);
		target.position = new Vector3(-10, 0, 10);
		Engine.Run(0.02f);
		// With rotationSpeed 0.5 one frame turns halfway from 45 toward -45 degrees, leaving the
		// camera facing straight ahead.
		Assert.Equal(0, go.transform.forward.x, 3);
		cinematic.End();
		Assert.Equal((false, false), (cinematic.enabled, cam.enabled));
	}

	[Fact]
	public void TheTextureStepsOneTileEverySpeedSecondsOnlyWhileVisible()
	{
		// A scale of 0.25 makes four tiles, so the offset moves in steps of 0.25.
		Material mat = new Material { mainTextureScale = new Vector2(1, 0.25f) };
		GameObject go = Add<AnimatedMaterial>(a => a.mat = mat).gameObject;
		Engine.Run(0.32f);
		Assert.Equal(0.25f, mat.mainTextureOffset.y);
		go.SendMessage("OnBecameInvisible");
		Engine.Run(0.5f);
		Assert.Equal(0.25f, mat.mainTextureOffset.y);
		go.SendMessage("OnBecameVisible");
		Engine.Run(0.02f);
		Assert.Equal(0.75f, mat.mainTextureOffset.y);
		Engine.Run(0.2f);
		// One more step reaches 1, which wraps to 0.
		Assert.Equal(0, mat.mainTextureOffset.y);
	}

	static readonly string[] Names = { "Cheer", "Idle" };

	[Fact]
	public void AContactFiresATriggerNamePickedAtRandom()
	{
		AnimationOnCollision onCollision = Add<AnimationOnCollision>(a => a.animationTriggerNames = Names);
		Engine.Run(0.02f);
		// Forty contacts make missing either name very unlikely; Names is already sorted, so it
		// can be compared with the ordered distinct triggers.
		Assert.Equal(Names, Enumerable.Range(0, 40).Select(i =>
		{
			onCollision.gameObject.SendMessage("OnCollisionEnter");
			return onCollision.GetComponent<Animator>().trigger;
		}).Distinct().Order());
	}

	[Fact]
	public void AnAnimatorStartsInAStatePickedAtRandom()
	{
		// Forty separate objects, one frame; both state names must show up among them.
		Animator[] animators = Enumerable.Range(0, 40).Select(i => Add<AnimationRandomState>(a => a.states = Names).gameObject.AddComponent<Animator>()).ToArray();
		Engine.Run(0.02f);
		Assert.Equal(Names, animators.Select(a => a.state).Distinct().Order());
	}
}
