// The start: the game's one scene, built in code since scenes are not written. Each object is there because a
// script finds it or a field needs it; sprites are blank placeholders.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Program
{
	/// <summary>
	/// Every Degistir and PanelDegistir shares these two, so a key or tab is lit or not by which of
	/// them its Image holds; their names are what show prints for a sprite.
	/// </summary>
	static readonly Sprite aktif = new Sprite { name = "Aktif" }, pasif = new Sprite { name = "Pasif" };

	// Levels 0, 1 and 2 are this one scene.
	public static void Sahne(int seviye)
	{
		// Built anew for each level, since Engine.Frame destroys every root not kept before
		// calling this; the three prefabs are taken out of the roots, so only their Instantiate
		// copies run scripts or collide.
		var nota = Engine.Prefab(Yap("Nota", null));
		nota.AddComponent<Image>();
		nota.AddComponent<Rigidbody2D>();
		nota.AddComponent<BoxCollider2D>();
		nota.AddComponent<Hareket>();
		var sarki = Engine.Prefab(Yap("Sarki", null));
		sarki.AddComponent<Numaram>().Tempo = 1;
		Yazi(sarki, "Ad", "");
		Yazi(sarki, "Sarkici", "");
		// The record prefab's one Ad text goes to both CaldiginiDinlet and HighScoreCek;
		// Engine.Copy remaps such fields, so in each copy both point at that copy's own Ad, not
		// the prefab's.
		var kayit = Engine.Prefab(Yap("Kayit", null));
		var kayitAdi = Yazi(kayit, "Ad", "");
		kayitAdi.gameObject.AddComponent<Splitcek>();
		kayit.AddComponent<CaldiginiDinlet>().Yazi = kayitAdi;
		Yazi(kayit, "Skor", "").gameObject.AddComponent<HighScoreCek>().Yazi = kayitAdi;

		var canvas = Yap("Canvas", null);
		Yap("Panel", canvas);
		var menu = Yap("MenuPanel", canvas);
		// One menu entry per file in listeler, named by its index: a first file "Song.txt" gives
		// entry "0" showing "Song". The same array fills sarkiListesi and saniyeListesi below, so
		// entry i and item i of both lists come from one file.
		var listeler = new DirectoryInfo(Application.dataPath + "/listeler").GetFiles();
		for (int i = 0; i < listeler.Length; i++)
		{
			var giris = Yap(i.ToString(), menu);
			var numaram = giris.AddComponent<Numaram>();
			numaram.no = i;
			numaram.SarkiAdi = Yazi(giris, "Ad", listeler[i].Name.Split('.')[0]).text;
			numaram.Tempo = 1;
			var durum = giris.AddComponent<ButonDurumu>();
			// All four start inactive; only Internetyok and the ad button's Yazi carry text.
			durum.UcretsizDinle = Gizli("Dinle", giris, null);
			durum.UcretsizAc = Gizli("Ac", giris, null);
			durum.ReklamButonu = Gizli("ReklamButonu", giris, null);
			durum.Internetyok = Gizli("Internetyok", giris, "No internet");
			giris.AddComponent<Reklam>().Yazi = Yazi(durum.ReklamButonu, "Yazi", "Watch an ad");
			giris.AddComponent<UcretsizAc>();
		}

		var kayitPaneli = Yap("RecordPanel", canvas);
		var bir = Yap("bir", kayitPaneli);
		var kayitlar = Yap("records", bir);
		Yap("uc", kayitlar);
		kayitlar.AddComponent<VerileriGetir>();
		var sarkilar = Yap("songs", bir);
		Yap("uc", sarkilar);
		var kayitSekmesi = Yap("KayitSekmesi", bir);
		var sarkiSekmesi = Yap("SarkiSekmesi", bir);
		Sekme(kayitSekmesi, kayitlar, sarkilar, sarkiSekmesi);
		Sekme(sarkiSekmesi, sarkilar, kayitlar, kayitSekmesi);
		var girdi = Yap("KayitAdi", kayitPaneli).AddComponent<InputField>();
		var buton = Yap("KayitButonu", kayitPaneli);
		buton.AddComponent<Button>();
		Yazi(buton, "Yazi", "Record").gameObject.AddComponent<KayitYazisi>();
		var uyari = Gizli("Uyari", kayitPaneli, "This name can't be used");
		uyari.AddComponent<PanelKapat>().Panel = uyari;

		// Named keys first, so that a key's name finds the key and not a falling note.
		var klavye = Yap("Klavye", canvas);
		klavye.AddComponent<Klavye>();
		// Thirteen keys "71" to "83", 60 apart from x = 100: key 71 at 100, key 83 at 820, all at
		// y = 100.
		for (int k = 71; k <= 83; k++)
		{
			var tus = Tus(k.ToString(), klavye, 100 + 60 * (k - 71), 100);
			tus.AddComponent<AudioSource>();
			tus.AddComponent<KayitPlay>().Renk = new Color(1, 0.9f, 0.2f);
		}
		var ikinciKlavye = Yap("Klavye2", canvas);
		// Three more keys "0" to "2" at x 100, 160 and 220, y = 20.
		for (int k = 0; k < 3; k++)
		{
			var tus = Tus(k.ToString(), ikinciKlavye, 100 + 60 * k, 20);
			tus.AddComponent<SesCal>();
			tus.AddComponent<Play>();
		}

		var merkez = Yap("Merkez", canvas, 500, 1000);
		var spam = merkez.AddComponent<SpamManager>();
		var textToList = merkez.AddComponent<TextToList>();
		textToList.sarkiListesi = Array.ConvertAll(listeler, f => new TextAsset(File.ReadAllText(f.FullName)));
		// A file in listeler with no file of the same name in Saniyeler makes ReadAllText throw
		// and stops the build.
		textToList.saniyeListesi = Array.ConvertAll(listeler, f => new TextAsset(File.ReadAllText(Application.dataPath + "/Saniyeler/" + f.Name)));
		merkez.AddComponent<AssestYukle>().ornek = sarki;
		// Akor sits at Merkez's point, (500, 1000), and fires the same note prefab that
		// SpamManager gets below.
		Yap("Akor", canvas, 500, 1000).AddComponent<AkorManager>().projectile = nota;
		// Bands at y 700, 600, 500 and 300, each centred on x = 500 and 2000 by 100, so they span
		// x from -500 to 1500.
		Alan("BesPuan", "5puan", canvas, 700);
		Alan("OnPuan", "10puan", canvas, 600);
		Alan("KontrolCizgisi", "kontrol", canvas, 500);
		Alan("Cizgi", "cizgi", canvas, 300);

		var bitti = Yap("Bitti", canvas);
		var replay = bitti.AddComponent<Replay>();
		replay.Manager = merkez;
		replay.Nesne = bitti;
		var tabela = Gizli("PuanTabelasi", bitti, null);
		spam.BirYildiz = Gizli("BirYildiz", tabela, "*");
		spam.Ikiyildiz = Gizli("Ikiyildiz", tabela, "**");
		spam.Ucyildiz = Gizli("Ucyildiz", tabela, "***");
		spam.HighScore = Gizli("HighScore", tabela, "New high score!");
		spam.ListenTabelasi = Yap("ListenTabelasi", bitti);
		// Hidden only after its children are made; while hidden, Engine.Frame collects none of its
		// components, so Replay gets no Awake or Start until Bitti is shown.
		bitti.SetActive(false);
		spam.projectile = nota;
		spam.Bitti = bitti;
		spam.PuanTabelasi = tabela;
		spam.startPanel = Gizli("Baslangic", canvas, "Get ready");
		spam.CubukTamami = Gizli("CubukTamami", canvas, null);
		spam.Cubuk = Yap("Cubuk", spam.CubukTamami).AddComponent<Slider>();
		spam.PointDurumu = Gizli("PointDurumu", canvas, null);
		spam.ScoreTabelasi = Yap("ScoreTabelasi", spam.PointDurumu);
		Yazi(spam.ScoreTabelasi, "Puan", "").gameObject.AddComponent<PuanYazisi>();
		// Alpha defaults to 1 in Color's constructor.
		spam.kirmizi = new Color(1, 0, 0);
		spam.mavi = new Color(0, 0, 1);
		spam.yesil = new Color(0, 1, 0);
		spam.turuncu = new Color(1, 0.5f, 0);
		spam.mor = new Color(0.5f, 0, 0.5f);
		spam.pembe = new Color(1, 0.75f, 0.8f);
		spam.magenta = new Color(1, 0, 1);

		Yap("SahneButonu", canvas).AddComponent<SceneManager>();
		Yap("DinlemeButonu", canvas).AddComponent<DinlemeAktif>().SpamMerkezi = merkez;
		Yap("TestButonu", canvas).AddComponent<ListToText>();
		var sesButonu = Yap("1", canvas);
		sesButonu.AddComponent<Animation>();
		sesButonu.AddComponent<SesDegistir>();

		var kayitci = Yap("RecordManager", null).AddComponent<KayitBaslat>();
		kayitci.KayitGirdisi = girdi;
		kayitci.KayitButonu = buton;
		kayitci.UyariPanel = uyari;
		kayitci.ornek = kayit;
		kayitci.YenilenecekObje = kayitlar;
		var sesYoneticisi = Yap("SoundManager", null);
		// Pitches 0 through 16, seventeen values.
		sesYoneticisi.AddComponent<PlayManager>().PitchList = Enumerable.Range(0, 17).ToArray();
		sesYoneticisi.AddComponent<AudioSource>();
		Yap("ses", null).AddComponent<AudioSource>();
		Yap("kontrol", null).AddComponent<kontrolcekbaba>();
	}

	/// <summary>
	/// Makes a root, then moves it under ust when one is given, and SetParent takes it back out of
	/// the roots; the position is set last and is not relative to ust.
	/// </summary>
	static GameObject Yap(string ad, GameObject ust, float x = 0, float y = 0)
	{
		var nesne = new GameObject(ad);
		if (ust != null)
			nesne.transform.SetParent(ust.transform, false);
		nesne.transform.position = new Vector3(x, y, 0);
		return nesne;
	}

	static Text Yazi(GameObject ust, string ad, string metin)
	{
		var yazi = Yap(ad, ust).AddComponent<Text>();
		yazi.text = metin;
		return yazi;
	}

	/// <summary>
	/// With no text the object is bare, else it is a Text; it starts inactive, so Engine.Frame and
	/// GameObject.Find skip it and everything under it until it is shown.
	/// </summary>
	static GameObject Gizli(string ad, GameObject ust, string metin)
	{
		var nesne = metin == null ? Yap(ad, ust) : Yazi(ust, ad, metin).gameObject;
		nesne.SetActive(false);
		return nesne;
	}

	/// <summary>
	/// A key: an Image whose sprite Degistir swaps between the shared sprites.
	/// </summary>
	static GameObject Tus(string ad, GameObject ust, float x, float y)
	{
		var tus = Yap(ad, ust, x, y);
		tus.AddComponent<Image>();
		var degistir = tus.AddComponent<Degistir>();
		degistir.Aktif = aktif;
		degistir.Pasif = pasif;
		return tus;
	}

	/// <summary>
	/// A tab: an Image plus a PanelDegistir wired to its own list, the other list and the other
	/// tab.
	/// </summary>
	static void Sekme(GameObject sekme, GameObject liste, GameObject diger, GameObject digerSekme)
	{
		sekme.AddComponent<Image>();
		var degistir = sekme.AddComponent<PanelDegistir>();
		degistir.Objem = liste;
		degistir.DigerObje = diger;
		degistir.DigerPanel = digerSekme;
		degistir.Aktif = aktif;
		degistir.Pasif = pasif;
	}

	// A full-width band that notes pass through, tagged for Hareket.
	static void Alan(string ad, string etiket, GameObject ust, float y)
	{
		var alan = Yap(ad, ust, 500, y);
		alan.tag = etiket;
		alan.transform.sizeDelta = new Vector2(2000, 100);
		alan.AddComponent<BoxCollider2D>();
		alan.AddComponent<ColliderAyarla>();
	}
}
