/*
 * Two handlers that hide or show the assigned Panel object.
 */
using UnityEngine;

public class PanelKapat : MonoBehaviour {

    public GameObject Panel;

    public void Kapat()
    {
        Panel.SetActive(false);
    }
    public void Ac()
    {
        Panel.SetActive(true);
    }
}
