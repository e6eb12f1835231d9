/*
 * Handles one on-screen key. Touching it plays its sound at a pitch taken from
 * PlayManager.PitchList. While KayitBaslat is recording, it also logs the key, its start time and
 * its hold length into KayitBaslat's lists. Outside recording, touching the key SpamManager
 * expects advances the progress slider and notifies the clone with the same name. In SpamManager's
 * listen mode, FixedUpdate plays the keys queued in CikanTuslar on its own, and each tick also
 * sets the key colour and copies the recording flag that the pointer handlers read.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class KayitPlay : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{

    public int sayim;

    public bool kayitEdiyormu;

    public double bastigiSaniye;
    public double biraktigiSaniye;

    public List<GameObject> Bendekiler;

    public GameObject Manager;
    public GameObject AkorManager;


    public GameObject cache;
    public GameObject silinecekobje;

    public double saniye;

    public bool sescaliyormu;

    public bool saniyeBaslat;

    public bool biraktimi;

    public int SoundID;

    public int FileID;

    public GameObject KayitciBasi;


    public float deger;

    public bool dusurdegel;

    public Color Renk;

    // Use this for initialization
    void Start()
    {
        // The object name must parse as an integer or int.Parse throws; sayim - 71 indexes
        // PitchList, so a key named 71 reads entry 0.
        sayim = int.Parse(this.gameObject.name);

        Manager = GameObject.Find("Canvas/Merkez");
    }

    void FixedUpdate()
    {
        // Renk shows only while this is SpamManager's expected key, more than 4 seconds have
        // passed since Hazirla, and the name is 71 or more; otherwise the key is white.
        if (Manager.GetComponent<SpamManager>().BasilmasiGerekenTus == this.gameObject && Manager.GetComponent<SpamManager>().YeniSaniye > 4 && Convert.ToInt32(Manager.GetComponent<SpamManager>().BasilmasiGerekenTus.name) >= 71)
        {
            GetComponent<Image>().color = Renk;
        }
        else
        {
            GetComponent<Image>().color = Color.white;
        }



        kayitEdiyormu = GameObject.Find("RecordManager").GetComponent<KayitBaslat>().KayitEdiyormu;

        if (Manager.GetComponent<SpamManager>().dinleModu)
        {
            if (!GetComponent<AudioSource>().isPlaying)
            {
                GetComponent<Degistir>().GeriyeDon();
            }
            try
            {

                // Each matching entry is played, counted in sirano and on the slider, and removed.
                // Time.timeScale goes back to 1, which SpamManager.FixedUpdate needs before it
                // spawns again. Exceptions in the loop are dropped.
                for (int x = 0; x < Manager.GetComponent<SpamManager>().CikanTuslar.Count; x++)
                {
                    if (Manager.GetComponent<SpamManager>().CikanTuslar[x].name == this.gameObject.name)
                    {
                        // 2 to the power n/12 shifts pitch by n semitones, so a PitchList value of
                        // 12 gives a pitch of 2.
                        GetComponent<AudioSource>().pitch = Mathf.Pow(2, GameObject.Find("SoundManager").GetComponent<PlayManager>().PitchList[sayim - 71] / 12.0f);
                        GetComponent<AudioSource>().Play();
                        Manager.GetComponent<SpamManager>().sirano += 1;
                        Manager.GetComponent<SpamManager>().Cubuk.value += 1;
                        Manager.GetComponent<SpamManager>().CikanTuslar.RemoveAt(x);
                        GetComponent<Degistir>().Degisim();
                        Time.timeScale = 1;

                    }
                }
            }
            catch (Exception x)
            {

            }



        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {





        if (kayitEdiyormu)
        {
            GetComponent<Degistir>().Degisim();
            GetComponent<AudioSource>().pitch = Mathf.Pow(2, GameObject.Find("SoundManager").GetComponent<PlayManager>().PitchList[sayim -71] / 12.0f);
            GetComponent<AudioSource>().Play();
            // The key and KayitBaslat.fark go into parallel lists; bastigiSaniye keeps the same
            // time so OnPointerExit can work out the hold length.
            bastigiSaniye = GameObject.Find("RecordManager").GetComponent<KayitBaslat>().fark;

            GameObject.Find("RecordManager").GetComponent<KayitBaslat>().SecilenSarkiListesi.Add(this.gameObject);
            GameObject.Find("RecordManager").GetComponent<KayitBaslat>().SaniyeListesi.Add(GameObject.Find("RecordManager").GetComponent<KayitBaslat>().fark);
            GetComponent<AudioSource>().pitch = Mathf.Pow(2, GameObject.Find("SoundManager").GetComponent<PlayManager>().PitchList[sayim - 71] / 12.0f);
            GetComponent<AudioSource>().Play();
            GetComponent<Degistir>().Degisim();

        }
        else
        {
            GetComponent<Degistir>().Degisim();
            GetComponent<AudioSource>().pitch = Mathf.Pow(2, GameObject.Find("SoundManager").GetComponent<PlayManager>().PitchList[sayim - 71] / 12.0f);
            GetComponent<AudioSource>().Play();

            if (!Manager.GetComponent<SpamManager>().dinleModu)
            {
                // The expected key hands itself to the Hareket found at Canvas/Merkez plus this
                // name, which is where SpamManager.Klonla parents and names its clones.
                if (Manager.GetComponent<SpamManager>().BasilmasiGerekenTus == this.gameObject)
                {
                    Manager.GetComponent<SpamManager>().Cubuk.value += 1;
                    GameObject.Find("Canvas/Merkez/" + this.gameObject.name).GetComponent<Hareket>().IslemYap(this.gameObject, null);


                }
            }


        }
    }
    public void OnPointerExit(PointerEventData eventData)
    {

        GetComponent<Degistir>().GeriyeDon();

        if (kayitEdiyormu)
        {
            biraktigiSaniye = GameObject.Find("RecordManager").GetComponent<KayitBaslat>().fark;
            // Hold length is the exit time minus the enter time, e.g. 3.45 - 3.20 = 0.25; an exact
            // zero is stored as 0.01.
            double basmaSuresi = biraktigiSaniye - bastigiSaniye;
            if (basmaSuresi == 0)
            {
                basmaSuresi = 0.01f;
            }
            GameObject.Find("RecordManager").GetComponent<KayitBaslat>().KacSaniyeBasilacak.Add(basmaSuresi);

        }

    }




}
