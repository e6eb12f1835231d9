/*
 * Handles the saved-recording screen. The selected name in Yazi picks a folder under
 * Application.persistentDataPath that holds Notalar.txt and Saniyeler.txt. DinleModuAktif and
 * CalmaModuAktif set SpamManager's mode, tempo and song name, hide the menu panels, then load both
 * files. Only if both load does SonIslem push the notes and their times into SpamManager's lists.
 * Sil deletes a recording and rebuilds the list through KayitBaslat.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;
using System;

public class CaldiginiDinlet : MonoBehaviour 
{
	public string sarkiListesi;
	public string saniyeListesi;
	public string kacsaniyebasilacak;
	public string dosyaYolu;
	public GameObject[] EgitimCanvas;
	public GameObject StandartCanvas;
	public Text Yazi;
	public List<int> siranolar;
	public  int siraCek;
	public string[] entriesSarki;
	public string[] entriesSaniye;

	void Start () 
	{
		StandartCanvas = GameObject.Find("Canvas/Merkez");
		
	}
	public void  Sil()
	{
		// The folder name uses the text before the first dot, while the .MMA file name uses the
		// whole text.
		string kacincisi = Yazi.text;
		char delimiter = '.';
		string[] substrings = kacincisi.Split(delimiter);
		string veri = substrings[0];
		
		
		
		
		try
		{
			
			
			Directory.Delete(Application.persistentDataPath +"/"+veri+"/",true);
			File.Delete(Application.persistentDataPath +"/"+Yazi.text+".MMA");
			// SistemSil clears the record entries and SistemGetir refills them from the remaining
			// files; both are skipped if a delete throws.
			GameObject.Find("RecordManager").GetComponent<KayitBaslat>().SistemSil();
			GameObject.Find("RecordManager").GetComponent<KayitBaslat>().SistemGetir();
		}
		
		catch(System.Exception e)
		{
			
		}
		
		
	}
	
	public void DinleModuAktif()
	{
		GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().dinleModu = true;
		string kacincisi = Yazi.text;
		char delimiter = '.';
		string[] substrings = kacincisi.Split(delimiter);
		string veri = substrings[0];
		GameObject.Find("reklam").GetComponent<Sayan>().sayi = GameObject.Find("reklam").GetComponent<Sayan>().sayi + 1;

		// Every third selection (counter 3, 6, 9 and so on) resets GRYukleBaslat.yuklendi to
		// false.
		if (GameObject.Find("reklam").GetComponent<Sayan>().sayi % 3 == 0)
			{
				GameObject.Find("reklam").GetComponent<GRYukleBaslat>().yuklendi = false;
			}
		
		
		GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().tempo = 1;
		GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().SarkiAdi= veri;
		GameObject.Find("Canvas/Panel").SetActive(false);
		GameObject.Find("Canvas/RecordPanel").SetActive(false);
		GameObject.Find("Canvas/MenuPanel").SetActive(false);
		// SaniyeYukle runs only if SarkiYukle succeeded, through && short-circuiting.
		if (SarkiYukle() && SaniyeYukle())
			SonIslem();
	}

	public void CalmaModuAktif()
	{
		string kacincisi = Yazi.text;
		char delimiter = '.';
		string[] substrings = kacincisi.Split(delimiter);
		string veri = substrings[0];
		GameObject.Find("reklam").GetComponent<Sayan>().sayi = GameObject.Find("reklam").GetComponent<Sayan>().sayi + 1;

		if (GameObject.Find("reklam").GetComponent<Sayan>().sayi % 3 == 0)
		{
			GameObject.Find("reklam").GetComponent<GRYukleBaslat>().yuklendi = false;
		}
		
		GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().tempo = 1;
		GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().dinleModu = false;
		GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().SarkiAdi= veri;
		
		GameObject.Find("Canvas/Panel").SetActive(false); 
		GameObject.Find("Canvas/RecordPanel").SetActive(false);
		GameObject.Find("Canvas/MenuPanel").SetActive(false);
		if (SarkiYukle() && SaniyeYukle())
			SonIslem();
	}

	public void SonIslem()
	{
		// entriesSarki and entriesSaniye are matched by index, so Saniyeler.txt needs at least as
		// many entries as Notalar.txt.
		for (int i =  0; i < entriesSarki.Length;i++)
		{
			float deger = float.Parse(entriesSaniye[i]);
			
			
			
			// Keys whose name parses below 65 are skipped, so "60" is dropped and "70" is added.
			if(GameObject.Find(entriesSarki[i]).name == entriesSarki[i] && System.Convert.ToInt32(GameObject.Find(entriesSarki[i]).name) < 65)
			{
				continue;
				
			}

			GameObject.Find("Merkez").GetComponent<SpamManager>().SecilenSarkiListesi.Add(GameObject.Find(entriesSarki[i]));
			// Each time is shifted by 3, so a saved 1.5 becomes 4.5.
			GameObject.Find("Merkez").GetComponent<SpamManager>().SaniyeListesi.Add(deger + 3);
			
			
		}		
		
		
	}

		private bool SaniyeYukle()
	{
		
		var str = Yazi.text;
		char delimiter = '.';
		string[] substrings = str.Split(delimiter);
		string kadi = substrings[0];
		
		saniyeListesi =Application.persistentDataPath+ "/" +kadi+"/"+ "Saniyeler.txt";
		try
		{
			string line;
			StreamReader reader = new StreamReader(saniyeListesi);
			using(reader)
			{
				do 
				{
					line= reader.ReadLine();
					
					if (line != null)
					{
						// Each line replaces the array, so only the last line read is kept;
						// KayitEt writes everything on one line. TrimEnd removes the trailing
						// comma, so "1.2,3.4," gives two entries.
						entriesSaniye = line.TrimEnd(',').Split (',');
						
						if(entriesSaniye.Length > 0)
						{
							Debug.Log("ekledim");
						}
					}
				}
				while (line != null);
				reader.Close();
				return true;
			}
			
		}
		
		
		catch(System.Exception e)
		{
			// Any read failure, including a missing file, returns false so SonIslem is skipped.
			return false;
			
		}
		
	}
	
	private bool SarkiYukle()
	{
		
		var str = Yazi.text;
		char delimiter = '.';
		string[] substrings = str.Split(delimiter);
		string kadi = substrings[0];
		
		sarkiListesi = Application.persistentDataPath + "/" +kadi+"/"+ "Notalar.txt";
		try
		{
			string line;
			StreamReader reader = new StreamReader(sarkiListesi);
			using(reader)
			{
				do 
				{
					line= reader.ReadLine();
					
					if (line != null)
					{
						entriesSarki = line.TrimEnd(',').Split (',');
						
						if(entriesSarki.Length > 0)
						{
							Debug.Log("ekledim");
						}
					}
				}
				while (line != null);
				reader.Close();
				return true;
			}
			
		}
		
		
		catch(System.Exception e)
		{
			return false;
			
		}
		
	}
	
	/// <summary>
	/// Appends every value in BasmaMiktarlari.txt to SpamManager.KacSaniyeBasilacak, instead of
	/// keeping the values in a field array.
	/// </summary>
	private bool KacSaniyeBasilacak()
	{
		
		var str = Yazi.text;
		char delimiter = '.';
		string[] substrings = str.Split(delimiter);
		string kadi = substrings[0];
		
		kacsaniyebasilacak = Application.persistentDataPath + "/" +kadi+"/"+ "BasmaMiktarlari.txt";
		try
		{
			string line;
			StreamReader reader = new StreamReader(kacsaniyebasilacak);
			using(reader)
			{
				do 
				{
					line= reader.ReadLine();
					
					if (line != null)
					{
						string[] entriesSaniye = line.TrimEnd(',').Split (',');
						
						if(entriesSaniye.Length > 0)
						{
							Debug.Log("ekledim");
							float deger;
							for (int a =0 ; a< entriesSaniye.Length;a++)
							{
								// A value that fails float.Parse jumps to the catch, so values
								// already added stay in the list and the method returns false.
								deger = float.Parse(entriesSaniye[a]);
								GameObject.Find("Merkez").GetComponent<SpamManager>().KacSaniyeBasilacak.Add(deger);
								
								
							}
						}
					}
					
					
				}
				while (line != null);
				reader.Close();
				return true;
			}
			
		}
		
		
		catch(System.Exception e)
		{
			return false;
			
		}
		
	}


}
