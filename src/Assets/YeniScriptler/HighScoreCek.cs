/*
 * Shows once, on the first Update, the PlayerPrefs integer stored under the text before the first
 * dot in Yazi, or 0 when none is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScoreCek : MonoBehaviour 
{

	

		public Text Yazi;
		public bool birkere;
		public string Ne;

		
	void Update () 
		{
		 
		
		if (birkere == false)
		{
	

			string kacincisi = Yazi.text;
			char delimiter = '.';
			string[] substrings = kacincisi.Split(delimiter);
			string veri = substrings[0];
			GetComponent<Text>().text = PlayerPrefs.GetInt(veri,0).ToString();
		
			
				birkere = true;
				
				
		}
		

			
			
		
		}
	}
