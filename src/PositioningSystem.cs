using UnityEngine;
using System.Linq;
using UnityEngine.UI;

/// <summary>
/// Ranks jets by z each frame to give the player's race place; a better place than the last frame
/// counts as an overtake.
/// </summary>
public class PositioningSystem : MonoBehaviour {

	public Transform[] Jets;
	public Transform[] JetsPosZ;

	public int PlayerPos;
	public Transform Player;
	public Text Pos;

	public int CurrentPos;
	public int PreviousPos;
	public int Overtakes;

	void Start () {
	
		if (Jets.Length > 0) {
			// The last slot is always overwritten with the player, so at least one slot must be
			// reserved for it.
			Jets[(Jets.Length-1)]=GameObject.FindGameObjectWithTag("Player").transform;
		}
	

		Player = GameObject.FindGameObjectWithTag("Player").transform;
	}


	void LateUpdate () {

		for (int i=Jets.Length-1; i>=0; i--) {
			if(Jets[i]==null)
			{

				// Moves the last jet into the null slot and shrinks the array; going from the end,
				// the moved-in jet has already been checked.
				Jets[i]=Jets[Jets.Length-1];
			System.Array.Resize(ref Jets, Jets.Length -1);
			}


		}
			


		JetsPosZ = Jets.OrderBy(Jet => Jet.position.z).ToArray();

		if (Player) {

			// Highest z is place 1: with 5 jets and the player at sorted index 4, place is 5 - 4 =
			// 1.
			PlayerPos = JetsPosZ.Length - System.Array.IndexOf (JetsPosZ, Player);
						
		} 
		else {
			// Without a player the shown place is the number of jets, and no overtake can be
			// counted.
			PlayerPos=JetsPosZ.Length;
		}

Pos.text= PlayerPos.ToString();

CurrentPos=PlayerPos;

if(CurrentPos<PreviousPos && Player){
	Overtakes++;
}

PreviousPos=CurrentPos;
	}
}
