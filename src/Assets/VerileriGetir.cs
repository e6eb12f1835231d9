/*
 * On its first Update only, has RecordManager's KayitBaslat run SistemSil then SistemGetir;
 * setting birkere blocks later repeats.
 */
using UnityEngine;

public class VerileriGetir : MonoBehaviour {

    public bool birkere;

    public bool durum;

    void Start ()
    {
        
		
	}
	
	
	void Update ()
    {


        if (birkere==false)
        {
            GameObject.Find("RecordManager").GetComponent<KayitBaslat>().SistemSil();
            GameObject.Find("RecordManager").GetComponent<KayitBaslat>().SistemGetir();
            birkere = true;
        }

        


    }
}
