/*
 * Steers a jet kept inside a box of local x and y positions instead of flying it forward. Input
 * from the accelerometer, axes or a joystick is clamped, tilts the body and control surfaces
 * toward eased Euler targets, and slides the transform sideways and vertically, after which the
 * position is clamped back into the bounds. An object tagged Player also starts a random roll
 * animation on a timer, and the touch callbacks clear the roll booleans shortly after a touch ends
 * or rests.
 */
using UnityEngine;
public class JetController1 : MonoBehaviour
{
	Vector3 rot;
	Vector3 srot;
	Vector3 input;
	public Texture roll;
	public float UpperY;
	public float LowerY;
	public float UpperX;
	public float LowerX;
	
	public float speedmin;
	public float speedmax;
	public Transform stablizers;
	public Transform stablizers1;
	
	public Animator F16;
	public Transform LeftAlliron,RightAlliron;
	Vector3 LArot,RArot;
	public Transform Radr,Radr2;
	Vector3 RadrRot,RadrRot2;
	public Transform joystick;
	Vector2 Mag,Previous,Current;

	void Start()
	{
		// With no second rudder assigned, both rudder updates act on the same transform.
		if(Radr2==null)
		{
			Radr2=Radr;
		}

		rot = transform.localEulerAngles;
		srot = stablizers.localEulerAngles;
		LArot = LeftAlliron.localEulerAngles;
		RArot = RightAlliron.localEulerAngles;
		RadrRot = Radr.localEulerAngles;
		RadrRot2 = Radr2.localEulerAngles;

		// The accelerometer is calibrated now and again half a second later.
		Invoke("callib",0.5f);
		
		AccelerometerCalibrator.Calliberate();

		if(gameObject.tag=="Player")
		{
			// First roll after 10 seconds; the interval is drawn once from the integers 10 to 14
			// and kept for the rest of the run.
			InvokeRepeating("Rolling",10,Random.Range (10,15));
		}
	}
	void Rolling()
	{
		// Integer Random.Range excludes its upper bound, so direction is 0 or 1.
		int direction = Random.Range (0,2);

		if(direction==0)
		{
			F16.SetBool("MultirolingN",false);
			F16.SetBool("Multiroling",true);
		}
		else
		{
			F16.SetBool("MultirolingN",true);
			F16.SetBool("Multiroling",false);
		}
		// Each roll is cleared three seconds later.
		Invoke("ResetAnimator",3);
	}
	void Begin2(int fid,Vector2 pos)
	{
		Mag = Vector2.zero;
	}
	
	void Ended2(int fid,Vector2 pos)
	{

		// Roll booleans are cleared 1.5 seconds after the touch ends.
		Invoke("ResetAnimator",1.5f);
		Mag = Vector2.zero;
	}
	
	void Cancelled2(int fid,Vector2 pos)
	{

		Invoke("ResetAnimator",1.5f);
		Mag = Vector2.zero;
	}

	void Moved2(int fid,Vector2 pos)
	{
		// While Fire1 is held, Mag accumulates the touch movement since the previous position.
		if (Input.GetButton("Fire1"))
		{
		Current = pos;
			Mag = Mag + (Current-Previous);
			Previous = Current;
		}
	}
	void Stationary2(int fid,Vector2 pos)
	{
		Invoke("ResetAnimator",1.5f);
		Mag = Vector2.zero;
	}

	void OnDestroy()
	{
	}

	void ResetAnimator()
	{
		F16.SetBool("Multiroling",false);
		F16.SetBool("MultirolingN",false);
	}
	void Update()
	{
		//Getting horizontal and vertical axis from mobile and pc
		input = (Application.platform == RuntimePlatform.Android) ?
		AccelerometerCalibrator.CalliberatedInput*4 : new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0);
		
		// Accelerometer input is scaled by 4 here; any joystick position is added before clamping.
		if(joystick)
		{
			input += new Vector3(joystick.gameObject.GetComponent<Joystick>().position.x,joystick.gameObject.GetComponent<Joystick>().position.y,0f);
		
		}
		input.x = Mathf.Clamp (input.x, -1.0f, 1.0f); 
		input.y = Mathf.Clamp (input.y, -1.0f, 1.0f); 
		
		//Right rolling and left rolling along z axis

		rot.x = Mathf.LerpAngle(rot.x, input.y * 50, Time.deltaTime * 1);
		// Full sideways input banks 45 degrees; this controller never changes heading.
		rot.z = Mathf.LerpAngle(rot.z, input.x * -45, Time.deltaTime * 2);
		
		transform.localEulerAngles = rot;
		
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
			LArot.x=Mathf.LerpAngle(LArot.x,0,Time.deltaTime*1.5f);
			RArot.x=Mathf.LerpAngle(RArot.x,0,Time.deltaTime*1.5f);
			RadrRot.y=Mathf.LerpAngle(RadrRot.y,0,Time.deltaTime*1.5f);
			RadrRot2.y=Mathf.LerpAngle(RadrRot2.y,0,Time.deltaTime*1.5f);
		}
		
		LeftAlliron.localEulerAngles=LArot;
		RightAlliron.localEulerAngles=RArot;
		
		Radr.localEulerAngles=RadrRot;
		Radr2.localEulerAngles=RadrRot2;


		float zp=transform.localPosition.z;
		if(input.x!=0)
		{
			// Sideways moves start only while x is inside the bounds, at 75 units per second at
			// full input.
			if(transform.localPosition.x >= LowerX)
			{
				if(transform.localPosition.x <= UpperX)
				{
					float yp=transform.localPosition.y;
					transform.Translate(Vector3.right*input.x*Time.deltaTime*75);
					// Height and depth are restored after the sideways move, because Translate is in
					// local axes and a banked or pitched jet would drift vertically and forward.
					transform.localPosition=new Vector3(transform.localPosition.x,yp,zp); 
				}
			}
		}
		if(input.y!=0)
		{
			if(transform.localPosition.y >= LowerY)
			{
				if(transform.localPosition.y <= UpperY)
				{
					float xp=transform.localPosition.x;
					// Positive vertical input moves down, at 25 units per second at full input.
					transform.Translate(Vector3.down*input.y*Time.deltaTime*25);
					// x and z are restored after the vertical move for the same reason as above.
					transform.localPosition=new Vector3(xp,transform.localPosition.y,zp); 
				}
			}
		}




		// x is clamped exactly onto a bound, so the inside check above still passes next frame; y
		// is held 0.1 inside, so LowerY 0 ends at 0.1.
		if(transform.localPosition.x<=LowerX)
		{
			transform.localPosition=new Vector3(LowerX,transform.localPosition.y,transform.localPosition.z);
		}
		if(transform.localPosition.x>=UpperX)
		{
			transform.localPosition=new Vector3(UpperX,transform.localPosition.y,transform.localPosition.z);
		}
		
		if(transform.localPosition.y<=LowerY)
		{
			transform.localPosition=new Vector3(transform.localPosition.x,LowerY+0.1f,transform.localPosition.z);
		}
		else if(transform.localPosition.y>=UpperY)
		{
			transform.localPosition=new Vector3(transform.localPosition.x,UpperY-0.1f,transform.localPosition.z);
		}
	}

	void OnCollisionEnter(Collision col)
	{

	}
	void OnCollisionExit()
	{

	}
	void OnGUI()
	{
	}
	void callib()
	{
		AccelerometerCalibrator.Calliberate();
	}
}
