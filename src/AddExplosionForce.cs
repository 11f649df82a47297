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
		// Reparented so the part stays with the level object instead of the bike.
		transform.parent = GameObject.Find("Stigma(Clone)").transform;

	}

}
