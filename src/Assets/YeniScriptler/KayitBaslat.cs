/*
 * Records and lists saved performances. The first KayitEt call checks the name, clears the three
 * lists and marks the start time. The second call writes the lists as comma-separated lines into a
 * folder under Application.persistentDataPath, plus an empty .MMA file. Update enables the save
 * button only while the input has text, and tracks fark, the time since recording began.
 * SistemGetir lists files as record entries and SistemSil removes them.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;
using System.IO;

public class KayitBaslat : MonoBehaviour 
{

	public bool KayitEdiyormu;
	public double saniye;
	public double tikladiSaniye;
	public double fark;
	public List<GameObject> SecilenSarkiListesi;
	public List<double> SaniyeListesi;
	public List<double> KacSaniyeBasilacak;
	public string path;
	public string KayitAdi;
	public InputField KayitGirdisi;
	public GameObject KayitButonu;
	public GameObject UyariPanel;
	public GameObject ornek;
	public GameObject YenilenecekObje;
	


	public void SistemSil()//temizle
	{
		
		
		
		
		try
		{
			// childCount stays the same through the loop because Destroy takes effect at frame
			// end, so every child present at the start is removed.
			for (int i = 0; i < GameObject.Find("Canvas/RecordPanel/bir/records/uc").transform.childCount; i++) 
			{
				Destroy(GameObject.Find("Canvas/RecordPanel/bir/records/uc").transform.GetChild(i).gameObject);
				
				
			}
			
			
			
		}
		
		catch (Exception e)
		{
			
			Debug.Log(e);
		}
		
		
		
	}
	
	
	public void SistemGetir()
	{
		path = Application.persistentDataPath;
		
		
		DirectoryInfo klasor = new DirectoryInfo (path);
		
		
		
		try
		{
			GameObject obje;
			
			// GetFiles returns files only, so the entries come from files such as the .MMA markers
			// and not from the recording folders.
			FileInfo[] dosyalar = klasor.GetFiles ();
			
			for (int i = 0; i < dosyalar.Length; i++) 
				
			{
				string dosyaAdi = dosyalar [i].Name;
				obje = Instantiate (ornek);
				obje.transform.SetParent(GameObject.Find("Canvas/RecordPanel/bir/records/uc").transform,false);
				obje.transform.GetChild(0).gameObject.GetComponent<Text>().text = dosyaAdi;
				
				
			}
		}
		
		catch (Exception e)
		{
			Debug.Log(e);
			
		}
		
		
		
		
	}
	
	
	void Update()
	
	{
		if (KayitGirdisi.text.Length > 0)
		{
			KayitButonu.GetComponent<Button>().interactable = true;
		}
		
		else
		{
			KayitButonu.GetComponent<Button>().interactable = false;
		}
		
		
		
		saniye = GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().saniye;
		fark = saniye - tikladiSaniye;
		
		
		
	}
	
	public void KayitEt()
	{
		if (KayitEdiyormu == true)
		{
			try
			{
				path = Application.persistentDataPath;
				Directory.CreateDirectory(Application.persistentDataPath+"/"+KayitAdi);
				File.Create(path+"/"+KayitAdi+".MMA").Dispose();
				
				path = Application.persistentDataPath+"/"+KayitAdi+"/";
				
				for (int i =0 ; i < SecilenSarkiListesi.Count;i++)
				{
					File.AppendAllText(path+"Notalar.txt",SecilenSarkiListesi[i].name+",");
					// The three files stay aligned by index for the loaders. KacSaniyeBasilacak
					// must be at least as long as SecilenSarkiListesi, or the write throws partway
					// through.
					File.AppendAllText(path+"Saniyeler.txt",SaniyeListesi[i]+",");
					File.AppendAllText(path+"BasmaMiktarlari.txt",KacSaniyeBasilacak[i]+",");
					
				}
				
				KayitEdiyormu = false;
				YenilenecekObje.GetComponent<VerileriGetir>().birkere = false;
				KayitGirdisi.interactable = true;
				KayitGirdisi.text = string.Empty;
				
			}
			
			catch(Exception e)
			{
				Debug.Log(e);
				
			}
			
			
			
		}
		
		else if (KayitEdiyormu == false)
		{
			KayitAdi = KayitGirdisi.text;
			
			// A name already used by a .MMA file, or one longer than 15 characters, shows the
			// warning and does not start recording.
			if(File.Exists(Application.persistentDataPath+"/"+KayitAdi+".MMA") ==true )
			{
				UyariPanel.SetActive(true);
			}
			
			else if(KayitAdi.Length > 15)
			{
				UyariPanel.SetActive(true);
			}
			
			
			else
			{
				
				tikladiSaniye = saniye;
				KayitAdi = KayitGirdisi.text;
				SecilenSarkiListesi.Clear();
				SaniyeListesi.Clear();
				KacSaniyeBasilacak.Clear();
				
				KayitEdiyormu = true;
				KayitGirdisi.interactable = false;


			}
			
			
			
			
		}
		
	}
	
}
