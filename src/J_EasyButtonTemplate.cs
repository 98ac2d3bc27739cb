/*
 * Empty MonoBehaviour; calling its public Main method does nothing at all.
 */
using UnityEngine;

public class J_EasyButtonTemplate : MonoBehaviour {


	public void Main () {


	}

}
