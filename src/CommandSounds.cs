/*
 * Plays the missionComplete clip through the AudioSource on its own object.
 */
using UnityEngine;

public class CommandSounds : MonoBehaviour
{
	public AudioClip missionComplete;

	public void MissionComplete()
	{
		AudioSource source = GetComponent<AudioSource>();
		source.clip = missionComplete;
		source.Play();
	}
}
