/*
 * Emits dust at rate 4 only while touching a collider whose name contains Ground and while the
 * shared emitDust flag is on.
 */
using UnityEngine;

public class DustEmitter : MonoBehaviour {
	public static bool emitDust;
	private bool entered;
	private ParticleSystem particles;

	private void Start () {
		// The flag is static and shared by all instances; each instance's Start clears it.
		emitDust = false;
		entered = false;
		particles = transform.GetChild(0).GetComponent<ParticleSystem>();
		particles.emissionRate = 0f;
	}

	private void Update () {
		if (entered && emitDust) {
			particles.emissionRate = 4f;
		}else {
			particles.emissionRate = 0f;
		}
	}

	private void OnTriggerEnter (Collider obj) {
		if (obj.name.Contains ("Ground")) {
			entered = true;
		}
	}

	private void OnTriggerExit (Collider obj) {
		if (obj.name.Contains ("Ground")) {
			entered = false;
		}
	}
}
