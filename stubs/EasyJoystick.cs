// Replaces the touch-joystick library, which no registry serves: a named stick that raises the static
// move events when the host drags it or lets it go.
using System;
using UnityEngine;

public class MovingJoystick
{
	public string joystickName;
}

public class EasyJoystick : MonoBehaviour
{
	public static event Action<MovingJoystick> On_JoystickMove;
	public static event Action<MovingJoystick> On_JoystickMoveEnd;
	public string joystickName;

	public void Drag() => On_JoystickMove?.Invoke(new MovingJoystick { joystickName = joystickName });

	public void Release() => On_JoystickMoveEnd?.Invoke(new MovingJoystick { joystickName = joystickName });
}
