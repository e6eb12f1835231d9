/*
 * Plays back a loaded song. Once TextToList fills SecilenSarkiListesi, the first FixedUpdate calls
 * Hazirla to start a clock. Each later tick advances that clock and marks the key at sirano as the
 * one to press. When the clock reaches the next note time, Klonla spawns a coloured clone in that
 * key's column and moves sira forward. After the last note, sayac records the time, and 5*tempo
 * seconds later the end panel shows stars and stores a per-song high score in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class SpamManager : MonoBehaviour
{
    public GameObject projectile;
    public GameObject clone;


    public GameObject[] Notalar;

    public List<GameObject> SecilenSarkiListesi;
    public List<GameObject> YeniSecilenSarkiListesi;

    public List<double> SaniyeListesi;
    public List<double> YeniSaniyeListesi;


    public List<double> KacSaniyeBasilacak;

    /// <summary>
    /// Raw clock, advanced in FixedUpdate by Time.deltaTime times tempo.
    /// </summary>
    public double saniye;
    public double son;
    public double tmp;


    public double KullaniciBastiginda;
    /// <summary>
    /// Seconds since Hazirla ran; SaniyeListesi times are compared against this value.
    /// </summary>
    public double YeniSaniye;

    public double toplamSaniye;
    public double BirSonrakiSaniye;

    public GameObject BirSonrakiGameobje;
    public GameObject BasilmasiGerekenTus;


    public List<GameObject> CikanTuslar;

    public List<GameObject> BasilanTuslar;

    /// <summary>
    /// Index of the next note Klonla will spawn. It is separate from sirano, which marks the key to
    /// press.
    /// </summary>
    public int sira;

    public GameObject Bitti;

    public GameObject startPanel;

    public bool bitti;

    public bool dinleModu;

    /// <summary>
    /// YeniSaniye at the moment Klonla found no note left to spawn; while it is 0, spawning
    /// continues.
    /// </summary>
    public double sayac;
    public bool zaman;

    public GameObject UstPanel;

    public bool birkere;

    public string saniyeYazisi;

    public bool[] basilmasirasi;

    public int sirano;

    /// <summary>
    /// Ensures sayac is captured once; Start sets it true.
    /// </summary>
    public bool aksinmi;


    public int puan;

    public saat zamanci;

    public float targetTime;
    public List<double> DurdugundaSaniye;
    public List<double> BasladigindaSaniye;
    public List<double> YeniSaniyeTMP;
    public List<double> Sonfark;

    public GameObject BirSonrakiBasilmasiGerekenTus;

    public Slider Cubuk;
    public GameObject CubukTamami;

    public GameObject PointDurumu;

    public GameObject Ucyildiz;
    public GameObject Ikiyildiz;
    public GameObject BirYildiz;

    public GameObject HighScore;

    public GameObject PuanTabelasi;
    public GameObject ListenTabelasi;

    public GameObject ScoreTabelasi;

    

    
    

    public string SarkiAdi;

    public List<GameObject> Gruplar;
    public int tempo;

    public Color kirmizi;
    public Color mavi;
    public Color yesil;
    public Color turuncu;
    public Color mor;
    public Color pembe;
    public Color magenta;

    // Use this for initialization
    void Start()
    {
        
        sirano = 0;
        aksinmi = true;
        tempo = 1;


    }

    public void Hazirla()
    {
        // Starts the clock from now, gives the slider one step per note and primes the first spawn
        // time and key. Index 0 requires both lists to be non-empty.
        KullaniciBastiginda = saniye;

        


        CubukTamami.SetActive(true);
        Cubuk.maxValue = SecilenSarkiListesi.Count;
        Cubuk.value = 0;


        puan = 0;
        startPanel.SetActive(true);
        PointDurumu.SetActive(true);



        BirSonrakiSaniye = SaniyeListesi[0];
        BirSonrakiGameobje = SecilenSarkiListesi[0];


    }
    public void Sifirla()
    {


    }




    void timerEnded()
    {

    }

    void FixedUpdate()
    {



        if (dinleModu)
        {
            ScoreTabelasi.SetActive(false);
        }

        // With tempo 1 the clock runs in real time; tempo also scales the start-panel delay and
        // the end delay.
        saniye += Time.deltaTime * tempo;





        if (SecilenSarkiListesi.Count != 0 && sirano < SecilenSarkiListesi.Count)
        {

            // Once sirano reaches the list length, BasilmasiGerekenTus keeps its last value.
            BasilmasiGerekenTus = SecilenSarkiListesi[sirano];
        }


       




        if (SecilenSarkiListesi.Count != 0)
        {
            // birkere makes Hazirla run only once, on the first tick after the song list is
            // filled.
            if (birkere == false)
            {
                Hazirla();
                birkere = true;

            }
        }



        if (birkere == true)
        {
            YeniSaniye = saniye - KullaniciBastiginda;

        }



        saniyeYazisi = YeniSaniye.ToString();



        if (SaniyeListesi.Count != 0)
        {





            // For example, with sayac 40 and tempo 1 this fires when YeniSaniye exceeds 45. Only a
            // new high score clears zaman, so otherwise this block repeats every tick.
            if (zaman == true && YeniSaniye - sayac > 5 * tempo) 
            {
                Bitti.SetActive(true);
                if (dinleModu==false)
                {
                    PuanTabelasi.SetActive(true);
                    ListenTabelasi.SetActive(false);
                    // Thresholds are 30 and 70 points per note. With 10 notes, puan up to 300
                    // gives one star, 301 to 699 gives two, and 700 or more gives three.
                    if (puan <= SecilenSarkiListesi.Count * 100 / 10f * 3)
                    {


                        Ucyildiz.SetActive(false);
                        Ikiyildiz.SetActive(false);
                        BirYildiz.SetActive(true);

                    }

                    else if (puan < SecilenSarkiListesi.Count * 100 / 10f * 7 && puan > SecilenSarkiListesi.Count * 100 / 10f * 3)
                    {


                        Ucyildiz.SetActive(false);
                        Ikiyildiz.SetActive(true);
                        BirYildiz.SetActive(false);

                    }
                    else
                    {

                        Ucyildiz.SetActive(true);
                        Ikiyildiz.SetActive(false);
                        BirYildiz.SetActive(false);
                    }


                    // The best score per song lives under SarkiAdi, defaulting to 0. Only a
                    // strictly higher puan replaces it, plays the ses sound and shows HighScore.
                    if (puan > PlayerPrefs.GetInt(SarkiAdi, 0))
                    {
                        PlayerPrefs.SetInt(SarkiAdi, puan);
                        PlayerPrefs.Save();
                        GameObject.Find("ses").GetComponent<AudioSource>().Play();

                        HighScore.SetActive(true);
                        zaman = false;

                    }
                }



                
                
            }

            if (YeniSaniye >= tempo)
            {
                startPanel.SetActive(false);
            }






            // Spawning waits for the next note time and holds while Time.timeScale is not 1.
            if (YeniSaniye >= BirSonrakiSaniye && Time.timeScale == 1)
            {




                Klonla();




            }




        }



    }



    public void Klonla()
    {
        
        
        // Spawning happens only while notes remain and sayac is still 0; once sayac is set, no
        // further notes spawn.
        if (SaniyeListesi.Count != sira && sayac == 0)
        {
           

            // The clone takes the key's x position and this manager's y position.
            Vector3 pos = new Vector3(SecilenSarkiListesi[sira].GetComponent<RectTransform>().position.x, this.GetComponent<Transform>().position.y, 0);
            Vector2 boyut = new Vector2(40, 40);
            try
            {
                clone = Instantiate(projectile, pos, SecilenSarkiListesi[sira].GetComponent<RectTransform>().rotation);
                clone.GetComponent<RectTransform>().sizeDelta = boyut;
                // The clone is parented under Canvas/Merkez and named like its key, which lets
                // KayitPlay find it by path.
                clone.transform.SetParent(GameObject.Find("Canvas/Merkez").transform, true);
                clone.GetComponent<Hareket>().numara = Convert.ToInt32(SecilenSarkiListesi[sira].name);
                clone.GetComponent<Hareket>().objem = SecilenSarkiListesi[sira];
                clone.name = clone.GetComponent<Hareket>().objem.name;
                clone.GetComponent<Hareket>().saniyesi = SaniyeListesi[sira];


                // Names 71 to 77 and 78 to 83 cycle through the same colours in the same order;
                // other names keep the prefab colour.
                if (Convert.ToInt32(clone.name) == 71)
                {
                    clone.GetComponent<Image>().color = kirmizi;
                }
                else if (Convert.ToInt32(clone.name) == 72)
                {
                    clone.GetComponent<Image>().color = mavi;
                }
                else if (Convert.ToInt32(clone.name) == 73)
                {
                    clone.GetComponent<Image>().color = yesil;
                }
                else if (Convert.ToInt32(clone.name) == 74)
                {
                    clone.GetComponent<Image>().color = turuncu;
                }
                else if (Convert.ToInt32(clone.name) == 75)
                {
                    clone.GetComponent<Image>().color = mor;
                }
                else if (Convert.ToInt32(clone.name) == 76)
                {
                    clone.GetComponent<Image>().color = pembe;
                }
                else if (Convert.ToInt32(clone.name) == 77)
                {
                    clone.GetComponent<Image>().color = magenta;
                }
                else if (Convert.ToInt32(clone.name) == 78)
                {
                    clone.GetComponent<Image>().color = kirmizi;
                }
                else if (Convert.ToInt32(clone.name) == 79)
                {
                    clone.GetComponent<Image>().color = mavi;
                }
                else if (Convert.ToInt32(clone.name) == 80)
                {
                    clone.GetComponent<Image>().color = yesil;
                }
                else if (Convert.ToInt32(clone.name) == 81)
                {
                    clone.GetComponent<Image>().color = turuncu;
                }
                else if (Convert.ToInt32(clone.name) == 82)
                {
                    clone.GetComponent<Image>().color = mor;
                }
                else if (Convert.ToInt32(clone.name) == 83)
                {
                    clone.GetComponent<Image>().color = pembe;
                }


                // Names below 65 set Akor and bastimi on the clone's Hareket.
                if (Convert.ToInt32(clone.name) < 65)
                {
                    clone.GetComponent<Hareket>().Akor = true;
                    clone.GetComponent<Hareket>().bastimi = true;
                }


                sira += 1;
                clone = null;
                // After the last note, sira equals the count, so this lookup throws and is caught.
                // BirSonrakiSaniye keeps the last time, so the next tick calls Klonla again and
                // takes the else branch.
                BirSonrakiSaniye = SaniyeListesi[sira];
                BirSonrakiGameobje = SecilenSarkiListesi[sira];




            }
            catch (Exception x)
            {
                Debug.Log("ufak tefek problem");
            }


        }
        else
        {
            

            // This branch is reached once every note is spawned; sayac takes the current
            // YeniSaniye a single time, which starts the end countdown.
            zaman = true;
            if (aksinmi == true && zaman == true)
            {
                sayac = YeniSaniye;
                aksinmi = false;
            }



        }




    }






}
