/*
 * Game-over buttons: Restart zeroes SpamManager's counters, clears zaman, sets aksinmi, then calls
 * Sifirla and Hazirla before hiding Nesne. Menu loads build scene index 1 through the older
 * Application.LoadLevel call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Replay : MonoBehaviour {
    public GameObject Manager;
    public GameObject Nesne;

	public void Restart()
    {
        Manager.GetComponent<SpamManager>().sira = 0;
        Manager.GetComponent<SpamManager>().sirano = 0;
        Manager.GetComponent<SpamManager>().sayac = 0;
        Manager.GetComponent<SpamManager>().zaman = false;
        Manager.GetComponent<SpamManager>().aksinmi = true;
        Manager.GetComponent<SpamManager>().Sifirla();
        Manager.GetComponent<SpamManager>().Hazirla();
        Nesne.SetActive(false);
        
    }

    public void Menu()
    {
        Application.LoadLevel(1);
    }

}
