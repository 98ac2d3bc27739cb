// Does the engine's part for the scripts: builds one scene from the project's components, sends them the
// engine's messages and prints what they did.
using System;
using UnityEngine;

// Builds one scene, wires the components' references, then sends OnEnable to every object before
// Start to any. It drags and releases each stick and prints the tank's state, runs camera frames
// before and after changing the follow target, prints the border positions and gizmos, and last
// drags a stick after the handler's OnDisable.
Screen.width = 800;
Screen.height = 600;
Time.deltaTime = 0.02f;

GameObject tank = new GameObject();
tank.AddComponent<Animator>();
tank.AddComponent<AudioSource>();
tank.transform.position = new Vector3(0, 0, 5);
tank.transform.eulerAngles = new Vector3(0, 45, 0);
GameObject other = new GameObject();
other.transform.position = new Vector3(10, 0, 0);

// In the stub engine this string sets the tag, not a name, so the camera carries the MainCamera
// tag.
GameObject camera = new GameObject("MainCamera");
camera.AddComponent<Camera>();
SmoothFollow follow = camera.AddComponent<SmoothFollow>();
follow.target = tank.transform;
follow.target2 = other.transform;

JoystickEvent joystickEvent = new GameObject().AddComponent<JoystickEvent>();
joystickEvent.person = tank;
joystickEvent.isTank = true;
EasyJoystick[] sticks = { new GameObject().AddComponent<EasyJoystick>(), new GameObject().AddComponent<EasyJoystick>() };
sticks[0].joystickName = "Move_Turn_Joystick";
sticks[1].joystickName = "Fire_Joystick";

bord left = new GameObject().AddComponent<bord>(), right = new GameObject().AddComponent<bord>();
left.type = 1;
right.type = 2;
ControlPoint point = new GameObject().AddComponent<ControlPoint>();

GameObject[] scene = { tank, other, camera, joystickEvent.gameObject, sticks[0].gameObject, sticks[1].gameObject, left.gameObject, right.gameObject, point.gameObject };
// Each message goes to the whole scene before the next one, so every OnEnable runs before any
// Start.
foreach (string message in new[] { "OnEnable", "Start" })
	foreach (GameObject g in scene)
		g.SendMessage(message);

void PrintTank(string what) => Console.WriteLine($"{what}: Attacking {tank.GetComponent<Animator>().GetBool("Attacking")}, sound {tank.GetComponent<AudioSource>().enabled}");
PrintTank("after Start");
foreach (EasyJoystick stick in sticks)
{
	stick.Drag();
	PrintTank($"drag {stick.joystickName}");
	stick.Release();
	PrintTank($"let go {stick.joystickName}");
}

void Frames()
{
	// Each pass sends one LateUpdate, so with deltaTime 0.02 the camera moves only a small eased
	// step per printed line.
	for (int frame = 0; frame < 3; frame++)
	{
		camera.SendMessage("LateUpdate");
		Console.WriteLine($"camera at {camera.transform.position}, angles {camera.transform.eulerAngles}");
	}
}
Frames();
// As the tests show, SetTar makes target2 the target with distance 13.17 and height 6.8, and hit
// takes the given transform with distance 1 and height 10.
follow.SetTar();
follow.hit(other.transform);
Frames();

Console.WriteLine($"bord type 1 at {left.transform.position}, type 2 at {right.transform.position}");
point.gameObject.SendMessage("OnDrawGizmos");

joystickEvent.gameObject.SendMessage("OnDisable");
sticks[0].Drag();
PrintTank("drag after OnDisable");
