/*
 * Holds a counter on an object that survives level loads.
 */
using UnityEngine;

public class Sayan : MonoBehaviour {

	public int sayi;

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
}
