using UnityEngine;

public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public Transform target2;
	public Transform target3;
	public Transform target4;

	public Transform targetgreen;
	public Transform targetbumble;
	public Transform targetwhite;
	
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	/// <summary>
	/// Unlike the SetTar presets, this keeps the current distance and height.
	/// </summary>
	public void ChangeTarget () {
		target = target2;
		print ("Target has changed");
		
	}

	public void ChangeTarget2 (){

	}
	
	public void Start () {}
	
	public void SetTargets (Transform obj){
		target = obj;
	}

	/// <summary>
	/// Presets apply distance at once, while the camera's height still eases toward the new value.
	/// </summary>
	public void SetTar (){
		target = target2;
		Debug.Log("Changed ");
		distance = 13.17f;
		height = 6.8f;
	}

	public void SetTar6 (){
		target = target4;
		Debug.Log("Changed ");
		distance = 20.4f;
		height = 13.4f;
	}

	/// <summary>
	/// Distance 1 with height 10 places the camera almost straight above hittarget.
	/// </summary>
	public void hit (Transform hittarget){
		target = hittarget;
		distance = 1;
		height = 10;
	}

	public void SetTar2 (){
		target = target3;
		distance = 4.12f;
		height = 1.08f;
	}

	public void SetTar3 (){
		target = targetgreen;
		Debug.Log("Changed ");
		distance = 9.28f;
		height = 4.72f;
	}

	public void SetTar4 (){
		target = targetbumble;
		Debug.Log("Changed ");
		distance = 9.28f;
		height = 4.72f;
	}

	public void SetTar5 (){
		target = targetwhite;
		Debug.Log("Changed ");
		distance = 9.28f;
		height = 4.72f;
	}
	
	/// <summary>
	/// LateUpdate runs after targets have moved this frame, so the camera does not lag a frame.
	/// </summary>
	public void LateUpdate () {
		// Early out if we don't have a target
		if (!target)
			return;
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight;

		wantedHeight= target.position.y + height;
		
	
		// Each frame closes damping * deltaTime of the gap, e.g. 3 * 0.02 s moves 6% of the
		// remaining angle.
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		
		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
		
		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = target.position;
		// Only yaw is used, so the offset stays horizontal whatever the target's pitch or roll.
		transform.position -= currentRotation * Vector3.forward * distance;
		
		// Set the height of the camera
		Vector3 position = transform.position;
		// The damped height replaces the target's y instead of snapping to it.
		position.y = currentHeight;
		transform.position = position;
		
		// Always look at the target
		transform.LookAt (target);

	
	}

	

}
