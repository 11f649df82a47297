// Stand-in for Unity's standard asset SmoothFollow: each LateUpdate it places its object `distance`
// behind the target, along its own heading, and `height` above it, and looks at the target.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;

	void LateUpdate()
	{
		if (!target) return;
		Quaternion qHeading = Quaternion.Euler(new Vector3(0f, transform.eulerAngles.y, 0f));
		transform.position = target.position - qHeading * Vector3.forward * distance + Vector3.up * height;
		transform.LookAt(target.position);
	}
}
