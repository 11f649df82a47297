using UnityEngine;

public class AddExplosionForce : MonoBehaviour {

	public void BreakApart(Vector3 explosionPos){

		if(!GetComponent<Rigidbody>()){
			gameObject.AddComponent<Rigidbody>();
		}

		// Added on every call, so a part broken twice gains a second collider.
		gameObject.AddComponent<BoxCollider>();

		// Force 450 and radius 200 push the part away from the blast point.
		GetComponent<Rigidbody>().AddExplosionForce(450, explosionPos, 200);
		// Reparented to the bike's root, so the part no longer follows the body it sat on.
		transform.parent = GameObject.Find("Stigma(Clone)").transform;

	}

}
