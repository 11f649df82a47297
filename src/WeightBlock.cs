using UnityEngine;

public class WeightBlock : MonoBehaviour
{

    void OnTriggerEnter(Collider obj)
    {
        if (obj.tag == "BodyTrigger" || obj.tag == "GrimRider" || obj.name.Contains("Bike") || obj.name.Contains("Char"))
        {
            // Explosion centre sits 1.2 units above the block; bike gets 1000 force, hips 200,
            // both within radius 40.
            GameObject.Find("Stigma(Clone)/Bike_Body").GetComponent<Rigidbody>().AddExplosionForce(1000, transform.position + new Vector3(0.0f, 1.2f, 0.0f), 40);
            GameObject.Find("Stigma(Clone)").GetComponent<Motorcycle_Controller>().hips.GetComponent<Rigidbody>().AddExplosionForce(200, transform.position + new Vector3(0.0f, 1.2f, 0.0f), 40);

            // Sets crash only when no crash is already underway or finished, so repeated touches
            // don't restart it.
            if (!Motorcycle_Controller.crash && !Motorcycle_Controller.crashed)
            {
                Motorcycle_Controller.crash = true;
            }
        }
    }
}
