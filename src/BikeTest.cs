/*
 * Drives a physics bike from the arrow keys: Update only records which keys are held, and
 * FixedUpdate turns those flags into wheel torque, braking drag and body tilt. Tilt torque is
 * larger on the ground than in the air, and the in-air flag is recomputed at the end of each
 * physics step from raycasts under the wheels, so it affects the next step.
 */
using UnityEngine;

public class BikeTest : MonoBehaviour {
	

	private bool bAccel;
	private bool bBrake;
	private bool bLeft;
	private bool bRight;

	public Rigidbody body;
	public Rigidbody rearWheel;
	public Rigidbody frontWheel;

	float speed = 25.0f;
	float groundRotSpeed = 110.0f;
	float airRotSpeed = 20.0f;

	bool inAir;
	bool frontInAir;

	void Start () {
		// The speed value serves both as the wheel spin cap and as the per-step torque impulse.
		rearWheel.maxAngularVelocity = speed;
		frontWheel.maxAngularVelocity = speed;
	}

	void Update () {

		if(Input.GetKeyDown(KeyCode.UpArrow)){
			bAccel = true;
		}
		else if(Input.GetKeyUp(KeyCode.UpArrow)){
			bAccel = false;
		}

		if(Input.GetKeyDown(KeyCode.DownArrow)){
			bBrake = true;
		}
		else if(Input.GetKeyUp(KeyCode.DownArrow)){
			bBrake = false;
		}

		if(Input.GetKeyDown(KeyCode.LeftArrow)){
			bLeft = true;
		}
		else if(Input.GetKeyUp(KeyCode.LeftArrow)){
			bLeft = false;
		}

		if(Input.GetKeyDown(KeyCode.RightArrow)){
			bRight = true;
		}
		else if(Input.GetKeyUp(KeyCode.RightArrow)){
			bRight = false;
		}


	}


	void FixedUpdate () {


		if(bAccel){
			rearWheel.AddTorque(0, 0, -speed, ForceMode.Impulse);
			frontWheel.AddTorque(0, 0, -speed, ForceMode.Impulse);
		}

		if(bBrake){
			rearWheel.drag = 10;
			frontWheel.drag = 10;
		}

		else{
			rearWheel.drag = 0;
			frontWheel.drag = 0;
		}

		if(bLeft){

			if(!inAir){
				body.AddTorque(0, 0, groundRotSpeed * Time.deltaTime * 10);
			}

			else{
				body.AddTorque(0, 0, airRotSpeed * Time.deltaTime * 10);
			}

		}

		if(bRight){

			if(!inAir){
				body.AddTorque(0, 0, -groundRotSpeed * Time.deltaTime * 11);
			}

			else{
				body.AddTorque(0, 0, -airRotSpeed * Time.deltaTime * 10);
			}

		}

		// While airborne a constant positive Z torque is added on top of any key input.
		if(inAir){
			body.AddTorque(0, 0, (airRotSpeed * Time.deltaTime)*5);
		}

		RaycastHit rearHit;
		if(Physics.Raycast(rearWheel.transform.position, -body.transform.up, out rearHit, rearWheel.GetComponent<Collider>().bounds.extents.y + 0.2f)){
			
			RaycastHit frontHit;
			// A rear hit on an object whose name contains Ground counts as grounded without
			// checking the front wheel.
			if(rearHit.transform.gameObject.name.Contains("Ground") || Physics.Raycast(frontWheel.transform.position, -body.transform.up, out frontHit, frontWheel.GetComponent<Collider>().bounds.extents.y + 0.2f)){
				inAir = false;
			}

			else{
				inAir = true;
			}

		}

		else{
			inAir = true;
			Debug.Log("Sadly in Air");
		}

	}

}
