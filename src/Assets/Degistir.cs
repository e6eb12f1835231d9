/*
 * Swaps the object's Image sprite to Aktif or back to Pasif when called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Degistir : MonoBehaviour {

	public Sprite Aktif;
	public Sprite Pasif;

	public void Degisim()
	{
		GetComponent<Image>().sprite = Aktif;
	}
	public void GeriyeDon()
	{
		GetComponent<Image>().sprite = Pasif;
	}
}
