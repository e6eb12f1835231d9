/*
 * Every frame, chooses which of four objects are shown. With no internet, it turns on Internetyok.
 * Otherwise, UcretsizDinle and UcretsizAc are shown when PlayerPrefs holds "evet" under this
 * object's SarkiAdi, or when the "kontrol" object's text is anything but "1". When the text is
 * "1", ReklamButonu is shown instead.
 */
using UnityEngine;

public class ButonDurumu : MonoBehaviour 
{
	public GameObject UcretsizDinle;
	public GameObject UcretsizAc;
	public GameObject ReklamButonu;
	public GameObject Internetyok;

	void Update ()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			if (PlayerPrefs.GetString(GetComponent<Numaram>().SarkiAdi, "No Name") == "evet")
			{
				ReklamButonu.SetActive(false);
				UcretsizDinle.SetActive(true);
				UcretsizAc.SetActive(true);
				Internetyok.SetActive(false);
			}
			
			else

			{
				if (GameObject.Find("kontrol").GetComponent<kontrolcekbaba>().kontrolmetni == "1")
				{
					ReklamButonu.SetActive(true);
					UcretsizDinle.SetActive(false);
					UcretsizAc.SetActive(false);
					Internetyok.SetActive(false);
				}
				
				else
				{
					ReklamButonu.SetActive(false);
					UcretsizDinle.SetActive(true);
					UcretsizAc.SetActive(true);
					Internetyok.SetActive(false);
				}

				
			}
		}

		else 
		{
			// Only Internetyok changes here; the other three objects keep their last state.
			Internetyok.SetActive(true);
		}




	}
}
