/*
 * Once yuklendi is set false, shows the video placement's ad on the first Update where it is
 * ready, then sets yuklendi back.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class GRYukleBaslat : MonoBehaviour {

	public bool yuklendi = true;
	public string placementId = "video";

	void Update () {
		if (yuklendi == false && Advertisement.IsReady(placementId))
		{
			Advertisement.Show(placementId, new ShowOptions());
			yuklendi = true;
		}
	}
}
