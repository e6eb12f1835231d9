/*
 * Song-list entry whose two handlers prepare the SpamManager and TextToList on Canvas/Merkez for
 * song number no at this entry's Tempo, one in listen mode and one in play mode. Both handlers
 * first bump the shared counter on the reklam object and, every third time, clear
 * GRYukleBaslat.yuklendi.
 */
using UnityEngine;
using UnityEngine.UI;

public class Numaram : MonoBehaviour {

    public int no;
    public string SarkiciAdi;
    public string SarkiAdi;
    public int Tempo;
    

    public void DinlemeModuAktif()
    {


        GameObject.Find("reklam").GetComponent<Sayan>().sayi += 1;
        // For example, sayi going from 2 to 3 clears yuklendi, while 3 to 4 does not; the counter
        // counts calls from every entry.
        if (GameObject.Find("reklam").GetComponent<Sayan>().sayi % 3 == 0)
        {
            GameObject.Find("reklam").GetComponent<GRYukleBaslat>().yuklendi = false;
        }
        GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().tempo = Tempo;
        GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().dinleModu = true;
        // The song name comes from the first child's Text, not from the SarkiAdi field.
        GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().SarkiAdi = this.gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text;
        // Yukle runs last, after tempo, mode and name have been assigned.
        GameObject.Find("Canvas/Merkez").GetComponent<TextToList>().Yukle(no);


    }
    public void CalmaModuAktif()
    {

        GameObject.Find("reklam").GetComponent<Sayan>().sayi += 1;
        if (GameObject.Find("reklam").GetComponent<Sayan>().sayi % 3 == 0)
        {
            GameObject.Find("reklam").GetComponent<GRYukleBaslat>().yuklendi = false;
        }
        GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().tempo = Tempo;
        // This handler matches DinlemeModuAktif except that it sets dinleModu to false.
        GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().dinleModu = false;
        GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().SarkiAdi = this.gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text;
        GameObject.Find("Canvas/Merkez").GetComponent<TextToList>().Yukle(no);


    }
}
