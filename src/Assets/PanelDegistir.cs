/*
 * Tab-style switch: when Objem is hidden, Degistir hides DigerObje, shows Objem, and gives this
 * button the Aktif sprite and DigerPanel the Pasif one.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDegistir : MonoBehaviour {

	public GameObject Objem;
	public GameObject DigerObje;
	public GameObject DigerPanel;
	public Sprite Aktif;
	public Sprite Pasif;

    public void Degistir()
    {
        if (Objem.activeSelf == false)
        {
            DigerObje.SetActive(false);
            Objem.SetActive(true);
            GetComponent<Image>().sprite = Aktif;
            DigerPanel.GetComponent<Image>().sprite = Pasif;
        }
    }
}
