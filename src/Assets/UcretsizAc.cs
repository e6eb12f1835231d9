/*
 * Parses its object's name as a number; CardakliBela passes that number to secicisistem and loads
 * scene index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UcretsizAc : MonoBehaviour {

    public int sayi;

    void Start()
    {
        sayi = int.Parse(this.gameObject.name);
    }
    
    public void CardakliBela()
    {
        GameObject.Find("secici").GetComponent<secicisistem>().numara = sayi;
        Application.LoadLevel(2);
    }
}
