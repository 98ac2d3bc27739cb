using UnityEngine;

public partial class bord : MonoBehaviour {

   Camera cam;
	// Set in the inspector: 1 pins bottom-left, 2 bottom-right.
	public int type;

	// Use this for initialization
	public void Start () {

		cam = GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera> ();

		// Type 1 pins to bottom-left corner, type 2 bottom-right, 8 units out; others stay.
		if (type == 1) {
			this.transform.position = cam.ScreenToWorldPoint( new Vector3(0,0, 8));
		} else if (type == 2) {
			this.transform.position = cam.ScreenToWorldPoint(new Vector3(Screen.width, 0, 8));
		}

	}

	public void Main () {}

}
