/*
 * Stores the starting world-space Y of the front and back suspension transforms when the object
 * starts.
 */
using UnityEngine;

public class BikeSuspension : MonoBehaviour {

	public Transform frontSuspension;
	public Transform backSuspension;

	float defaultY_back;
	float defaultY_front;

	void Start () {

		defaultY_back = backSuspension.transform.position.y;
		defaultY_front = frontSuspension.transform.position.y;
	}

	void Update () {



	}

	void FixedUpdate () {
	}

}
