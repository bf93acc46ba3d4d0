/*
 * Each LateUpdate this object copies the jet's local position, pushes the jet forward by sp, and
 * casts rays (ahead, down and to both sides) to raise warning flags. The flags steer the Euler
 * angles in rot through LerpAngle, and the final rot is written to the jet. Speed eases between
 * speedMin and speedMax, and a sideways bound resets the jet. Start needs jet assigned, and rot
 * begins from the jet's own angles.
 */
using UnityEngine;

public class PositionFollow : MonoBehaviour {

public bool HeightWarning;
public bool HeightWarning2;
	RaycastHit hit;
	RaycastHit hitR;
	RaycastHit hitL;
	RaycastHit jhit;
public bool RightWarning;
	RaycastHit hitRight;
public bool LeftWarning;
	RaycastHit hitLeft;
	RaycastHit hitDown;
public Vector3 rot;
public int HeightLimit;
public GameObject jet;
public float speedMax;
public float speedMin;
public float sp;
bool bridgeAhead;
bool pillarAhead;

	void Start() {
		rot = jet.transform.localEulerAngles;
		sp = 0;
	}
	void LateUpdate () {
if(jet){
		transform.localPosition = jet.transform.localPosition + new Vector3 (0, 0, 0);

		// Moves sp * deltaTime units per frame, applied in the jet's local axes; sp 100 at 60 fps
		// gives about 1.67 units.
		jet.transform.Translate(transform.forward * Time.deltaTime * sp);
	

//-------------------------------------------------for FORWARD
if(Physics.Raycast(jet.transform.position,jet.transform.forward,out jhit,300)){

// A "brg" hit within 300 ahead sets bridgeAhead, which later forces either a level reset or a
// -65 pitch.
if(jhit.collider.gameObject.tag=="brg"){
	bridgeAhead=true;
}
else{bridgeAhead=false;}

// A pillar steers the same way as LeftWarning further down.
if(jhit.collider.gameObject.tag=="pillar"){
	pillarAhead=true;
} 
else{pillarAhead=false;}

// Any hit within 300 ahead sets this, whatever the tag.
HeightWarning2=true;
}	
else{
	bridgeAhead=false;
	pillarAhead = false;
	HeightWarning2=false;
}
//--------------------------------for FWD
		if(Physics.Raycast(transform.position,transform.forward,out hit,650)){
		} 
		else{
			// HeightWarning is cleared only when the 650 ray misses and set only when the 150 down
			// ray hits, so if the forward ray hits and the down ray misses it keeps last frame's
			// value.
			HeightWarning=false;
		}

		if(Physics.Raycast(transform.position,-transform.up,out hitDown,150)){
			HeightWarning=true;
		}


//-----------------------------------------------	
	if(HeightWarning || HeightWarning2){
//--------------------------------------	

if(jet.transform.position.y < HeightLimit + 45){
	// The lerp factor deltaTime*0.7 at 60 fps is about 0.0117, so each frame closes roughly 1.2%
	// of the gap to -45.
	rot.x=Mathf.LerpAngle(rot.x,-45,Time.deltaTime*0.7f);
}	
			else{
	rot.x=Mathf.LerpAngle(rot.x,0,Time.deltaTime);

				float llen=Mathf.Infinity;
				float rlen=Mathf.Infinity;

			// Both side rays are unlimited here; a miss leaves that side's length infinite, so the
			// open side counts as the farther one.
			if(Physics.Raycast(transform.position,transform.right,out hitRight)){
rlen=hitRight.distance;
			} 

			if(Physics.Raycast(transform.position,-transform.right,out hitLeft)){
llen=hitLeft.distance;

			}
				// A tie, including both sides open, takes the else branch.
				if(rlen>llen){
rot.y=(Mathf.LerpAngle(rot.y,42,Time.deltaTime*2f));
rot.z=(Mathf.LerpAngle(rot.z,-82,Time.deltaTime*2f));
				}
				else{
rot.y=Mathf.LerpAngle(rot.y,-42,Time.deltaTime*2f);
rot.z=Mathf.LerpAngle(rot.z,82,Time.deltaTime*2f);
				}

}
//-------------------------------
	}
	else{
		// This test uses this object's height, not the jet's.
		if(transform.position.y > HeightLimit  - 80){
			rot.x=Mathf.LerpAngle(rot.x,45,Time.deltaTime*0.7f);
		}
		else{
	rot.x=Mathf.LerpAngle(rot.x,0,Time.deltaTime);
		}
	}

// Applied after the pitch lerps, so a bridge overrides them: a pitch already beyond ±7 is zeroed
// along with yaw and roll, otherwise pitch jumps straight to -65.
if(bridgeAhead){
if(rot.x>7f || rot.x< -7f ){
	rot.x=0;
	rot.y=0;
	rot.z=0;
}
else if(rot.x<7 || rot.x>-7){
	rot.x=-65 ;
}
}
	//---------------------------------------------

			if(Physics.Raycast(transform.position,transform.right,out hitRight,32)){
		// These short 32-unit rays overwrite hitRight and hitLeft from the unlimited casts above.
		RightWarning=true;
			} 
			else{
				RightWarning=false;
			}
			
		if(Physics.Raycast(transform.position,-transform.right,out hitLeft,32)){
		LeftWarning=true;
			} 
			else{
				LeftWarning=false;
			}
				

			// A right warning wins over left or pillar. This runs after the height branch, so
			// rot.y and rot.z can be lerped twice in one frame.
			if(RightWarning){
rot.y=Mathf.LerpAngle(rot.y,-42,Time.deltaTime*3);
rot.z=Mathf.LerpAngle(rot.z,82,Time.deltaTime*3);
			}
			else if(LeftWarning || pillarAhead){
rot.y=Mathf.LerpAngle(rot.y,42,Time.deltaTime*3);
rot.z=Mathf.LerpAngle(rot.z,-82,Time.deltaTime*3);
			}
		else{
rot.y=Mathf.LerpAngle(rot.y,0,Time.deltaTime*0.3f);
rot.z=Mathf.LerpAngle(rot.z,0,Time.deltaTime*0.3f);
		}
//----------------------------USING SP TO CONTROL TRANSLATE MOTION

		if(!HeightWarning && !RightWarning && !LeftWarning){
			sp=Mathf.Lerp(sp,speedMax,Time.deltaTime*2f);
		}
		else{
			sp=Mathf.Lerp(sp,speedMin,Time.deltaTime*4f);

		}
//----------------------------LIMITS SIDEWAYS
		
		jet.transform.localEulerAngles = rot;
		// Past ±450 on local x, the jet is put back at x 0, y 400, keeping its z.
		if(jet.transform.localPosition.x>450 || jet.transform.localPosition.x < -450){
			jet.transform.localPosition=new Vector3(0,400,jet.transform.localPosition.z);
		}
}
	}
}
