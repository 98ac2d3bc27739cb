/*
 * Drives the project's scripts through the stub engine by sending their messages by hand, and
 * checks what they change: the tank's Attacking flag and sound under joystick events, the follow
 * camera's eased place and presets, the borders at the camera's bottom corners, and the control
 * point's gizmo lines read from standard output. xUnit makes a new instance per test, yet the
 * joystick events are static, so each joystick test ends with OnDisable or OnDestroy, after which
 * a drag no longer reaches its handler.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The joystick events are static and the engine's state is shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JoystickEventTests
{
	readonly GameObject tank = new GameObject();
	readonly JoystickEvent joystickEvent;
	readonly EasyJoystick stick, other;

	/// <summary>
	/// Sends OnEnable then Start only to the handler's object; the sticks need no messages because
	/// Drag and Release raise the events directly.
	/// </summary>
	public JoystickEventTests()
	{
		tank.AddComponent<Animator>();
		tank.AddComponent<AudioSource>();
		joystickEvent = new GameObject().AddComponent<JoystickEvent>();
		joystickEvent.person = tank;
		joystickEvent.isTank = true;
		stick = new GameObject().AddComponent<EasyJoystick>();
		stick.joystickName = "Move_Turn_Joystick";
		other = new GameObject().AddComponent<EasyJoystick>();
		other.joystickName = "Fire_Joystick";
		joystickEvent.gameObject.SendMessage("OnEnable");
		joystickEvent.gameObject.SendMessage("Start");
	}

	bool Attacking => tank.GetComponent<Animator>().GetBool("Attacking");
	bool Sound => tank.GetComponent<AudioSource>().enabled;

	[Fact]
	public void MoveTurnStickDrivesTheTank()
	{
		// After OnEnable and Start the tank's sound is off, although an AudioSource starts enabled
		// in the stub.
		Assert.False(Sound);
		// Dragging the move-turn stick plays the sound without attacking; letting go stops the
		// sound and sets Attacking.
		stick.Drag();
		Assert.False(Attacking);
		Assert.True(Sound);
		stick.Release();
		Assert.True(Attacking);
		Assert.False(Sound);
		joystickEvent.gameObject.SendMessage("OnDisable");
	}

	[Fact]
	public void OtherSticksAndNonTanksLeaveTheSoundAlone()
	{
		other.Drag();
		Assert.False(Sound);
		Assert.False(Attacking);
		joystickEvent.gameObject.SendMessage("OnDisable");

		// With isTank false and the sound forced on, a release still sets Attacking but leaves the
		// sound on.
		joystickEvent.isTank = false;
		tank.GetComponent<AudioSource>().enabled = true;
		joystickEvent.gameObject.SendMessage("OnEnable");
		joystickEvent.gameObject.SendMessage("Start");
		stick.Release();
		Assert.True(Sound);
		Assert.True(Attacking);
		joystickEvent.gameObject.SendMessage("OnDestroy");
	}

	[Theory]
	[InlineData("OnDisable")]
	[InlineData("OnDestroy")]
	public void NoHandlerStaysAfterDisableOrDestroy(string message)
	{
		// After either message a drag no longer turns the sound on, so no stale handler reaches
		// the next test.
		joystickEvent.gameObject.SendMessage(message);
		stick.Drag();
		Assert.False(Sound);
	}
}

public class SmoothFollowTests
{
	readonly SmoothFollow follow = new GameObject().AddComponent<SmoothFollow>();
	readonly Transform target = new GameObject().transform;

	[Fact]
	public void FollowsFromBehindEasingYawAndHeight()
	{
		Time.deltaTime = 0.1f;
		target.position = new Vector3(1, 2, 3);
		target.eulerAngles = new Vector3(0, 90, 0);
		follow.target = target;
		follow.gameObject.SendMessage("LateUpdate");

		// Yaw eases 3 * 0.1 of the way from 0 to 90; height 2 * 0.1 of the way from 0 to 2 + 5.
		float yaw = 27 * Mathf.Deg2Rad;
		Vector3 p = follow.transform.position;
		// At a yaw of 27 degrees the camera sits 10 units behind the target, so x is 1 - 10 sin 27
		// ≈ -3.54 and z is 3 - 10 cos 27 ≈ -5.91.
		Assert.Equal(1 - 10 * MathF.Sin(yaw), p.x, 3);
		Assert.Equal(3 - 10 * MathF.Cos(yaw), p.z, 3);
		Assert.Equal(1.4f, p.y, 3);
		// A unit forward dotted with the offset equals the offset's length only when it points
		// straight at the target, so this checks that the camera looks at it.
		Vector3 toTarget = target.position - p, f = follow.transform.forward;
		float length = MathF.Sqrt(toTarget.x * toTarget.x + toTarget.y * toTarget.y + toTarget.z * toTarget.z);
		Assert.Equal(length, f.x * toTarget.x + f.y * toTarget.y + f.z * toTarget.z, 3);
	}

	[Fact]
	public void StaysWithoutTarget()
	{
		follow.transform.position = new Vector3(4, 5, 6);
		follow.gameObject.SendMessage("LateUpdate");
		Assert.Equal("(4.00, 5.00, 6.00)", follow.transform.position.ToString());
	}

	[Fact]
	public void PresetsSwitchTargetDistanceAndHeight()
	{
		follow.target2 = target;
		follow.SetTar();
		Assert.Same(target, follow.target);
		Assert.Equal((13.17f, 6.8f), (follow.distance, follow.height));
		Transform hitTarget = new GameObject().transform;
		follow.hit(hitTarget);
		Assert.Same(hitTarget, follow.target);
		Assert.Equal((1f, 10f), (follow.distance, follow.height));
	}
}

public class BordTests
{
	[Fact]
	public void PinsToTheMainCameraBottomCorners()
	{
		Screen.width = 800;
		Screen.height = 600;
		GameObject camera = new GameObject("MainCamera");
		camera.AddComponent<Camera>();
		// With zero angles this camera faces +z, and the borders land at z -2, 8 units in front of
		// it.
		camera.transform.position = new Vector3(0, 1, -10);
		bord left = new GameObject().AddComponent<bord>(), right = new GameObject().AddComponent<bord>(), stay = new GameObject().AddComponent<bord>();
		left.type = 1;
		right.type = 2;
		stay.type = 3;
		stay.transform.position = new Vector3(7, 7, 7);
		foreach (bord b in new[] { left, right, stay })
			b.gameObject.SendMessage("Start");

		// 8 units out, a 60 degree view spans 8 * tan(30) above and below the centre, 4/3 of that aside.
		float halfHeight = 8 * MathF.Tan(MathF.PI / 6), halfWidth = halfHeight * 4 / 3;
		// With halfHeight ≈ 4.62 and halfWidth ≈ 6.16, type 1 lands near (-6.16, -3.62, -2) at the
		// bottom-left and type 2 at the mirrored bottom-right.
		Assert.Equal(new Vector3(-halfWidth, 1 - halfHeight, -2).ToString(), left.transform.position.ToString());
		Assert.Equal(new Vector3(halfWidth, 1 - halfHeight, -2).ToString(), right.transform.position.ToString());
		Assert.Equal("(7.00, 7.00, 7.00)", stay.transform.position.ToString());
	}
}

public class ControlPointTests
{
	readonly ControlPoint point = new GameObject().AddComponent<ControlPoint>();

	string[] Draw()
	{
		// The stub's Gizmos print to standard output, so Console.Out is swapped for a buffer while
		// drawing and put back after; blank pieces are dropped on split.
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		point.gameObject.SendMessage("OnDrawGizmos");
		Console.SetOut(console);
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void DrawsFaintSphereAndThreeArrows()
	{
		string[] lines = Draw();
		Assert.Equal("Gizmos.DrawSphere RGBA(0, 0, 0, 0.1) (0.00, 0.00, 0.00) 0.05", lines[0]);
		Assert.Equal("Gizmos.DrawLine RGBA(0, 0, 1, 1) (0.00, 0.00, 0.00) (0.00, 0.00, 0.50)", lines[1]);
		// Five lines each of blue, green and red plus the sphere make the 16 lines.
		foreach (string color in new[] { "RGBA(0, 0, 1, 1)", "RGBA(0, 1, 0, 1)", "RGBA(1, 0, 0, 1)" })
			Assert.Equal(5, lines.Count(l => l.StartsWith("Gizmos.DrawLine " + color)));
		Assert.Equal(16, lines.Length);
	}

	[Fact]
	public void DrawsNothingWhenDisabledAndNoSphereWhenOff()
	{
		point.enabled = false;
		Assert.Empty(Draw());
		point.enabled = true;
		point.spherePoint = false;
		string[] lines = Draw();
		Assert.Equal(15, lines.Length);
		Assert.DoesNotContain(lines, l => l.Contains("DrawSphere"));
	}
}
