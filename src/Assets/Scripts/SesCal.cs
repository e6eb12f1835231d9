using UnityEngine;
using UnityEngine.EventSystems;

public class SesCal : MonoBehaviour ,IPointerEnterHandler, IPointerExitHandler 
{ 
	public int sayim;
	void Start()
	{
		sayim= int.Parse(gameObject.name);
	}
	
	public void OnPointerEnter (PointerEventData ars)
	{
		GameObject.Find("SoundManager").GetComponent<PlayManager> ().PlaySound (sayim);
		GetComponent<Degistir>().Degisim();
	}

	public void OnPointerExit (PointerEventData ars)
	{
		GetComponent<Degistir>().GeriyeDon();
	}

}
