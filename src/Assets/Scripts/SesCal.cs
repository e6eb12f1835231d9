/*
 * Plays the key's sound and calls Degistir.Degisim when the pointer enters, then
 * Degistir.GeriyeDon when it leaves.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SesCal : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler 
{ 
	public int sayim;
	void Start()
	{
		// Start throws unless the object's name is an integer.
		sayim= int.Parse(gameObject.name);
	}
	
	public void OnPointerEnter (PointerEventData eventData)
	{
		GameObject.Find("SoundManager").GetComponent<PlayManager> ().PlaySound (sayim);
		GetComponent<Degistir>().Degisim();
	}

	public void OnPointerExit (PointerEventData eventData)
	{
		GetComponent<Degistir>().GeriyeDon();
	}

}
