/*
 * Initializes Unity Ads with test mode on, during Awake.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ReklamYukle : MonoBehaviour {

    string gameId = "YOUR_UNITY_ADS_GAME_ID";
  	void Awake(){
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
		
	}
}
