using UnityEngine;

/// <summary>
/// Swipe tracker driven by touch callbacks named with the suffix 4; prints "right" or "left" once
/// horizontal drag passes 30 units.
/// </summary>
public class MultiRole : MonoBehaviour {

	Vector4 Previous;
	Vector4 Current ;
	Vector4 Mag ;
	// Use this for initialization
	void Start () {
		
	}	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Each begin, end, cancel or stationary phase resets the accumulated drag so a swipe must be
	/// continuous.
	/// </summary>
	void Begin4(int fid, Vector2 pos)
	{
		
		Mag =  Vector2.zero ;
		Previous = pos ;
	}
	
	void Ended4(int fid , Vector2 pos)
	{
		
		Mag =  Vector2.zero ;
	}
	
	void Cancelled4(int fid , Vector2 pos)
	{
		
		Mag =  Vector2.zero ;
	}
	
	
	/// <summary>
	/// Acts only while "Fire1" is held.
	/// </summary>
	void Moved4(int fid, Vector2 pos)
	{
		
		if(Input.GetButton("Fire1") )
		{
			Current = pos ;
			
			// Uses drag accumulated before this move, so the first move after a reset never
			// triggers.
			if(Current.x>Previous.x && Mag.x>30)
			{
				print("right");
			}
			if(Current.x<Previous.x && Mag.x<-30)
			{
				print("left");
			}
			if(Current.y>Previous.y){
				
			}
			if(Current.y<Previous.y){
				
			}
			
			// Mag sums movement deltas; Begin4 sets Previous, so the first delta runs from where
			// the touch began.
			Mag = Mag + ( Current  - Previous ) ;
			Previous = Current ;
		}
	}
	
	void Stationary4(int fid, Vector2 pos)
	{
		Mag =  Vector2.zero ;
	}
	
	void OnDestroy()
	{
	}
}
