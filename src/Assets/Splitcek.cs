using UnityEngine;
using UnityEngine.UI;


public class Splitcek : MonoBehaviour {

	// Use this for initialization
	void Start () {
        

    }
    // Update is called once per frame
    void Update()
    {
        string text = this.GetComponent<Text>().text;
        string[] kelimeler = text.Split('.');

        // Only the text before the first dot is kept. For example, "12.75" shows as "12".
        this.GetComponent<Text>().text = kelimeler[0];



    }
}
