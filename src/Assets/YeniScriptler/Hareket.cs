/*
 * Moves a spawned note down, scores it and plays chord tones. Trigger contacts set the scoring
 * flags and link the note to a solo note (Solom). On the kontrol zone, the note either pauses the
 * game or queues its key in the CikanTuslar lists. Each frame, a non-solo note plays its key when
 * its linked solo is pressed, or after a delay based on its time gap to the first grouped solo.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class Hareket : MonoBehaviour 
{
	bool yerlestimi;
	public GameObject Manager;
	public GameObject AkorMerkezi;
	public int numara;
	public GameObject objem;
	public Text yanlis;
	public bool bastimi;
	public bool alan;
	public bool BesPuan;
	public bool OnPuan;
	public bool Akor;
	
	
	public GameObject Solom;
	public double saniyesi;
	public bool komutver;
	public bool birkere;
	public double tmpSaniye;
	public double hesap;
	public GameObject Obje;
	public GameObject DigerObje;

	void Start () 
	{
		
		Manager = GameObject.Find("Canvas/Merkez/");
		AkorMerkezi = GameObject.Find("Akor");
		
		GetComponent<Rigidbody2D> ().velocity = new Vector3 (0, -200, 0);

		GetComponent<BoxCollider2D>().size = GetComponent<RectTransform>().sizeDelta;
	}
	public void IslemYap(GameObject BasilanTus,GameObject BirsonrakiTus)
	{
		// Scoring runs only when BirsonrakiTus is null; the first argument is not read.
		if (	(BirsonrakiTus == null))
		{
			// A paused game gives 5. With time running, BesPuan alone gives 10 and OnPuan alone
			// gives 100, and neither flag gives nothing.
			if (BesPuan == true && OnPuan == false && Time.timeScale != 0)
			{
				Manager.GetComponent<SpamManager> ().puan += 10;
			}
			
			else	 if (BesPuan == false && OnPuan == true && Time.timeScale != 0)
			{
				Manager.GetComponent<SpamManager> ().puan += 100;
			}
			
			else if (Time.timeScale == 0)
			{
				Manager.GetComponent<SpamManager> ().puan += 5;
			}
			
			Time.timeScale = 1;
			Manager.GetComponent<SpamManager> ().sirano +=1;
			bastimi = true;
			GetComponent<Image> ().enabled = false;
		}




	}

	void Update () 
	{


			if (komutver == true && birkere == false)
			{

				tmpSaniye = Manager.GetComponent<SpamManager>().YeniSaniye;
				birkere = true;

			}

			// The delay is 15 times hesap, so with hesap 0.2 the key plays once YeniSaniye is 3
			// past tmpSaniye.
			if (Manager.GetComponent<SpamManager>().YeniSaniye - tmpSaniye > hesap*15)
			{
				
				for (int i = 0;i<AkorMerkezi.GetComponent<AkorManager>().CikanTuslar.Count;i++)
					
				{
					if (AkorMerkezi.GetComponent<AkorManager>().CikanTuslar[i].name == gameObject.name)
					{
						// Numbers of 65 and above index PitchList at numara-71, others at
						// numara-48. The pitch is 2^(value/12), so a value of 12 doubles it and 0
						// leaves it unchanged.
						objem.GetComponent<AudioSource>().pitch = Mathf.Pow (2, GameObject.Find("SoundManager").GetComponent<PlayManager> ().PitchList [numara >= 65 ? numara-71 : numara-48] / 12.0f);
                        objem.GetComponent<AudioSource>().Play();
                        AkorMerkezi.GetComponent<AkorManager>().sirano++;
                        AkorMerkezi.GetComponent<AkorManager>().CikanTuslar.RemoveAt(i);
						
					}
					
					
					
				}
			}
		

		// A pressed note is destroyed unless Akor is set.
		if (bastimi == true && Akor== false)
		{
			Destroy(gameObject);	 
		}
		
		// Notes numbered 65 or more become solo notes with a fixed wide collider, which other
		// notes detect through the solo tag.
		if (numara >= 65 )
		{
			gameObject.tag = "solo";
			GetComponent<BoxCollider2D>().size = new Vector2 (1534.516f,48.90512f);
			GetComponent<BoxCollider2D>().offset  = new Vector2 (-296.9009f,-0.8361664f);
		}
		
		
		
		else
		{
			GetComponent<BoxCollider2D>().size = new Vector2 (GetComponent<BoxCollider2D>().size.x,48.90512f);
			GetComponent<BoxCollider2D>().offset = new Vector2 (-0.01968765f,-0.8361664f);
			if (Solom != null)
			{
				
				if(Manager.GetComponent<SpamManager>().Gruplar.Contains(Solom)==false)
				{
					Manager.GetComponent<SpamManager>().Gruplar.Add(Solom);
				}
				
				
				// Once the linked solo is pressed, this note plays its own key, advances
				// AkorManager.sirano, removes itself from both lists and is destroyed.
				if (Solom.GetComponent<Hareket>().bastimi == true)
				{
					objem.GetComponent<AudioSource>().pitch = Mathf.Pow (2, GameObject.Find("SoundManager").GetComponent<PlayManager> ().PitchList [numara-48] / 12.0f);
                    objem.GetComponent<AudioSource>().Play();
                    AkorMerkezi.GetComponent<AkorManager>().sirano++;
                    AkorMerkezi.GetComponent<AkorManager>().CikanTuslar.Remove(objem);
					Manager.GetComponent<SpamManager>().Gruplar.Remove(Solom);
					Solom=null;
					Destroy (gameObject);
				}
				
				
				
			}

			else if (komutver == false && Manager.GetComponent<SpamManager>().Gruplar.Count != 0)
			{
				Obje = Manager.GetComponent<SpamManager>().Gruplar[0];

				hesap = saniyesi - Obje.GetComponent<Hareket>().saniyesi;


				// komutver is set only when Gruplar[0] differs from the previous frame's entry,
				// and birkere lets tmpSaniye be captured just once.
				if(Obje != DigerObje)
				{
					komutver = true;
				}
				DigerObje = Obje;

				
			}
		}

		
		
	}
	
	
	
	
	void OnTriggerEnter2D(Collider2D other)
		
	{
		
		if (other.gameObject.tag  == "cizgi")
			
		{
			
			Destroy(gameObject);
			
			
		}
		
		
		if (other.gameObject.tag  == "solo")
			
		{
			if (other.gameObject.name != gameObject.name)
			{
				Solom = other.gameObject;
				
			}
			
		}


		if (other.gameObject.tag  == "5puan")
			
		{
			
			BesPuan = true;
			
			
		}


		if (other.gameObject.tag  == "10puan")
			
		{
			
			BesPuan = false;
			OnPuan = true;
			
			
		}

		if (other.gameObject.tag  == "kontrol")
			
		{
			// In play mode an unpressed solo note pauses the game. In listen mode every note is
			// queued in both SpamManager's and AkorManager's lists.
			if (Manager.GetComponent<SpamManager>().dinleModu == false)
			{
			if (bastimi == false && gameObject.tag == "solo")
			{

				Time.timeScale = 0;
			}

			else
			{

				AkorMerkezi.GetComponent<AkorManager>().CikanTuslar.Add(objem);
					Time.timeScale = 1;
			}
			}

			else
			{


				Manager.GetComponent<SpamManager>().CikanTuslar.Add(objem);
				AkorMerkezi.GetComponent<AkorManager>().CikanTuslar.Add(objem);
		}
			
		}


	}
	
}
