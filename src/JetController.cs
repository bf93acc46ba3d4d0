/*
 * Flies a jet from tilt, axis or on-screen joystick input. Each frame Update clamps the combined
 * input, eases stored Euler angles for the body, stabilizers, ailerons and rudders toward targets
 * taken from it, and moves the body forward by a speed value. In the air that speed follows the
 * throttle slider; on the ground it brakes or builds toward takeoff. The static Landed flag
 * chooses between air and ground behaviour and is cleared here once ground speed passes 400.
 * Public methods set the brake, roll and landing-gear state, touch callbacks and the g key drive
 * the Animator's roll booleans, and LateUpdate writes the speed and height readouts.
 */
using UnityEngine;
public class JetController : MonoBehaviour
{
	/// <summary>
	/// Working Euler angles for the body, written back whole each frame so the lerps continue from
	/// their own values rather than re-reading the transform.
	/// </summary>
	Vector3 rot;
	Vector3 srot;
	Vector3 input;
	Rect RectRolling;
	public Texture roll;
	public float UpperY;
	public float LowerY;
	
	public float speedmax;
	public Transform stablizers;
	public Transform stablizers1;
	
	public Animator F16;
	public Transform LeftAlliron,RightAlliron;
	Vector3 LArot,RArot;
	public Transform Radr,Radr2;
	Vector3 RadrRot,RadrRot2;
	public Transform joystick;
	public float sp;
	public UnityEngine.UI.Slider Throtle;
	/// <summary>
	/// Static, so all instances and later scene loads share it; Start resets it to false.
	/// </summary>
	public static bool Landed;
	bool Brake;
	public GameObject Brks;
	public ParticleSystem EngineThrust,EngineThrust2;
	public GameObject EngineButton;
	public UnityEngine.UI.Text heightText,SpeedText;

	public GameObject Ftire,Rtire,Ltire,LandGear;
	public AudioSource LandingGearSound;
	public bool RightRoll;
	public bool LeftRoll;

	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Landed=false;
		// Calibrates the accelerometer one second after start, through calliberate.
		Invoke("calliberate",1);

		// Captures the authored starting rotations so the first eased values start from the scene
		// pose instead of from zero.
		rot = transform.localEulerAngles;
		srot = stablizers.localEulerAngles;
		LArot = LeftAlliron.localEulerAngles;
		RArot = RightAlliron.localEulerAngles;
		RadrRot = Radr.localEulerAngles;
		RadrRot2 = Radr2.localEulerAngles;

		// A square whose side is 20% of the screen height, placed 2.5% of the width from the left
		// and 20% of the height from the top; on 1920x1080 that is a 216-pixel square at (48,
		// 216).
		RectRolling=new Rect(Screen.width*0.025f,Screen.height*0.2f,Screen.height*0.2f,Screen.height*0.2f);
	}

	void Begin2(int fid,Vector2 pos)
	{
	}

	void Ended2(int fid,Vector2 pos)
	{
		F16.SetBool("Multiroling",false);
		F16.SetBool("MultirolingN",false);
	}

	void Cancelled2(int fid,Vector2 pos)
	{
		F16.SetBool("Multiroling",false);
		F16.SetBool("MultirolingN",false);
	}

	void Moved2(int fid,Vector2 pos)
	{
		//Playing Rolling Animation
		if (RectRolling.Contains(pos) && transform.position.y>40)
		{
			// A touch inside the roll zone above height 40 picks the roll direction from the sign
			// of the steering input, clearing the other flag first so only one is set; zero input
			// rolls the Multiroling way.
			if(input.x>=0)
			{
				F16.SetBool("MultirolingN",false);
				F16.SetBool("Multiroling",true);
			}
			else if(input.x<0)
			{
				F16.SetBool("Multiroling",false);
				F16.SetBool("MultirolingN",true);
			}
		}
		else
		{
			// Touches outside the zone, or at height 40 or lower, stop the roll.
			F16.SetBool("Multiroling",false);
			F16.SetBool("MultirolingN",false);
		}
	}
	void Stationary2(int fid,Vector2 pos)
	{
		//Playing Rolling Animation
		if (RectRolling.Contains(pos) && transform.position.y>40)
		{
			if(input.x>=0)
			{
				F16.SetBool("MultirolingN",false);
				F16.SetBool("Multiroling",true);
			}
			else if(input.x<0)
			{
				F16.SetBool("Multiroling",false);
				F16.SetBool("MultirolingN",true);
			}
		}
		else
		{
			F16.SetBool("Multiroling",false);
			F16.SetBool("MultirolingN",false);
		}
	}

	void OnDestroy()
	{
	}
	void LateUpdate()
	{
		SpeedText.text=((int)sp).ToString()+"	"+"KN";
		// Displayed height is world y plus 300, so y 0 reads 300 ft.
		heightText.text=((int)transform.position.y+300).ToString()+"	"+"ft";
	}
	void Update()
	{
		//Restricting Screen movements
		if(transform.position.y<=LowerY && !Landed)
		{
			// Outside the vertical band the jet is put back 0.1 inside it; the lower limit does
			// not apply while Landed.
			transform.position=new Vector3(transform.position.x,LowerY+0.1f,transform.position.z);
		}
		else if(transform.position.y>=UpperY)
		{
			transform.position=new Vector3(transform.position.x,UpperY-0.1f,transform.position.z);
		}


		//Getting horizontal and vertical axis from mobile and pc
		input = (Application.platform == RuntimePlatform.Android) ?
		AccelerometerCalibrator.CalliberatedInput * 1.6f : new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);
		
		// Input comes from the calibrated accelerometer scaled by 1.6 on Android or from the
		// Horizontal and Vertical axes elsewhere; any joystick position is added on top.
		if(joystick!=null)
		{
			input += new Vector3(joystick.gameObject.GetComponent<Joystick>().position.x,joystick.gameObject.GetComponent<Joystick>().position.y,0f);

		}
		// Clamping limits combined sources to full deflection: tilt 0.8 plus joystick 0.5 gives
		// 1.0, not 1.3.
		input.x = Mathf.Clamp (input.x, -1.0f, 1.0f); 
		input.y = Mathf.Clamp (input.y, -1.0f, 1.0f); 

		//Right rolling and left rolling along z axis
		if(!Landed)
		{
			// Within one unit of the ceiling, pitch input below zero eases pitch back to level
			// instead of following the input.
			if(transform.position.y>=(UpperY-1) && input.y<0)
			{
				//Can't go up any more as want to reduseHeight
				rot.x = Mathf.LerpAngle(rot.x, 0, Time.deltaTime);
			}
			else if(sp<600)
			{
				// Below speed 600 full input targets 50 degrees of pitch; faster, it targets 75.
				rot.x = Mathf.LerpAngle(rot.x, input.y * 50, Time.deltaTime * 0.7f);
			}
			else
			{
				rot.x = Mathf.LerpAngle(rot.x, input.y * 75, Time.deltaTime * 0.7f);
			}
			// Input banking is skipped while a roll flag is set, so the roll targets below alone
			// control z.
			if(!RightRoll && !LeftRoll)
			{
				rot.z = Mathf.LerpAngle(rot.z, input.x * -85, Time.deltaTime * 1.75f);
			}
		}
		
		if(input.x!= 0)
		{
			if(!Landed)
			{
				// The target is always input.x*40 past the current heading, so the turn continues
				// while input is held: LerpAngle(a, a+40, 2*dt) adds 80*dt, about 1.33 degrees per
				// frame at 60 fps. On the ground the same rule gives 30*0.5 = 15 degrees per
				// second.
				rot.y = Mathf.LerpAngle(rot.y, input.x * 40 + rot.y, Time.deltaTime * 2);
			}
			else
			{
				rot.y = Mathf.LerpAngle(rot.y, input.x * 30 + rot.y, Time.deltaTime * 0.5f);
			}
		}


		//Speed on ground and in air
		if(!Landed)
		{
			// Above 40% throttle, speed eases toward speedmax times throttle and drag rises toward
			// 50; at lower settings drag eases toward 2.
			if(Throtle.normalizedValue>0.4f)
			{
				sp = Mathf.Lerp(sp, speedmax*Throtle.normalizedValue, Time.deltaTime * 0.5f);
				GetComponent<Rigidbody>().drag = Mathf.Lerp(GetComponent<Rigidbody>().drag, 50.0f, Time.deltaTime);
			}
			else
			{
				// With a small deltaTime the inner Lerp returns nearly 200, so at 0.3 throttle the
				// target is about speedmax*0.3 + 200, approached four times faster than in the
				// branch above.
				sp = Mathf.Lerp(sp, (speedmax*Throtle.normalizedValue)+Mathf.Lerp(200.0f, 0.0f, Time.deltaTime * 0.5f), Time.deltaTime * 2);
				GetComponent<Rigidbody>().drag = Mathf.Lerp(GetComponent<Rigidbody>().drag, 2.0f, Time.deltaTime);
			}
		}
		else
		{
			// On the ground the brake object is shown and speed decays very slowly even without
			// braking.
			Brks.SetActive(true);
			sp = Mathf.Lerp(sp, 0, Time.deltaTime * 0.0005f);
			if(Brake)
			{
				// Braking takes precedence over throttle.
				sp = Mathf.Lerp(sp, 0, Time.deltaTime*0.4f);
			}
			else if(Throtle.normalizedValue>0.05f)
			{
				// With more than 5% throttle speed builds slowly; past 400 the jet leaves the
				// ground state and hides the brake object.
				sp = Mathf.Lerp(sp, speedmax*Throtle.normalizedValue, Time.deltaTime*0.05f);
				if(sp>400)
				{
					Landed = false;
					Brks.SetActive(false);
				}
			}
			// The engine button is shown only when the jet is nearly stopped, below speed 3.
			if(sp<3)
			{
				EngineButton.SetActive(true);
			}
			else
			{
				EngineButton.SetActive(false);
			}
		}

		// Moves along the body's own forward axis at 0.2*sp units per second, so sp 500 covers 100
		// units per second.
		transform.Translate(Vector3.forward*Time.deltaTime*0.2f*sp);

		// Roll flags drive the bank to 90 or -90 degrees whether or not Landed; LeftRoll wins if
		// both are set.
		if(LeftRoll)
		{
			rot.z = Mathf.LerpAngle(rot.z, 90, Time.deltaTime * 1.75f);
		}
		else if(RightRoll)
		{
			rot.z = Mathf.LerpAngle(rot.z, -90, Time.deltaTime * 1.75f);
		}
		
		transform.localEulerAngles = rot;
		
		// Stabilizers pitch opposite to the input, up to 40 degrees.
		srot.x = Mathf.LerpAngle(srot.x, -input.y * 40, Time.deltaTime * 1.5f);
		stablizers.localEulerAngles = srot;
		if(stablizers1!=null)
		{
			stablizers1.localEulerAngles = srot;
		}
		
		//Alirrons on Left and right
		//Other wings move in opposite directions
		if(input.x>0)
		{
			// Ailerons deflect in opposite directions by up to 45 degrees and both rudders turn up
			// to 40 against the input sign; input 0.5 targets 22.5, -22.5 and -20 degrees.
			LArot.x=Mathf.LerpAngle(LArot.x,input.x*45,Time.deltaTime*1.5f);
			RArot.x=Mathf.LerpAngle(RArot.x,-input.x*45,Time.deltaTime*1.5f);
			RadrRot.y=Mathf.LerpAngle(RadrRot.y,-input.x*40,Time.deltaTime*1.5f);
			RadrRot2.y=Mathf.LerpAngle(RadrRot2.y,-input.x*40,Time.deltaTime*1.5f);
		}
		else if(input.x<0)
		{
			LArot.x=Mathf.LerpAngle(LArot.x,input.x*45,Time.deltaTime*1.5f);
			RArot.x=Mathf.LerpAngle(RArot.x,-input.x*45,Time.deltaTime*1.5f);
			RadrRot.y=Mathf.LerpAngle(RadrRot.y,-input.x*40,Time.deltaTime*1.5f);
			RadrRot2.y=Mathf.LerpAngle(RadrRot2.y,-input.x*40,Time.deltaTime*1.5f);
		}
		else
		{
			// With no sideways input every surface eases back to zero.
			LArot.x=Mathf.LerpAngle(LArot.x,0,Time.deltaTime*1.5f);
			RArot.x=Mathf.LerpAngle(RArot.x,0,Time.deltaTime*1.5f);
			RadrRot.y=Mathf.LerpAngle(RadrRot.y,0,Time.deltaTime*1.5f);
			RadrRot2.y=Mathf.LerpAngle(RadrRot2.y,0,Time.deltaTime*1.5f);
		}
		
		LeftAlliron.localEulerAngles=LArot;
		RightAlliron.localEulerAngles=RArot;
	
		Radr.localEulerAngles=RadrRot;
		Radr2.localEulerAngles=RadrRot2;
		
		
		//Rolling Animation
		if (Input.GetKey("g"))
		{
			// Holding g sets the roll boolean by input sign like the touch zone, but without the
			// height check; releasing g clears both.
			if(input.x>=0)
			{
				F16.SetBool("MultirolingN",false);
				F16.SetBool("Multiroling",true);
			}
			else if(input.x<0)
			{
				F16.SetBool("Multiroling",false);
				F16.SetBool("MultirolingN",true);
			}
		}
		else if(Input.GetKeyUp("g"))
		{
			F16.SetBool("Multiroling",false);
			F16.SetBool("MultirolingN",false);
		}


	}

	void OnCollisionEnter(Collision col)
	{
	}
	void OnCollisionExit()
	{
	}
	void OnGUIi()
	{
		// Draws the roll zone only above height 40, the same limit the touch zone uses.
		if(transform.position.y>40)
		{
			GUI.DrawTexture(RectRolling,roll);
		}
		
		//Gyro Calibration
		if (GUI.Button (new Rect (Screen.width * 0.45f, Screen.height * 0.04f, Screen.width * 0.1f, Screen.height * 0.15f), "calliberate"))
		{
			AccelerometerCalibrator.Calliberate();
		}
	}
	public void StartBrake()
	{
		// Braking only changes speed while Landed.
		Brake=true;
	}
	public void StopBrake()
	{
		Brake=false;
	}
	void calliberate()
	{
		AccelerometerCalibrator.Calliberate();
	}
	public void LandingMechanism()
	{
		// When the gear is hidden, it and the three wheels are enabled and each wheel clip is
		// played backwards from its last frame.
		if(!LandGear.activeInHierarchy)
		{
			LandingGearSound.Play();
			LandGear.SetActive(true);
			Ftire.SetActive(true);
			Rtire.SetActive(true);
			Ltire.SetActive(true);
			Rtire.GetComponent<Animation>()["Rightwheel"].normalizedTime = 1.0f;
			Rtire.GetComponent<Animation>()["Rightwheel"].speed = -1.0f;
			Rtire.GetComponent<Animation>().Play("Rightwheel");
			Ftire.GetComponent<Animation>()["FrontWheel"].normalizedTime = 1.0f;
			Ftire.GetComponent<Animation>()["FrontWheel"].speed = -1.0f;
			Ftire.GetComponent<Animation>().Play("FrontWheel");
			Ltire.GetComponent<Animation>()["LeftWheel"].normalizedTime = 1.0f;
			Ltire.GetComponent<Animation>()["LeftWheel"].speed = -1.0f;
			Ltire.GetComponent<Animation>().Play("LeftWheel");
		}
		else
		{
			// Retraction is refused while Landed; otherwise the clips play forward and
			// disableTyres hides the gear one second later.
			if(LandGear.activeInHierarchy && !Landed)
			{
				LandingGearSound.Play();
				Invoke("disableTyres",1f);
				Rtire.GetComponent<Animation>()["Rightwheel"].speed = 1.0f;
				Rtire.GetComponent<Animation>().Play();
				Ftire.GetComponent<Animation>()["FrontWheel"].speed = 1.0f;
				Ftire.GetComponent<Animation>().Play();
				Ltire.GetComponent<Animation>()["LeftWheel"].speed = 1.0f;
				Ltire.GetComponent<Animation>().Play();
			}
		}
	}
	void disableTyres()
	{
		LandGear.SetActive(false);
		Ftire.SetActive(false);
		Rtire.SetActive(false);
		Ltire.SetActive(false);
	}
	public void Left()
	{
		LeftRoll = true;
	}
	public void Right()
	{
		RightRoll = true;
	}
	public void stable()
	{
		LeftRoll = false;
		RightRoll= false;
	}
}
