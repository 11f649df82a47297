using UnityEngine;

public class DestroyParticles : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Also destroys a system that has not started playing yet.
		if (!gameObject.GetComponent<ParticleSystem>().isPlaying) {
			Destroy(gameObject);
		}
	}
}
