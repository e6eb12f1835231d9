/*
 * Plays a key's sound and removes entries named like this object from SpamManager's CikanTuslar
 * list. In listen mode Update does this by itself each frame for every queued match; otherwise
 * PlaySound, when called, always plays and then does the removal. Either path sets Time.timeScale
 * back to 1.
 */
using UnityEngine;

public class Play : MonoBehaviour 
{
	public int sayim;
	GameObject Manager;

	void Start() 
	{
		Manager = GameObject.Find("Canvas/Merkez");
		// The object's name must parse as an integer; it is the sound index passed to PlayManager.
		sayim= int.Parse(gameObject.name);
	}

	void Update () 
	{
		
			if(Manager.GetComponent<SpamManager>().dinleModu == true)
			{
				for (int i =0;i<Manager.GetComponent<SpamManager>().CikanTuslar.Count;i++)
				{
					if(Manager.GetComponent<SpamManager>().CikanTuslar[i].name == gameObject.name )
					{

						GameObject.Find("SoundManager").GetComponent<PlayManager>().PlaySound(sayim);
						Manager.GetComponent<SpamManager>().CikanTuslar.RemoveAt(i);
						Time.timeScale=1;

					}
					
				}
				
			}
			
		
	}

	public void PlaySound() 
	{
		GameObject.Find("SoundManager").GetComponent<PlayManager>().PlaySound(sayim);

		if (Manager.GetComponent<SpamManager>().dinleModu == false)
		{
			for (int i =0;i<Manager.GetComponent<SpamManager>().CikanTuslar.Count;i++)
			{
				
				if(Manager.GetComponent<SpamManager>().CikanTuslar[i].name == gameObject.name )
				{
					Manager.GetComponent<SpamManager>().CikanTuslar.Remove(gameObject);
					Time.timeScale=1;
				}
				
			}
		}

	}

	public void StopSound() 
	{
	}

}
