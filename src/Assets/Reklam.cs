/*
 * Per-song ad button that, when the device has a network connection, either plays a rewarded video
 * or grants the selection at once, depending on the text fetched by kontrolcekbaba. The object's
 * name is parsed as its number, which goes to secicisistem.numara once the ad finishes or is
 * skipped over. A finished video also stores "evet" in PlayerPrefs under this object's
 * Numaram.SarkiAdi.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;



public class Reklam : MonoBehaviour {
    public Text Yazi;
    string gameId = "YOUR_UNITY_ADS_GAME_ID";
	public string placementId = "rewardedVideo";

	public int sayi;
    public bool gosterildi;

	// Use this for initialization
	void Start () {
		// The GameObject name must be a plain integer such as "7"; any other name makes int.Parse
		// throw.
		sayi = int.Parse((this.gameObject.name).ToString());
	}
	
	// Update is called once per frame
	void Update () {
		Advertisement.IsReady(placementId);
    }

	public void ShowAd () {
		
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // Text "1" shows the ad and "2" rewards directly; any other text, including before the
            // download completes, does nothing.
            if (GameObject.Find("kontrol").GetComponent<kontrolcekbaba>().kontrolmetni == "1")
            {

                Debug.Log("gosterildi");
                ShowOptions options = new ShowOptions();
                options.resultCallback = HandleShowResult;
                Advertisement.Show(placementId, options);
            }
            else if (GameObject.Find("kontrol").GetComponent<kontrolcekbaba>().kontrolmetni == "2")
            {
                gosterildi = true;
                GameObject.Find("secici").GetComponent<secicisistem>().numara = sayi;
            }
        }
        else
        {
            Debug.Log("internet yok");
            Yazi.text = "internet yok";
        }
		
	}


	 void HandleShowResult (ShowResult result) {
		 
		 		// Only a finished video grants the reward; skipped or failed results just log.
		 		if (result == ShowResult.Finished) {
  		 if(Advertisement.isSupported) 
            {
                Advertisement.Initialize("YOUR_SECOND_UNITY_ADS_GAME_ID", false);
            }
			GameObject.Find("secici").GetComponent<secicisistem>().numara = sayi;
            PlayerPrefs.SetString(GetComponent<Numaram>().SarkiAdi, "evet");
            PlayerPrefs.Save();


			Debug.Log("finiş");
			
		} else if (result == ShowResult.Skipped) {
			Debug.LogWarning("Video was skipped - Do NOT reward the player");
		
		} else if (result == ShowResult.Failed) {
			Debug.LogError("Video failed to show");
		
		}
	}
}
