/*
 * Moves a UI marker toward the screen position of the object tagged Player, offset by fractions of
 * the screen width and height. It follows vertically only while the player is in the lower 40% of
 * the screen; otherwise it holds its current height.
 */
using UnityEngine;

public class anchorpositionFollow : MonoBehaviour 
{
	
	private GameObject Player;
	public float xDeviation;  
	public float yDeviation;
	/// <summary>
	/// Delay times deltaTime is the Lerp fraction per step, clamped to 1, so larger values follow
	/// faster.
	/// </summary>
	public float Delay;
	private Vector2 markerPos;

	// Use this for initialization
	void Start () 
	{
		Player=GameObject.FindGameObjectWithTag("Player");
		markerPos=gameObject.GetComponent<RectTransform>().position;
	}


	// Update is called once per frame 
	void FixedUpdate ()
	{ 
		if(Player)
		{if(Camera.main.WorldToScreenPoint(Player.transform.position).y<Screen.height*0.4f)
			{
				markerPos=Vector2.Lerp(markerPos,new Vector2(Camera.main.WorldToScreenPoint(Player.transform.position).x+xDeviation*Screen.width,Camera.main.
					                                   WorldToScreenPoint(Player.transform.position).y+Screen.height*yDeviation),Time.deltaTime*Delay);
			}
			else
			{
				markerPos=Vector2.Lerp(markerPos,new Vector2(Camera.main.WorldToScreenPoint(Player.transform.position).x+xDeviation*Screen.width,gameObject.GetComponent<RectTransform>().position.y),Time.deltaTime*Delay);
			}
		}
		gameObject.GetComponent<RectTransform>().position=markerPos;
	}
}
