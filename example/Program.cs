// The start: does Unity's part for the game. It builds the game's one scene (shared/scene.md) for every level
// that is loaded, runs frames and takes typed commands, one a line, until the input ends.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static partial class Program
{
	public static void Main(string[] args)
	{
		Baslat(args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Saksafon"));
		string satir;
		while ((satir = Console.ReadLine()) != null)
			Komut(satir);
	}

	// Sets the game's folders, makes the objects kept across levels, then the first level and runs its first frame.
	public static void Baslat(string kayitYeri)
	{
		Directory.CreateDirectory(kayitYeri);
		Application.persistentDataPath = kayitYeri;
		var yer = AppContext.BaseDirectory;
		while (!Directory.Exists(Path.Combine(yer, "src", "Assets")))
			yer = Path.GetDirectoryName(yer);
		Application.dataPath = Path.Combine(yer, "src", "Assets");
		Engine.Clear();
		Engine.LevelBuilder = Sahne;
		var reklam = new GameObject("reklam");
		reklam.AddComponent<Sayan>();
		reklam.AddComponent<GRYukleBaslat>();
		reklam.AddComponent<ReklamYukle>();
		new GameObject("secici").AddComponent<secicisistem>();
		Sahne(0);
		Engine.Frame();
	}

	// Each command is input that comes in a frame of its own, after the frame's Update, as in Unity.
	public static void Komut(string satir)
	{
		var p = satir.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (p.Length > 1 && p[0] == "wait" && float.TryParse(p[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var saniye))
			Engine.Run(saniye);
		else if (p.Length > 0)
			Engine.Frame(() => Girdi(p));
	}

	static void Girdi(string[] p)
	{
		switch (p[0])
		{
			case "enter": Engine.PointerEnter(Bul(p[1], true)); break;
			case "exit": Engine.PointerExit(Bul(p[1], true)); break;
			case "click": Tikla(Bul(p[1], true), p[2]); break;
			case "type": Yaz(Bul(p[1], true).GetComponent<InputField>(), p.Length > 2 ? p[2] : ""); break;
			case "show": Goster(p[1], p.Length > 2 ? p[2] : null); break;
			default: throw new ArgumentException("unknown command or missing argument: " + string.Join(" ", p));
		}
	}

	// A path from a root; "#N" is the Nth child, for children of one name (the copies in a list).
	static GameObject Bul(string yol, bool aktif)
	{
		var parcalar = yol.Split('/');
		var nesne = GameObject.Find(parcalar[0]);
		for (int i = 1; i < parcalar.Length && nesne != null; i++)
		{
			var ust = nesne.transform;
			nesne = null;
			for (int c = 0; c < ust.childCount && nesne == null; c++)
				if (ust.GetChild(c).gameObject.name == parcalar[i] || parcalar[i] == "#" + c)
					nesne = ust.GetChild(c).gameObject;
		}
		if (nesne == null || aktif && !nesne.activeInHierarchy)
			throw new ArgumentException("no active object " + yol);
		return nesne;
	}

	// A component by its type's name: the object's own, a parent's, else the scene's (a Button's target).
	static Component Bilesen(GameObject nesne, string ad)
	{
		var tip = typeof(SpamManager).Assembly.GetType(ad) ?? typeof(GameObject).Assembly.GetTypes().First(t => t.Name == ad);
		for (Transform t = nesne.transform; t != null; t = t.parent)
			if (t.gameObject.GetComponent(tip) != null)
				return t.gameObject.GetComponent(tip);
		return (Component)UnityEngine.Object.FindObjectOfType(tip);
	}

	static void Tikla(GameObject nesne, string ne)
	{
		if (nesne.GetComponent<Button>() != null && !nesne.GetComponent<Button>().interactable)
		{
			Console.WriteLine(nesne.name + " is not interactable");
			return;
		}
		var ad = ne.Split('.');
		var bilesen = Bilesen(nesne, ad[0]);
		bilesen.GetType().GetMethod(ad[1]).Invoke(bilesen, null);
	}

	static void Yaz(InputField alan, string metin)
	{
		if (alan.interactable)
			alan.text = metin;
		else
			Console.WriteLine("the field is not interactable");
	}

	static void Goster(string yol, string uye)
	{
		var nesne = Bul(yol, false);
		if (uye == null)
		{
			var yazilar = new List<string>();
			Yazilar(nesne, yazilar);
			Console.WriteLine(yol + (nesne.activeInHierarchy ? " active" : " inactive") + ": " + string.Join(" | ", yazilar));
			return;
		}
		var ad = uye.Split('.');
		var bilesen = Bilesen(nesne, ad[0]);
		var deger = bilesen.GetType().GetField(ad[1])?.GetValue(bilesen) ?? bilesen.GetType().GetProperty(ad[1])?.GetValue(bilesen);
		var liste = deger is IEnumerable e && !(deger is string) ? e.Cast<object>() : new[] { deger };
		Console.WriteLine(yol + " " + uye + " = " + string.Join(", ", liste.Select(o => o is UnityEngine.Object u ? u.name : o)));
	}

	// The object's Text and those of its active children.
	static void Yazilar(GameObject nesne, List<string> yazilar)
	{
		if (nesne.GetComponent<Text>() != null)
			yazilar.Add(nesne.GetComponent<Text>().text);
		for (int c = 0; c < nesne.transform.childCount; c++)
			if (nesne.transform.GetChild(c).gameObject.activeSelf)
				Yazilar(nesne.transform.GetChild(c).gameObject, yazilar);
	}
}
