/*
 * Empty component: its public Main method performs no work when called.
 */
using UnityEngine;

public class J_EasyTouchTemplate : MonoBehaviour {


	public void Main () {


	}

}
