/*
 * At Start, downloads a control text into kontrolmetni, which Reklam.ShowAd reads to choose its
 * behaviour, then initializes Unity Ads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class kontrolcekbaba : MonoBehaviour {

    public string kontrolmetni;

    void Start()
    {

        StartCoroutine(GetText());
    }

    IEnumerator GetText()
    {
        WWW www = new WWW("http://control.example/saksafon/kontrol.txt");
        yield return www;
        Debug.Log(www.text);
        kontrolmetni = www.text.ToString();
        Advertisement.Initialize("YOUR_SECOND_UNITY_ADS_GAME_ID", false);

    }
    public void Ac()
    {
        // The same fetched text is also opened as a URL.
        Application.OpenURL(kontrolmetni);
    }
}
