/*
 * Drives the motorcycle and its ragdoll rider from touch flags, keyboard axes and joystick
 * buttons. Update reads input into the accelerate, brake, left and right flags, plays lean clips,
 * shapes engine pitch, and handles the finish and crash transitions. FixedUpdate turns those flags
 * into wheel torque, drag and body tilt, and casts rays to decide whether the bike is airborne.
 * The public statics isControllable, crash, crashed and isReady carry state between scripts. Play
 * starts uncontrollable, and a crash frees the rider as a ragdoll.
 */
using UnityEngine;
[RequireComponent(typeof(Rigidbody))]
public class MotorcycleController : MonoBehaviour
{
	#region Variables
	//External Scripts
	TouchZone touchZone;
	CakeFactory cakeFactory;
	SoundControl soundControl;
	//bools
	public static bool isControllable = true;
	public static bool crash = false;
	public static bool crashed = false;
	public static bool isReady = false;
	//floats
	public float speed = 25.0F;
	public float groundRotSpeed = 110.0F;
	public float airRotSpeed = 20.0F;
	//Body Parts
	public Rigidbody body; 
	public Rigidbody frontWheel; 
	public Rigidbody rearWheel;
	public Transform tGrimRider;
	public Rigidbody hips;
	public Rigidbody spine;
	public Rigidbody head;
	public Rigidbody leftUpLeg;
	public Rigidbody leftLeg;
	public Rigidbody leftFoot;
	public Rigidbody rightUpLeg;
	public Rigidbody rightLeg;
	public Rigidbody rightFoot;
	public Rigidbody leftArm;
	public Rigidbody leftForeArm;
	public Rigidbody leftHand;
	public Rigidbody rightArm;
	public Rigidbody rightForeArm;
	public Rigidbody rightHand;
	//RaycastStuff
	RaycastHit hit;
	bool onGround = false; 
	bool inAir = false;
	//Audio
	AudioSource audioSource;
	float pitch;
	bool flip = false;
	//Movement
	bool accelerate;
	bool brake; 
	bool left;
	bool right;
	bool bLeftAnimated;
	bool bRightAnimated;
	//CameraTransform
	Transform tCameraTarget;
	//Effect Stuff
	public GameObject tailLight;
	public GameObject exhaust;
	//MiscStuff
	bool bLevelEnd;
	//CharacterStuff
	public GameObject charJacket;
	#endregion
	
	void Start()
	{
		cakeFactory = GameObject.FindGameObjectWithTag("Cake").GetComponent<CakeFactory>();
		touchZone = GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>();
		soundControl = GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>();
		
		// The Halo component is reached through reflection by name; it starts off and is lit only
		// while braking.
		tailLight.GetComponent("Halo").GetType().GetProperty("enabled").SetValue(tailLight.GetComponent("Halo"), false, null);
		// Statics outlive a scene load, so they are reset here before each ride.
		crash = false;
		crashed = false;
		isControllable = true;
		tCameraTarget = body.transform.Find("CameraTarget");
		
		// Rider limbs never hit bike parts, and bike parts never hit each other.
		Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Motorcycle"), LayerMask.NameToLayer("Ragdoll"), true);
		Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Motorcycle"), LayerMask.NameToLayer("Motorcycle"), true);
		
		audioSource = soundControl.bikeSounds[(int)BikeSounds.BikeMove];
		// With speed 25, each wheel is capped at 25 radians per second.
		frontWheel.maxAngularVelocity = rearWheel.maxAngularVelocity = speed;
		// Overrides the true set above, so the bike waits for isReady plus an accelerate input.
		isControllable = false;
		CollisionSound.bPlaySound = true;
		
		if(CakeFactory.iSelectedRider == 2)
		{
			charJacket.SetActive(true);
		}
		else
		{
			charJacket.SetActive(false);
		}
		
		tGrimRider.GetComponent<Animation>()["LeanBack_In"].speed = 1.3F;
		tGrimRider.GetComponent<Animation>()["LeanBack_Out"].speed = 1.8F;
		
		tGrimRider.GetComponent<Animation>()["LeanFront_In"].speed = 1.3F;
		tGrimRider.GetComponent<Animation>()["LeanFront_Out"].speed = 1.8F;
	}
	
	void Update()	
	{
		// The finish counts only once the bike has slowed below 0.6 along x and the level has not
		// failed.
		if(cakeFactory.GetFinishStatus() && body.velocity.x < 0.6F && !CakeFactory.bLevelFail)
		{
			isControllable = false;
			
			if(!RiderTrigger.bFinishBarrel)
			{
				tGrimRider.GetComponent<Animation>().Stop();
			}
			
			cakeFactory.CheckStarConditions();
			GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().DisplayLevelComplete();
			
			soundControl.otherSounds[(int)OtherSounds.Cheer].volume = SoundControl.fSoundLevel;
			GameObject.FindGameObjectWithTag("Sound").GetComponent<SoundControl>().Play_OtherSounds((int)OtherSounds.Cheer);
			
			soundControl.Stop_BikeSounds((int)BikeSounds.BikeIdle);
			soundControl.Stop_BikeSounds((int)BikeSounds.BikeLeave);
			soundControl.Stop_BikeSounds((int)BikeSounds.Brake);
		}
		
		// While waiting to start, any gap in animation is filled with the Idle clip, but not after
		// a crash or finish.
		if(!cakeFactory.GetFinishStatus() && !crashed && isControllable == false && !tGrimRider.GetComponent<Animation>().isPlaying)
		{
			tGrimRider.GetComponent<Animation>().Play("Idle");
		}
		
		// When the bike is not controllable, the four flags keep their last values, and the lean
		// code below still reads them.
		if(isControllable)
		{
			if(touchZone.bFlipFront || Input.GetAxisRaw("Horizontal") > 0)
			{
				right = true;
			}
			else
			{
				right = false;
			}
			
			if(touchZone.bFlipBack || Input.GetAxisRaw("Horizontal") < 0)
			{
				left = true;
			}
			else
			{
				left = false;
			}
			
			if(touchZone.bAccelerate || Input.GetAxisRaw("Vertical") > 0 || Input.GetKey(KeyCode.Joystick1Button2))
			{
				accelerate = true;
			}
			else
			{
				accelerate = false;
			}
			
			if(touchZone.bBrake || Input.GetAxisRaw("Vertical") < 0 || Input.GetKey(KeyCode.Joystick1Button1))
			{
				brake = true;
			}
			else
			{
				brake = false;
			}
		}
		else if(isReady && !cakeFactory.GetFinishStatus())
		{
			if(touchZone.bAccelerate || Input.GetAxisRaw("Vertical") > 0 || Input.GetKey(KeyCode.Joystick1Button2))
			{
				isControllable = true;
				isReady = false;
			}
		}			
		
		// The latch flags make each In clip play once on press and each Out clip once on release,
		// rather than every frame.
		if(left && !bLeftAnimated)
		{
			tGrimRider.GetComponent<Animation>().Play("LeanBack_In");	
			bLeftAnimated = true;
		}
		else if(!left && bLeftAnimated)
		{
			tGrimRider.GetComponent<Animation>().Play("LeanBack_Out");
			bLeftAnimated = false;
		}
		
		if(right && !bRightAnimated)
		{
			tGrimRider.GetComponent<Animation>().Play("LeanFront_In");	
			bRightAnimated = true;
		}
		else if(!right && bRightAnimated)
		{
			tGrimRider.GetComponent<Animation>().Play("LeanFront_Out");
			bRightAnimated = false;
		}			
			
		if(accelerate)
		{
			// Example: angular speed 25 gives sqrMagnitude 625, divided by speed 25 gives 25,
			// times deltaTime 0.02 gives 0.5, plus 0.8 gives 1.3, which clamps to 1.1.
			pitch = rearWheel.GetComponent<Rigidbody>().angularVelocity.sqrMagnitude/speed;
			pitch *= Time.deltaTime;
			pitch = Mathf.Clamp(pitch + 0.8F, 0.95F, 1.1F);
		}
		else
		{
			pitch = Mathf.Clamp(pitch - Time.deltaTime, 0.95F, 1.1F);
		}
		  
		
		// Because crashed latches, this block runs once per crash even while crash stays true.
		if(!crashed && crash)
		{
			Camera.main.GetComponent<SmoothFollow>().target = hips.transform;
			
			soundControl.otherSounds[(int)OtherSounds.Crash].volume = SoundControl.fSoundLevel;
			soundControl.Play_OtherSounds((int)OtherSounds.Crash);
			
			tGrimRider.GetComponent<Animation>().Stop();
			
			// Unfreezing every limb hands the rider to physics; only the hips collider becomes a
			// trigger.
			hips.isKinematic = spine.isKinematic = head.isKinematic = leftUpLeg.isKinematic = leftLeg.isKinematic = leftFoot.isKinematic = rightUpLeg.isKinematic = 
				rightLeg.isKinematic = rightFoot.isKinematic = leftArm.isKinematic = leftForeArm.isKinematic = leftHand.isKinematic = 
				rightArm.isKinematic = rightForeArm.isKinematic = rightHand.isKinematic = false;
			
			hips.GetComponent<Collider>().isTrigger = true;
			spine.GetComponent<Collider>().isTrigger = head.GetComponent<Collider>().isTrigger = leftUpLeg.GetComponent<Collider>().isTrigger = leftLeg.GetComponent<Collider>().isTrigger = leftArm.GetComponent<Collider>().isTrigger = rightArm.GetComponent<Collider>().isTrigger = rightForeArm.GetComponent<Collider>().isTrigger = rightLeg.GetComponent<Collider>().isTrigger = rightUpLeg.GetComponent<Collider>().isTrigger = leftForeArm.GetComponent<Collider>().isTrigger = false;
			
			//Fix rider
			hips.velocity = body.GetComponent<Rigidbody>().velocity * 5;
			// The hips take five times the bike's velocity and spin at the moment of the crash.
			hips.angularVelocity = body.GetComponent<Rigidbody>().angularVelocity * 5;
			
			hips.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			
			body.constraints = RigidbodyConstraints.None;
			
			frontWheel.GetComponent<Rigidbody>().constraints = rearWheel.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			// Moving the rider beside the body, instead of under it, stops it from following the
			// bike's transform.
			tGrimRider.parent = body.transform.parent;
			
			isControllable = false;
			crashed = true;
			
			if(!RiderTrigger.bFinishBarrel && !CakeFactory.bLevelComplete)
			{
				GameObject.FindGameObjectWithTag("GameController").GetComponent<TouchZone>().DisplayLevelFailed();
			}
			
			// Removing the wheel joints lets the wheels separate from the body.
			Destroy(rearWheel.GetComponent<ConfigurableJoint>());
			Destroy(frontWheel.GetComponent<ConfigurableJoint>());
			
			exhaust.SetActive(false);
			
			if(BreakBike.bBarrelExplode)
			{
				GetComponent<BreakBike>().ExplodeBike();
			}
			
			soundControl.Stop_BikeSounds((int)BikeSounds.BikeMove);
			
			soundControl.Stop_BikeSounds((int)BikeSounds.BikeLeave);
			soundControl.Stop_BikeSounds((int)BikeSounds.BikeIdle);
		}
		
		// This decay runs after either branch, so idle pitch settles near 0.95 minus twice
		// deltaTime. For example, at 50 fps it is 0.95 − 0.04 = 0.91.
		pitch = Mathf.Clamp(pitch - Time.deltaTime*2, 0.5F, 1.8F);
		audioSource.pitch = pitch;
	}
	
	void FixedUpdate()
	{
		if(isControllable)
		{
			if(accelerate)
			{
				// Drag is cleared so that a previous brake does not hold the wheels.
				rearWheel.drag = 0;
				frontWheel.drag = 0;
				
				// An impulse torque about −z is applied each physics step and is capped by
				// maxAngularVelocity.
				rearWheel.AddTorque(0, 0, -speed, ForceMode.Impulse);
				frontWheel.AddTorque(0, 0, -speed, ForceMode.Impulse);
				
				frontWheel.maxAngularVelocity = rearWheel.maxAngularVelocity = speed;
				
				soundControl.Play_BikeMove();
				
				soundControl.Stop_BikeSounds((int)BikeSounds.BikeStart);
				soundControl.Stop_BikeSounds((int)BikeSounds.BikeIdle);
			}
			else
			{
				soundControl.Play_BikeLeave();
			}
			
			if(brake)
			{
				// Brake drag applies only when the bike is not airborne; in the air the wheels
				// keep spinning.
				if(!inAir)
				{
					rearWheel.drag = 10;
					frontWheel.drag = 10;
				}
				else
				{
					rearWheel.drag = 0;
					frontWheel.drag = 0;
				}
				
				DustEmitter.emitDust = true;
				tailLight.GetComponent("Halo").GetType().GetProperty("enabled").SetValue(tailLight.GetComponent("Halo"), true, null);
				
				if(!inAir)
				{
					if(body.velocity.x > 0.1F)
					{
						soundControl.Play_BikeSounds((int)BikeSounds.Brake);	
					}
				}
			}
			else
			{		
				rearWheel.drag = 0;
				frontWheel.drag = 0;
				
				DustEmitter.emitDust = false;
				tailLight.GetComponent("Halo").GetType().GetProperty("enabled").SetValue(tailLight.GetComponent("Halo"), false, null);
				
				soundControl.Stop_BikeSounds((int)BikeSounds.Brake);
			}
			
			// Left wins if both are held. Time.deltaTime returns the fixed step here, so
			// groundRotSpeed 110 with a 0.02 s step gives 110×0.02×20 = 44; on the ground, right
			// uses 21 and gives 46.2.
			if(left)
			{
				if(!inAir)
				{
					body.AddTorque(0, 0, (groundRotSpeed*Time.deltaTime) * 20);
				}
				else
				{
					body.AddTorque(0, 0, (airRotSpeed*Time.deltaTime) * 20);
				}
			}
			else if(right)
			{
				if(!inAir)
				{
					body.AddTorque(0, 0, (-groundRotSpeed*Time.deltaTime) * 21);
				}
				else
				{
					body.AddTorque(0, 0, (-airRotSpeed*Time.deltaTime) * 20);
				}
			}
			
			// The ray runs along the bike's down axis and reaches 0.2 past the wheel collider's
			// half height. Hits tagged Star, CameraChange, Checkpoint or Ladder still count as
			// airborne.
			if(Physics.Raycast(rearWheel.position, -body.transform.up, out hit, (rearWheel.GetComponent<Collider>().bounds.extents.y + 0.2F)))
			{
				if(hit.collider.tag == "Ground")
				{
					onGround = true;
				}
				else
				{
					onGround = false;
				}
				
				if(hit.collider.tag != "Star" && hit.collider.tag != "CameraChange" && hit.collider.tag != "Checkpoint" && hit.collider.tag != "Ladder")
				{
					inAir = false;
				}
				else
				{
					inAir = true;
				}
			}
			else if(Physics.Raycast(frontWheel.position, -body.transform.up, out hit, (frontWheel.GetComponent<Collider>().bounds.extents.y + 0.2F)))
			{
				if(hit.collider.tag == "Ground")
				{
					onGround = true;
				}
				
				if(hit.collider.tag != "Star" && hit.collider.tag != "CameraChange" && hit.collider.tag != "Checkpoint" && hit.collider.tag != "Ladder")
				{
					inAir = false;
				}
			}
			else
			{
				// When neither ray hits, the bike is airborne, which lowers tilt torque and drops
				// brake drag.
				onGround = false;
				inAir = true;
			}
		}
	}
}
