using UnityEngine;
using UnityEngine.UI;

public class PuanYazisi : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        GetComponent<Text>().text = "Point: " + GameObject.Find("Canvas/Merkez").GetComponent<SpamManager>().puan;
	}
}
