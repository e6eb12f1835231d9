/*
 * Loads a built-in song. Yukle hides the menu panels, then picks TextAssets by index and parses
 * their comma-separated key names and note times into SpamManager's lists. SpamManager starts
 * playback from those lists on its next tick. Each loader also returns the raw split strings.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class TextToList : MonoBehaviour
{


    public TextAsset[] sarkiListesi;
    public TextAsset[] saniyeListesi;
    public TextAsset[] kacsaniyebasilacak;

    private int id;

   



    public void Yukle(int id)
    {
        GameObject.Find("Canvas/Panel").SetActive(false);

        GameObject.Find("Canvas/RecordPanel").SetActive(false);

        GameObject.Find("Canvas/MenuPanel").SetActive(false);

        // Both arrays share the index id, and names and times pair by position.
        // KacSaniyeBasilacakYukle is not called here.
        SarkiYukle(sarkiListesi[id]);
        SaniyeYukle(saniyeListesi[id]);
        

        

    }

    public List<string> SarkiYukle(TextAsset ta)
    {

        List<string> sarkilar = new List<string>();

        string[] sarki = ta.text.Split(',');

        foreach (var item in sarki)
        {
            sarkilar.Add(item);
        }

        for (int i = 0; i < sarkilar.Count; i++)
        {

            // Each name is resolved with GameObject.Find; a name with no matching object adds
            // null.
            GetComponent<SpamManager>().SecilenSarkiListesi.Add(GameObject.Find(sarkilar[i]));
        }

        return sarkilar;
    }


    public List<string> SaniyeYukle(TextAsset ta)
    {

        string[] saniyeler = ta.text.Split(',');
        List<string> secilenSaniyeler = new List<string>();

        foreach (var item in saniyeler)
        {
            secilenSaniyeler.Add(item);
            float saniyem = float.Parse(item);
            // Each time is shifted by 2 seconds, so 1.5 is queued as 3.5; text that float.Parse
            // cannot read throws.
            GetComponent<SpamManager>().SaniyeListesi.Add(saniyem+2);
        }



        return secilenSaniyeler;
    }

    public List<string> KacSaniyeBasilacakYukle(TextAsset ta)
    {

        string[] kacsaniye = ta.text.Split(',');
        List<string> KacSaniye = new List<string>();

        foreach (var item in kacsaniye)
        {
            KacSaniye.Add(item);
            float saniyem = float.Parse(item);
            GetComponent<SpamManager>().KacSaniyeBasilacak.Add(saniyem);
        }

        return KacSaniye;
    }
}
