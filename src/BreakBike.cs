/*
 * Calls BreakApart on each listed part at the static explosion position, which Start sets here and
 * BarrelBlast later overwrites.
 */
using UnityEngine;

public class BreakBike : MonoBehaviour {

	public GameObject[] bikeParts;
	public static Vector3 explosionPosition;

	public static bool bBarrelExplode;

	void Start(){

		explosionPosition = transform.position;
		bBarrelExplode = false;

	}

	public void ExplodeBike(){

		for(int i = 0; i < bikeParts.Length; i++){

			bikeParts[i].GetComponent<AddExplosionForce>().BreakApart(explosionPosition);
		}


	}


}
