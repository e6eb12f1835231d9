/*
 * Checks the rules behind the jobs through the same Oyun commands: which record names are refused,
 * how the final score picks the stars and saves a high score, and how the points depend on when
 * the note is pressed.
 */
using UnityEngine;
using Xunit;

// The rules and error paths that the jobs rest on.
public class KuralTest
{
	[Fact]
	public void KayitAdiBosKayitliVeOnbesHarftenUzunOlamaz()
	{
		using var oyun = new Oyun();
		// With the name field empty, the record button is not interactable, so the click only
		// prints that.
		Assert.Contains("KayitButonu is not interactable", oyun.Yap(Oyun.Kaydet));
		oyun.Kayit("bir", 71);
		// A name already saved and a sixteen-letter name must both raise the warning and not start
		// recording, while fifteen letters are accepted.
		foreach (var ad in new[] { "bir", "onaltiharflikayt" })
		{
			oyun.Yap("type Canvas/RecordPanel/KayitAdi " + ad, Oyun.Kaydet);
			Assert.True(oyun.Acik("Canvas/RecordPanel/Uyari"));
			Assert.False(oyun.Bul<KayitBaslat>("RecordManager").KayitEdiyormu);
			oyun.Yap("click Canvas/RecordPanel/Uyari PanelKapat.Kapat");
			Assert.False(oyun.Acik("Canvas/RecordPanel/Uyari"));
		}
		oyun.Yap("type Canvas/RecordPanel/KayitAdi onbesharflikayt", Oyun.Kaydet);
		Assert.True(oyun.Bul<KayitBaslat>("RecordManager").KayitEdiyormu);
	}

	/// <summary>
	/// The bands: 30 gives one star, 31 gives two and 70 gives three. The stored 50 is replaced
	/// only when the score passes it.
	/// </summary>
	[Theory]
	[InlineData(30, "BirYildiz", 50)]
	[InlineData(31, "Ikiyildiz", 50)]
	[InlineData(70, "Ucyildiz", 70)]
	public void YildizlarPuanBandinaGoreYuksekSkorYalnizGecilinceKaydedilir(int puan, string yildiz, int yuksek)
	{
		using var oyun = new Oyun();
		oyun.Kayit("ezgi", 76);
		PlayerPrefs.SetInt("ezgi", 50);
		oyun.Yap("click " + oyun.Girdi("ezgi") + " CaldiginiDinlet.CalmaModuAktif", "wait 6", "enter Canvas/Klavye/76");
		oyun.Spam.puan = puan;
		oyun.Yap("wait 6");
		foreach (var y in new[] { "BirYildiz", "Ikiyildiz", "Ucyildiz" })
			Assert.Equal(y == yildiz, oyun.Acik("Canvas/Bitti/PuanTabelasi/" + y));
		Assert.Equal(yuksek, PlayerPrefs.GetInt("ezgi", 0));
		Assert.Equal(yuksek == puan, oyun.Acik("Canvas/Bitti/PuanTabelasi/HighScore"));
	}

	// 100 in the 10puan band is the play job's own test.
	[Theory]
	[InlineData(4.4, 10)]
	[InlineData(6, 5)]
	public void PuanNotaninBasildigiYereGoreOyunKontrolCizgisindeDogruTusuBekler(double bekle, int puan)
	{
		using var oyun = new Oyun();
		oyun.Kayit("ezgi", 76);
		oyun.Yap("click " + oyun.Girdi("ezgi") + " CaldiginiDinlet.CalmaModuAktif", "wait " + bekle);
		if (puan == 5)
		{
			// Reaching the line at 6 s pauses time until the right key is pressed, and pressing 71
			// leaves it paused.
			Assert.Equal(0, Time.timeScale);
			oyun.Yap("enter Canvas/Klavye/71", "wait 1");
			Assert.Equal(0, Time.timeScale);
			Assert.True(oyun.Acik("Canvas/Merkez/76"));
		}
		oyun.Yap("enter Canvas/Klavye/76", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(puan, oyun.Spam.puan);
		Assert.False(oyun.Acik("Canvas/Merkez/76"));
	}
}
