/*
 * Swaps an intact barrel model for loose physics pieces, blasting them outward with a particle
 * effect and sound, and pushes the Stigma(Clone) body when something touches the barrel. Start
 * splits the children: all but the last two are pieces, the second-to-last holds the particle
 * system and the last is the intact model. Explode sets the static BreakBike fields so the bike
 * can break from the barrel's position, and OnEnable puts the pieces back when an exploded barrel
 * is enabled again.
 */
using UnityEngine;
using System.Collections;

public class BarrelBlast : MonoBehaviour {

	Transform[] tBarrelPieces;
	Vector3[] v3BarrelPiecesDefaultPos;

	ParticleSystem explosion;
	GameObject solo;

	bool bExploded;

	public bool finishBarrel;

	AudioSource sound;

	// Use this for initialization
	void Start () {

		// Needs at least two children; with five children, for example, indices 0 to 2 become
		// pieces and indices 3 and 4 are read below.
		tBarrelPieces = new Transform[transform.childCount - 2];
		v3BarrelPiecesDefaultPos = new Vector3[tBarrelPieces.Length];

		for(int i = 0; i < tBarrelPieces.Length; i++){
			tBarrelPieces[i] = transform.GetChild(i);
			v3BarrelPiecesDefaultPos[i] = tBarrelPieces[i].localPosition;
		}

		explosion = transform.GetChild(transform.childCount - 2).GetComponent<ParticleSystem>();
		solo = transform.GetChild(transform.childCount- 1).gameObject;

		explosion.Stop();
		ToggleBarrel(true);

		sound = transform.GetComponent<AudioSource>();

	}

	void OnEnable(){

		// Only an exploded barrel is rebuilt; each piece goes kinematic first so it stays at its
		// stored local position.
		if(bExploded){

			for(int i = 0; i < tBarrelPieces.Length; i++){

				tBarrelPieces[i].GetComponent<Rigidbody>().isKinematic = true;
				tBarrelPieces[i].localPosition = v3BarrelPiecesDefaultPos[i];
				tBarrelPieces[i].localEulerAngles = Vector3.zero;

			}

			explosion.Stop();
			bExploded = false;

		
			ToggleBarrel(true);

			if(!finishBarrel){

				gameObject.GetComponent<BoxCollider>().enabled = true;

			}

		}

	}

	void Update(){

		if(Input.GetKeyUp(KeyCode.Keypad0)){
			Explode();
		}

	}

	public void Explode(){
		
		BreakBike.bBarrelExplode = true;
		BreakBike.explosionPosition = transform.position;

		ToggleBarrel(false);

		bExploded = true;

		explosion.Play();

		sound.volume = SoundControl.fSoundLevel;
		sound.Play();

		for(int i = 0; i < tBarrelPieces.Length; i++){
			tBarrelPieces[i].GetComponent<Rigidbody>().isKinematic = false;
			tBarrelPieces[i].GetComponent<Rigidbody>().AddExplosionForce (800, transform.position + new Vector3(0, 1, 0), 5);
		}

		// A finish barrel keeps its collider enabled.
		if(!finishBarrel){

			gameObject.GetComponent<BoxCollider>().enabled = false;

		}



	}

	IEnumerator ForceOnPlayer(){

		GameObject.Find("Stigma(Clone)/Body").GetComponent<Rigidbody>().AddExplosionForce (2000, transform.position + new Vector3(0, 1.2f, 0), 20);
		yield return new WaitForEndOfFrame();

		if(!finishBarrel){

			MotorcycleController.crash = true;

		}


		yield return new WaitForEndOfFrame();
		GameObject.Find("Stigma(Clone)").GetComponent<MotorcycleController>().hips.GetComponent<Rigidbody>().AddExplosionForce (2000, transform.position + new Vector3(0, 1.2f, 0), 100);

		yield break;

	}

	void OnTriggerEnter(Collider obj){

		// Before a crash the coroutine pushes body and hips on later frames and may set the crash
		// flag; after a crash only one rigidbody is pushed, chosen by the collider's layer.
		if(obj.tag == "BodyTrigger" || obj.tag == "GrimRider" || obj.name.Contains("Bike") || obj.name.Contains("Char")){

			Explode();

				if(!MotorcycleController.crashed){

					StartCoroutine(ForceOnPlayer());
					
				}

				else{

					if(obj.gameObject.layer == 8){

						GameObject.Find("Stigma(Clone)/Body").GetComponent<Rigidbody>().AddExplosionForce (2000, transform.position + new Vector3(0, 1.2f, 0), 20);

					}

					else{

						GameObject.Find("Stigma(Clone)").GetComponent<MotorcycleController>().hips.GetComponent<Rigidbody>().AddExplosionForce (2000, transform.position + new Vector3(0, 1.2f, 0), 20);
				
					}


				}


		}




	}

	void ToggleBarrel(bool soloStatus){

		solo.gameObject.SetActive(soloStatus);
		explosion.Stop();

		for(int i = 0; i < tBarrelPieces.Length; i++){

			tBarrelPieces[i].gameObject.SetActive(!soloStatus);

		}

	}

}
