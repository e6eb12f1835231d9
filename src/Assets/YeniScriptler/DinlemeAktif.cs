/*
 * Each kontrolet call flips the dinleModu flag on SpamMerkezi's SpamManager component.
 */
using UnityEngine;

public class DinlemeAktif : MonoBehaviour 
{
	public GameObject SpamMerkezi;
	public void kontrolet()
	{
		if (SpamMerkezi.GetComponent<SpamManager>().dinleModu == true)
		{
			SpamMerkezi.GetComponent<SpamManager>().dinleModu = false;
		}

		else
		{
			SpamMerkezi.GetComponent<SpamManager>().dinleModu = true;
		}
	}
}
