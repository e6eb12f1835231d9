/*
 * Each test starts a fresh Oyun, which runs the game in its own temporary folder and feeds it the
 * text commands a player types: enter, exit, click, type, show and wait. It then reads the result
 * from scene objects found by path, from the SpamManager on Canvas/Merkez, from PlayerPrefs or
 * from files under oyun.yer. A click names Component.Method and calls that method by reflection.
 * Output is kept for the Oyun's whole life, so a later Yap returns everything printed since the
 * Oyun was made.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of shared/jobs.md, driven as a player drives the start.
public class IsTest
{
	[Fact]
	public void TusaGelinceSesiCalarVeBasiliGorunur()
	{
		using var oyun = new Oyun();
		oyun.Yap("enter Canvas/Klavye/74");
		// Expects the key to be pitched 2^(3/12), about 1.189, which is three equal-tempered
		// semitones above pitch 1.
		Assert.Equal(Mathf.Pow(2, 3 / 12f), oyun.Bul<AudioSource>("Canvas/Klavye/74").pitch);
		Assert.Equal("Aktif", oyun.Bul<Image>("Canvas/Klavye/74").sprite.name);
		oyun.Yap("exit Canvas/Klavye/74");
		Assert.Equal("Pasif", oyun.Bul<Image>("Canvas/Klavye/74").sprite.name);
	}

	[Fact]
	public void KayitDosyalariniYazarVeIkinciKayitYalnizKendiNotalariniTutar()
	{
		using var oyun = new Oyun();
		// The show output is checked only at the later Assert on Yap(), which works because the
		// returned text is cumulative.
		oyun.Yap("type Canvas/RecordPanel/KayitAdi bir", Oyun.Kaydet, "show Canvas/RecordPanel/KayitButonu");
		// Holds 71 for 0.2 s and taps 75 with no wait, then stops the recording and waits a frame
		// so the files get written.
		oyun.Yap("enter Canvas/Klavye/71", "wait 0.2", "exit Canvas/Klavye/71", "enter Canvas/Klavye/75", "exit Canvas/Klavye/75", Oyun.Kaydet, "wait 0.1");
		oyun.Kayit("iki", 80);
		Assert.Contains("KayitButonu active: Recording!", oyun.Yap());
		Assert.Equal("71,75,", File.ReadAllText(oyun.yer + "/bir/Notalar.txt"));
		// Splitting a trailing-comma list like "a,b," gives three parts, so this means two
		// timestamps were saved.
		Assert.Equal(2, File.ReadAllText(oyun.yer + "/bir/Saniyeler.txt").Split(',').Length - 1);
		Assert.StartsWith("0.2", File.ReadAllText(oyun.yer + "/bir/BasmaMiktarlari.txt"));
		Assert.Equal("80,", File.ReadAllText(oyun.yer + "/iki/Notalar.txt"));
		Assert.True(File.Exists(oyun.yer + "/iki.MMA"));
		Assert.Equal("", oyun.Bul<InputField>("Canvas/RecordPanel/KayitAdi").text);
		Assert.NotNull(oyun.Girdi("iki"));
	}

	[Fact]
	public void KayitListesiAdiVeYuksekSkoruGosterir()
	{
		using var oyun = new Oyun();
		oyun.Kayit("bir", 71);
		PlayerPrefs.SetInt("bir", 120);
		// StartGame rebuilds the level, and the wait lets the records list be filled, so the entry
		// is expected to show the name and the score stored under it.
		oyun.Yap("click Canvas/SahneButonu SceneManager.StartGame", "wait 0.1");
		Assert.Contains("uc active: bir | 120", oyun.Yap("show Canvas/RecordPanel/bir/records/uc"));
	}

	[Fact]
	public void KaydiCalmakNotalariDusururPuanlarVeBitirir()
	{
		using (var eksik = new Oyun())
		{
			eksik.Kayit("eksik", 76);
			// With the timestamps file gone, playing must print no exception and must leave the
			// song list empty.
			File.Delete(eksik.yer + "/eksik/Saniyeler.txt");
			eksik.Yap("click " + eksik.Girdi("eksik") + " CaldiginiDinlet.CalmaModuAktif", "wait 5");
			Assert.Empty(eksik.Spam.SecilenSarkiListesi);
		}
		using var oyun = new Oyun();
		oyun.Kayit("ezgi", 76);
		oyun.Yap("click " + oyun.Girdi("ezgi") + " CaldiginiDinlet.CalmaModuAktif");
		Assert.False(oyun.Acik("Canvas/RecordPanel"));
		// At 4.3 s the falling note and its key are expected in the colors checked below.
		oyun.Yap("wait 4.3");
		Assert.Equal(new Color(1, 0.9f, 0.2f), oyun.Bul<Image>("Canvas/Klavye/76").color);
		Assert.Equal(new Color(1, 0.75f, 0.8f), oyun.Bul<Image>("Canvas/Merkez/76").color);
		// Pressing at 4.8 s earns 100 here, while KuralTest's presses at 4.4 s and 6 s earn 10 and
		// 5. The wait 6 lets the song end.
		var cikti = oyun.Yap("wait 0.5", "enter Canvas/Klavye/76", "exit Canvas/Klavye/76", "wait 6", "show Canvas/PointDurumu", "show Canvas/Bitti");
		Assert.Equal(1, oyun.Spam.Cubuk.value);
		Assert.Contains("PointDurumu active: Point: 100", cikti);
		Assert.Contains("Bitti active: *** | New high score!", cikti);
		Assert.Contains("ses plays", cikti);
		Assert.Equal(100, PlayerPrefs.GetInt("ezgi", 0));
	}

	[Fact]
	public void KaydiDinlemekNotalariKendiCalar()
	{
		using var oyun = new Oyun();
		oyun.Kayit("ezgi", 76);
		var cikti = oyun.Yap("click " + oyun.Girdi("ezgi") + " CaldiginiDinlet.DinleModuAktif", "wait 6");
		// Only output after the last ekledim line is searched, so the 76 must be played by the
		// game itself during listening.
		Assert.Contains("76 plays", cikti.Substring(cikti.LastIndexOf("ekledim")));
		Assert.Equal(1, oyun.Spam.sirano);
		Assert.False(oyun.Acik("Canvas/PointDurumu/ScoreTabelasi"));
		oyun.Yap("wait 3");
		// Three more seconds end the song and show the listen panel rather than the score panel.
		Assert.True(oyun.Acik("Canvas/Bitti/ListenTabelasi"));
		Assert.False(oyun.Acik("Canvas/Bitti/PuanTabelasi"));
	}

	[Fact]
	public void KaydiSilmekDosyalariniVeGirdisiniKaldirir()
	{
		using var oyun = new Oyun();
		oyun.Kayit("bir", 71);
		oyun.Yap("click " + oyun.Girdi("bir") + " CaldiginiDinlet.Sil", "wait 0.1");
		// The save folder must be empty. The prefs file sits beside it, as yer + ".prefs", so it
		// is not counted.
		Assert.Empty(Directory.GetFileSystemEntries(oyun.yer));
		Assert.Null(oyun.Girdi("bir"));
	}

	[Fact]
	public void HazirSarkilarListedeVeMenudenCalinir()
	{
		using var oyun = new Oyun();
		var dosyalar = new DirectoryInfo(Application.dataPath + "/listeler").GetFiles();
		// Entry #1 of the songs list is expected to play dosyalar[1], the second file GetFiles
		// returned.
		var cikti = oyun.Yap("show Canvas/RecordPanel/bir/songs/uc", "click Canvas/RecordPanel/bir/songs/uc/#1 Numaram.CalmaModuAktif");
		Assert.Contains("Kuslar | Ayse", cikti);
		Assert.Contains("Deniz | Mert", cikti);
		Assert.Equal(File.ReadAllText(dosyalar[1].FullName), string.Join(",", oyun.Spam.SecilenSarkiListesi.ConvertAll(t => t.name)));
		// Each loaded timing is expected to be the file's value plus 2: a file value of 3.5 gives
		// 5.5 in SaniyeListesi.
		Assert.Equal(File.ReadAllText(Application.dataPath + "/Saniyeler/" + dosyalar[1].Name).Split(',')[1], (oyun.Spam.SaniyeListesi[1] - 2).ToString());
		Assert.Equal(dosyalar[1].Name.Split('.')[0], oyun.Spam.SarkiAdi);
		oyun.Yap("click Canvas/SahneButonu SceneManager.StartGame", "click Canvas/MenuPanel/0/Dinle Numaram.DinlemeModuAktif");
		Assert.True(oyun.Spam.dinleModu);
		// Menu entry 0 in listen mode loads the first file, one note per comma-separated value.
		Assert.Equal(File.ReadAllText(dosyalar[0].FullName).Split(',').Length, oyun.Spam.SecilenSarkiListesi.Count);
	}

	[Fact]
	public void TekrarBastanCalarMenuSahneyiYenidenKurar()
	{
		using var oyun = new Oyun();
		oyun.Kayit("ezgi", 76);
		oyun.Yap("click " + oyun.Girdi("ezgi") + " CaldiginiDinlet.CalmaModuAktif", "wait 6", "enter Canvas/Klavye/76", "wait 6");
		// Kept to check that Restart reuses this SpamManager and that Menu replaces it.
		var merkez = oyun.Spam;
		oyun.Yap("click Canvas/Bitti Replay.Restart");
		Assert.False(oyun.Acik("Canvas/Bitti"));
		Assert.Equal(0, merkez.puan);
		oyun.Yap("wait 3.5");
		Assert.True(oyun.Acik("Canvas/Merkez/76"));
		oyun.Yap("wait 2", "enter Canvas/Klavye/76", "wait 6", "click Canvas/Bitti Replay.Menu", "wait 0.1");
		Assert.NotSame(merkez, oyun.Spam);
		Assert.NotNull(oyun.Girdi("ezgi"));
	}

	[Fact]
	public void SahnelerYuklenirSeciciSecilenSarkiyiTutar()
	{
		using var oyun = new Oyun("2");
		// Set to 0 so the final Assert shows that loading a level sets it back to 1.
		Time.timeScale = 0;
		foreach (var komut in new[] { "click Canvas/SahneButonu SceneManager.sahne0", "click Canvas/MenuPanel/1/Ac UcretsizAc.CardakliBela", "click Canvas/SahneButonu SceneManager.sahne2" })
		{
			var menu = GameObject.Find("Canvas/MenuPanel");
			oyun.Yap(komut, "wait 0.1");
			Assert.NotSame(menu, GameObject.Find("Canvas/MenuPanel"));
		}
		Assert.Equal(1, Time.timeScale);
		// secici is made once in Baslat, outside any level, so it keeps the song chosen by
		// CardakliBela across loads.
		Assert.Equal(1, oyun.Bul<secicisistem>("secici").numara);
	}

	[Fact]
	public void KontrolMetniVekilUzerindenGelirYanitYoksaBosKalir()
	{
		using (var oyun = new Oyun("1"))
		{
			oyun.Yap("wait 0.1");
			Assert.Equal("1", oyun.Bul<kontrolcekbaba>("kontrol").kontrolmetni);
			// The game's request reached the local listener through the proxy set in Oyun.Sunucu,
			// which saved the request's first line.
			Assert.Equal("GET http://control.example/saksafon/kontrol.txt HTTP/1.1", Oyun.istek);
			Assert.Contains("OpenURL: 1", oyun.Yap("click kontrol kontrolcekbaba.Ac"));
		}
		using (var oyun = new Oyun())
		{
			oyun.Yap("wait 0.1");
			Assert.Equal("", oyun.Bul<kontrolcekbaba>("kontrol").kontrolmetni);
		}
	}

	[Theory]
	[InlineData("1", true, false, "ReklamButonu")]
	[InlineData("1", true, true, "Dinle")]
	[InlineData("2", true, false, "Ac")]
	[InlineData("1", false, false, "Internetyok")]
	public void SarkiButonlariKilidVeKontrolMetnineGoreGorunur(string kontrol, bool internet, bool acik, string gorunen)
	{
		// Each row gives the control text, the network state, whether song 0 is already unlocked,
		// and the one button expected on the entry.
		using var oyun = new Oyun(kontrol, internet ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
		if (acik)
			PlayerPrefs.SetString(oyun.Bul<Numaram>("Canvas/MenuPanel/0").SarkiAdi, "evet");
		oyun.Yap("wait 0.1");
		Assert.True(oyun.Acik("Canvas/MenuPanel/0/" + gorunen));
		Assert.Equal(gorunen == "ReklamButonu", oyun.Acik("Canvas/MenuPanel/0/ReklamButonu"));
		Assert.Equal(gorunen == "Internetyok", oyun.Acik("Canvas/MenuPanel/0/Internetyok"));
	}

	[Theory]
	[InlineData("1", true, ShowResult.Finished, true)]
	[InlineData("1", true, ShowResult.Skipped, false)]
	[InlineData("2", true, ShowResult.Skipped, true)]
	[InlineData("1", false, ShowResult.Finished, false)]
	public void OdulluReklamYalnizSonunaKadarIzlenirseAcar(string kontrol, bool internet, ShowResult sonuc, bool acar)
	{
		using var oyun = new Oyun(kontrol, internet ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
		Advertisement.testResult = sonuc;
		var cikti = oyun.Yap("wait 0.1", "click Canvas/MenuPanel/1 Reklam.ShowAd");
		Assert.Equal(acar ? 1 : 0, oyun.Bul<secicisistem>("secici").numara);
		// The ad is shown only with control text "1" and a network. With "2", the song opens
		// without an ad.
		Assert.Equal(kontrol == "1" && internet, cikti.Contains("Ad shown: rewardedVideo"));
		// The unlock is saved in PlayerPrefs only in the "1" case. The "2" row selects the song
		// without storing it.
		Assert.Equal(acar && kontrol == "1", PlayerPrefs.GetString(oyun.Bul<Numaram>("Canvas/MenuPanel/1").SarkiAdi, "") == "evet");
		Assert.Equal(internet ? "Watch an ad" : "internet yok", oyun.Bul<Reklam>("Canvas/MenuPanel/1").Yazi.text);
	}

	[Fact]
	public void HerUcuncuSarkidaAraReklamGosterilir()
	{
		using var oyun = new Oyun();
		string cikti = "";
		for (int i = 1; i <= 3; i++)
		{
			// Output is cumulative, so this checks that no interstitial appeared in the earlier
			// rounds.
			Assert.Empty(Regex.Matches(cikti, "Ad shown: video"));
			cikti = oyun.Yap("click Canvas/MenuPanel/0 Numaram.CalmaModuAktif", "wait 0.1", "click Canvas/SahneButonu SceneManager.StartGame", "wait 0.1");
		}
		Assert.Equal(3, oyun.Bul<Sayan>("reklam").sayi);
		// Sayan counts three songs, and exactly one video ad is printed, on the third.
		Assert.Single(Regex.Matches(cikti, "Ad shown: video"));
	}

	[Fact]
	public void SekmelerPanellerVeDinlemeModuDegisir()
	{
		using var oyun = new Oyun();
		oyun.Yap("wait 0.1");
		GameObject.Find("Canvas/RecordPanel/bir/songs").SetActive(false);
		oyun.Yap("click Canvas/RecordPanel/bir/SarkiSekmesi PanelDegistir.Degistir");
		Assert.True(oyun.Acik("Canvas/RecordPanel/bir/songs"));
		Assert.False(oyun.Acik("Canvas/RecordPanel/bir/records"));
		Assert.Equal("Aktif", oyun.Bul<Image>("Canvas/RecordPanel/bir/SarkiSekmesi").sprite.name);
		Assert.Equal("Pasif", oyun.Bul<Image>("Canvas/RecordPanel/bir/KayitSekmesi").sprite.name);
		oyun.Yap("click Canvas/DinlemeButonu DinlemeAktif.kontrolet");
		Assert.True(oyun.Spam.dinleModu);
		oyun.Yap("click Canvas/DinlemeButonu DinlemeAktif.kontrolet");
		Assert.False(oyun.Spam.dinleModu);
	}

	[Fact]
	public void EskiBetiklerCalisir()
	{
		using var oyun = new Oyun();
		var cikti = oyun.Yap("enter Canvas/Klavye2/2", "show Canvas/Klavye2/2 Image.sprite", "exit Canvas/Klavye2/2", "show Canvas/Klavye2/2 Image.sprite");
		Assert.Contains("Canvas/Klavye2/2 Image.sprite = Aktif", cikti);
		Assert.Contains("Canvas/Klavye2/2 Image.sprite = Pasif", cikti);
		// Entering key 2 set SoundManager's pitch to 2^(2/12). PlaySound on key 1 then gives
		// 2^(1/12).
		Assert.Equal(Mathf.Pow(2, 2 / 12f), oyun.Bul<AudioSource>("SoundManager").pitch);
		oyun.Yap("click Canvas/Klavye2/1 Play.PlaySound");
		Assert.Equal(Mathf.Pow(2, 1 / 12f), oyun.Bul<AudioSource>("SoundManager").pitch);
		oyun.Yap("click Canvas/DinlemeButonu DinlemeAktif.kontrolet");
		// A key pushed into CikanTuslar in listen mode is expected to play within 0.02 s at pitch
		// 1, or 2^(0/12), and to leave the list.
		oyun.Spam.CikanTuslar.Add(GameObject.Find("Canvas/Klavye2/0"));
		oyun.Yap("wait 0.02");
		Assert.Equal(1, oyun.Bul<AudioSource>("SoundManager").pitch);
		Assert.Empty(oyun.Spam.CikanTuslar);
		Assert.Contains("1 animation plays", oyun.Yap("click Canvas/1 SesDegistir.PlaySound"));
		Assert.Equal(new Vector2(2000, 100), oyun.Bul<BoxCollider2D>("Canvas/OnPuan").size);
		oyun.Yap("click Canvas/TestButonu ListToText.Yaz");
		Assert.Equal("Test\n", File.ReadAllText(oyun.yer + "/RecordMusic/1.txt"));
	}

	[Fact]
	public void AkorNotasiYanindakiSoloBasilincaCalar()
	{
		using (var dinle = new Oyun())
		{
			// Listening, a chord with no solo beside it sounds when it reaches the line.
			var yalniz = Akor(dinle, "62", 2.5);
			// 2^(14/12), about 2.245, is the pitch expected for chord 62.
			dinle.Yap("click Canvas/MenuPanel/1 Numaram.DinlemeModuAktif", "wait 5.5");
			Assert.Equal(Mathf.Pow(2, 14 / 12f), yalniz.pitch);
		}
		using var oyun = new Oyun();
		var akor = Akor(oyun, "60", 2.0);
		// Chord 60 is due at 2.0 s, so at 2.2 s it is expected on screen.
		oyun.Yap("click Canvas/MenuPanel/1 Numaram.CalmaModuAktif", "wait 2.2");
		Assert.True(oyun.Acik("Canvas/Akor/60"));
		// Pressing the song's first note at 3.8 s should sound the chord at pitch 2, or 2^(12/12),
		// and then remove it.
		oyun.Yap("wait 1.6", "enter Canvas/Klavye/" + oyun.Spam.SecilenSarkiListesi[0].name, "wait 0.1");
		Assert.Equal(2, akor.pitch);
		Assert.False(oyun.Acik("Canvas/Akor/60"));
	}

	// A one-chord track, as the inspector would fill AkorManager's lists.
	static AudioSource Akor(Oyun oyun, string tus, double saniye)
	{
		var akor = new GameObject(tus);
		akor.transform.position = new Vector3(400, 0, 0);
		var akorlar = oyun.Bul<AkorManager>("Canvas/Akor");
		akorlar.SecilenSarkiListesi.Add(akor);
		akorlar.SaniyeListesi.Add(saniye);
		akorlar.Hazirla();
		return akor.AddComponent<AudioSource>();
	}
}
