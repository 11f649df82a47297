/*
 * When a rider or bike collider enters this trigger, pushes the spawned Stigma body and hips away
 * from a point 1.2 units above the block, then flags a crash.
 */
using UnityEngine;

public class WeightBlock : MonoBehaviour
{

    void OnTriggerEnter(Collider obj)
    {
        if (obj.tag == "BodyTrigger" || obj.tag == "GrimRider" || obj.name.Contains("Bike") || obj.name.Contains("Char"))
        {
            GameObject.Find("Stigma(Clone)/Body").GetComponent<Rigidbody>().AddExplosionForce(1000, transform.position + new Vector3(0.0f, 1.2f, 0.0f), 40);
            GameObject.Find("Stigma(Clone)").GetComponent<MotorcycleController>().hips.GetComponent<Rigidbody>().AddExplosionForce(200, transform.position + new Vector3(0.0f, 1.2f, 0.0f), 40);

            // Sets crash only when no crash is underway or finished.
            if (!MotorcycleController.crash && !MotorcycleController.crashed)
            {
                MotorcycleController.crash = true;
            }
        }
    }
}
