/*
 * Spawns an impact effect at each collision's first contact point, turned to face this object, and
 * plays a bone sound limited by a shared timer.
 */
using UnityEngine;

public class CollisionSound : MonoBehaviour {
	public static bool bPlaySound;
	public GameObject effect;
	GameObject particles;
	/// <summary>
	/// Static, so every instance drains it in Update: with one instance, 1 falls to 0 in 4 s.
	/// </summary>
	public static float fTimer;
	
	private void Update() {
		fTimer -= Time.deltaTime/4f;
	}


	private void OnCollisionEnter(Collision obj) {
	
		particles = Instantiate<GameObject>(effect, obj.contacts[0].point, Quaternion.identity);
		particles.transform.LookAt (transform.position);
		particles.transform.eulerAngles += new Vector3 (-90f, 0f, 0f);

		if (bPlaySound && fTimer <= 0f) {
			GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().Play_Bones();
			fTimer = 1f;
		}
	
	}
}
