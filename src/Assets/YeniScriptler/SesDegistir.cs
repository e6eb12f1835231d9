/*
 * Plays the object's Animation when PlaySound is called.
 */
using UnityEngine;

public class SesDegistir : MonoBehaviour {


	public int sayim;
	
	void Start()
	{
		sayim= int.Parse(gameObject.name);
	}
	
	public void PlaySound() 
	{
		GetComponent<Animation>().Play ();	

	}
}
