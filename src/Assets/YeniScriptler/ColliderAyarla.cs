/*
 * At start, matches the BoxCollider2D size to the RectTransform sizeDelta.
 */
using UnityEngine;

public class ColliderAyarla : MonoBehaviour 
{
	void Start () 
	{
		GetComponent<BoxCollider2D>().size = GetComponent<RectTransform>().sizeDelta;
	}

}
