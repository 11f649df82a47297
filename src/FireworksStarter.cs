/*
 * Switches paired left and right legacy particle emitters on one pair at a time and turns them all
 * off together.
 */
using UnityEngine;
using System.Collections;

public class FireworksStarter : MonoBehaviour {
	public ParticleEmitter[] leftFireworks;
	public ParticleEmitter[] rightFireworks;
	
	private void Start () {
		// rightFireworks is indexed up to leftFireworks.Length, so it needs at least as many
		// entries.
		for (int i = 0; i < leftFireworks.Length; i++) {
			leftFireworks[i].emit = false;
			rightFireworks[i].emit = false;
		}
	}
	
	public void StartFireworks () {
		StartCoroutine(FireworksDisplay());
	}

	public void StopFireworks () {
		for (int i = 0; i < leftFireworks.Length; i++) {
			leftFireworks[i].emit = false;
			rightFireworks[i].emit = false;
		}
	}

	private IEnumerator FireworksDisplay () {
		// Turns on one pair every 0.5 s, so n pairs are all on after about (n-1)*0.5 s.
		for (int i = 0; i < leftFireworks.Length; i++) {
			leftFireworks[i].emit = true;
			rightFireworks[i].emit = true;
			yield return new WaitForSeconds (0.5f);
		}
	}
}
