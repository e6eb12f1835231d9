/*
 * Every frame, sets this Text to "Recording!" or "Record" from KayitBaslat.KayitEdiyormu on the
 * RecordManager object.
 */
using UnityEngine;
using UnityEngine.UI;

public class KayitYazisi : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if (GameObject.Find("RecordManager").GetComponent<KayitBaslat>().KayitEdiyormu)
        {
            GetComponent<Text>().text = "Recording!";
        }
        else
        {
            GetComponent<Text>().text = "Record";
        }
	}
}
