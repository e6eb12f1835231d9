/*
 * Plays the attached AudioSource at a pitch picked from PitchList by index, stopping and
 * restarting it first if already playing.
 */
using UnityEngine;

public class PlayManager : MonoBehaviour 
{

	private int FileID;
	private int SoundID;

	public bool caliyormu;

	public int[] PitchList;

	public void PlaySound(int sayiNo) 
	{

		if (caliyormu == true)
		{
			GetComponent<AudioSource>().Stop();
			GetComponent<AudioSource>().Play();
			// Turns a semitone offset into a pitch ratio: an entry of 12 gives 2 (one octave up),
			// 0 gives 1.
			GetComponent<AudioSource>().pitch = Mathf.Pow (2,PitchList[sayiNo]/12.0f); 
			caliyormu = true;
			
		}

		else 
		{
			GetComponent<AudioSource>().Play();


			GetComponent<AudioSource>().pitch = Mathf.Pow (2,PitchList[sayiNo]/12.0f); 
			caliyormu = true;
		}

	}
}
