/*
 * Each Oyun sends console output to its own writer, sets the network state and the control
 * server's answer, and starts the game in a new temporary folder. Dispose puts back the output,
 * time scale, ad result, network state and data path, then deletes the folder and its prefs file.
 * One static listener, made once per process, serves every instance through
 * HttpClient.DefaultProxy, reading the shared kontrol and writing istek.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The game as the start runs it, in a folder of its own; the control server is a listener on this machine that the
// proxy setting points at, answering `kontrol`, or nothing when it is null.
public class Oyun : IDisposable
{
	public const string Kaydet = "click Canvas/RecordPanel/KayitButonu KayitBaslat.KayitEt";
	public static string kontrol, istek;
	static readonly TcpListener sunucu = Sunucu();
	readonly StringWriter cikti = new StringWriter();
	readonly TextWriter eskiCikti = Console.Out;
	readonly string eskiYer = Application.persistentDataPath;
	readonly NetworkReachability eskiAg = Application.internetReachability;
	public readonly string yer = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	public Oyun(string kontrolMetni = null, NetworkReachability ag = NetworkReachability.ReachableViaLocalAreaNetwork)
	{
		kontrol = kontrolMetni;
		Application.internetReachability = ag;
		Console.SetOut(cikti);
		Program.Baslat(yer);
	}

	static TcpListener Sunucu()
	{
		// Port 0 lets the system pick a free port, which is read back for the proxy.
		var dinleyici = new TcpListener(IPAddress.Loopback, 0);
		dinleyici.Start();
		HttpClient.DefaultProxy = new WebProxy("http://localhost:" + ((IPEndPoint)dinleyici.LocalEndpoint).Port);
		new Thread(() =>
		{
			while (true)
				using (var istemci = dinleyici.AcceptTcpClient())
				{
					var akis = istemci.GetStream();
					istek = new StreamReader(akis).ReadLine();
					// With kontrol null, the connection is closed unanswered once the request line
					// has been read.
					if (kontrol != null)
						akis.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + kontrol.Length + "\r\nConnection: close\r\n\r\n" + kontrol));
				}
		}) { IsBackground = true }.Start();
		return dinleyici;
	}

	// Runs commands as typed into the start; the game must throw nothing.
	public string Yap(params string[] komutlar)
	{
		foreach (var komut in komutlar)
			Program.Komut(komut);
		// Output accumulates, so an exception printed once fails every later Yap of this instance.
		Assert.DoesNotContain("Exception", cikti.ToString());
		return cikti.ToString();
	}

	public void Kayit(string ad, params int[] tuslar)
	{
		Yap("type Canvas/RecordPanel/KayitAdi " + ad, Kaydet);
		foreach (var tus in tuslar)
			Yap("enter Canvas/Klavye/" + tus, "wait 0.1", "exit Canvas/Klavye/" + tus);
		Yap(Kaydet, "wait 0.1");
	}

	// The records list's entry of that name.
	public string Girdi(string ad)
	{
		// Each entry's first child is expected to hold the Text with the record's name.
		var liste = GameObject.Find("Canvas/RecordPanel/bir/records/uc").transform;
		for (int i = 0; i < liste.childCount; i++)
			if (liste.GetChild(i).GetChild(0).GetComponent<Text>().text == ad)
				return "Canvas/RecordPanel/bir/records/uc/#" + i;
		return null;
	}

	/// <summary>
	/// Throws NullReferenceException when no object has that path.
	/// </summary>
	public T Bul<T>(string yol) => GameObject.Find(yol).GetComponent<T>();
	public SpamManager Spam => Bul<SpamManager>("Canvas/Merkez");
	public bool Acik(string yol) => GameObject.Find(yol) != null;

	public void Dispose()
	{
		Console.SetOut(eskiCikti);
		Time.timeScale = 1;
		Advertisement.testResult = ShowResult.Skipped;
		Application.internetReachability = eskiAg;
		if (eskiYer != null)
			Application.persistentDataPath = eskiYer;
		Directory.Delete(yer, true);
		File.Delete(yer + ".prefs");
	}
}
