/*
 * Spawns falling note objects from a song's key list on a schedule. FixedUpdate copies the shared
 * clock YeniSaniye from SpamManager. Once that clock reaches BirSonrakiSaniye while time runs at
 * scale 1, it calls Klonla. Klonla clones the prefab above the current key, fills its Hareket
 * fields and advances sira. SecilenSarkiListesi and SaniyeListesi are read in parallel by index,
 * and Hazirla must run after they are filled.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class AkorManager : MonoBehaviour {
	public GameObject projectile;
	public GameObject clone;

	public GameObject[] Notalar;
	public List<GameObject> SecilenSarkiListesi;
	public List<double> SaniyeListesi;
	public List<double> KacSaniyeBasilacak;
	public double saniye;
	public double son;
	public double tmp;
	public double KullaniciBastiginda;
	
	public double YeniSaniye;
	public double toplamSaniye;
	
	public double BirSonrakiSaniye;
	
	
	public List<GameObject> CikanTuslar;
	public List<GameObject> BasilanTuslar;
	public int sira;
	public bool bitti;
	public bool dinleModu;
	public double sayac;	  
	public bool zaman;
	public bool birkere;
	
	public int sirano;
	public bool aksinmi;
	public GameObject BasilmasiGerekenTus;
	public GameObject BirSonrakiGameobje;

	void Start () 
	{

		sirano = 0;
		sira = 0;
		sayac = 0;
		aksinmi =true;

		Notalar = GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().Notalar;
	}

	public void Hazirla()
	{
		BirSonrakiSaniye = SaniyeListesi[0];
		BirSonrakiGameobje = SecilenSarkiListesi[0];
	}

    void FixedUpdate()
    {
        // YeniSaniye still holds the value read in the previous FixedUpdate, since it is refreshed
        // only at the end of this method.
        if (YeniSaniye >= BirSonrakiSaniye && Time.timeScale==1)
        {
            Klonla();
        }

        if (SecilenSarkiListesi.Count != 0 && sirano < SecilenSarkiListesi.Count)
        {

            BasilmasiGerekenTus = SecilenSarkiListesi[sirano];
            if (sirano+1 < SecilenSarkiListesi.Count)
                BirSonrakiGameobje = SecilenSarkiListesi[sirano+1];
        }
        YeniSaniye = GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().YeniSaniye;
    }


    public void Klonla()
    {
        // sira equal to SaniyeListesi.Count means every entry has been spawned.
        if(SaniyeListesi.Count != sira && sayac == 0)
        {
            // The clone takes the key's x and this object's own y, so each note starts above its
            // key.
            Vector3 projectilePos = new Vector3(SecilenSarkiListesi[sira].GetComponent<RectTransform>().position.x, transform.position.y,0f);
            Vector2 boyut = new Vector2(50f,10f);
            try
            {

                clone = Instantiate(projectile, projectilePos, SecilenSarkiListesi[sira].GetComponent<RectTransform>().rotation);
                clone.GetComponent<RectTransform>().sizeDelta = boyut ;
                clone.transform.SetParent(GameObject.Find("Canvas/Akor").transform,true);
                
                clone.GetComponent<Hareket>().numara = System.Convert.ToInt32(SecilenSarkiListesi[sira].name);
                clone.GetComponent<Hareket>().objem = SecilenSarkiListesi[sira];

                clone.name = clone.GetComponent<Hareket>().objem.name;

                clone.GetComponent<Hareket>().saniyesi = SaniyeListesi[sira];
                sira++;
                clone = null;
                // After the last entry, sira equals the count and these reads throw. The catch
                // only logs, BirSonrakiSaniye keeps its old value, and the Count check then stops
                // further spawns.
                BirSonrakiSaniye = SaniyeListesi[sira];
                BirSonrakiGameobje = SecilenSarkiListesi[sira];

            }

            catch (System.Exception e)
            {
                Debug.Log("ufak tefek problem");
            }


        }
    }
}
