using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class KlavyeTest
{
	[Fact]
	public void TusaGelinceKendiSesiniCalarVeBasiliGorunur()
	{
		Engine.Clear();
		new GameObject("Canvas").AddComponent<Klavye>();
		new GameObject("RecordManager").AddComponent<KayitBaslat>().KayitGirdisi = new GameObject("Ad").AddComponent<InputField>();
		GameObject.Find("RecordManager").GetComponent<KayitBaslat>().KayitButonu = new GameObject("Kaydet");
		GameObject.Find("Kaydet").AddComponent<Button>();
		new GameObject("SoundManager").AddComponent<PlayManager>().PitchList = new int[] { 0, 0, 4 };
		var merkez = new GameObject("Merkez");
		merkez.transform.SetParent(GameObject.Find("Canvas").transform, false);
		merkez.AddComponent<SpamManager>();
		var tus = new GameObject("73");
		tus.AddComponent<Image>();
		tus.AddComponent<AudioSource>();
		var degistir = tus.AddComponent<Degistir>();
		degistir.Aktif = new Sprite();
		degistir.Pasif = new Sprite();
		tus.AddComponent<KayitPlay>();
		Engine.Frame();

		Engine.PointerEnter(tus);
		Assert.Equal(Mathf.Pow(2, 4 / 12f), tus.GetComponent<AudioSource>().pitch);
		Assert.True(tus.GetComponent<AudioSource>().isPlaying);
		Assert.Same(degistir.Aktif, tus.GetComponent<Image>().sprite);
		Engine.PointerExit(tus);
		Assert.Same(degistir.Pasif, tus.GetComponent<Image>().sprite);
	}
}
