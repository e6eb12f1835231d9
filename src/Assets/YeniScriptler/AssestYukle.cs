/*
 * Adds an entry to the songs panel for each file in the listeler folder under
 * Application.dataPath, numbering the entries in the order GetFiles returns them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class AssestYukle : MonoBehaviour 
{

	public string path;
	public GameObject ornek;

	void Start () 
	{
		SistemGetir();
	}

	public void SistemGetir()
	{
		  path =  Application.dataPath + "/listeler";
		DirectoryInfo klasor = new DirectoryInfo (path);
		
		try
		{
			GameObject obje;
			FileInfo[] dosyalar = klasor.GetFiles ();

			for (int i = 0; i < dosyalar.Length; i++) 
			{
				string dosyaAdi = dosyalar [i].Name;
				obje = Instantiate (ornek);
				obje.transform.SetParent(GameObject.Find("Canvas/RecordPanel/bir/songs/uc").transform,false);
				obje.transform.GetChild(0).gameObject.GetComponent<Text>().text = dosyaAdi;
				obje.GetComponent<Numaram>().no = i;
				
				char delimiter = '.';
				// A name such as a.b.c puts a in the first text and b in the second. A name with
				// no dot throws at substrings[1], and the empty catch ends the loop after that
				// entry.
				string[] substrings = dosyaAdi.Split(delimiter);



				string veri = substrings[0];
				obje.transform.GetChild(0).gameObject.GetComponent<Text>().text = veri;
				veri = substrings[1];
				obje.transform.GetChild(1).gameObject.GetComponent<Text>().text = veri;
				

				
			}
		}
		
		catch (System.Exception e)
		{
			
		}
		
		
		
		
	}
}
