/*
 * Holds a number on an object kept across level loads.
 */
using UnityEngine;

public class secicisistem : MonoBehaviour {

	public int numara;

	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
}
