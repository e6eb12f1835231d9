// Stands in for the Unity engine: the UI components, pointer events, ads and the scene-management namespace.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text = ""; }

	public class Image : Behaviour
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Slider : Behaviour { public float value, maxValue; }

	public class Button : Behaviour { public bool interactable = true; }

	public class InputField : Behaviour
	{
		public string text = "";
		public bool interactable = true;
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions { public Action<ShowResult> resultCallback; }

	// No ad network: an ad is only printed, and nobody watches it to the end unless a test sets testResult.
	public static class Advertisement
	{
		static bool initialized;
		public static ShowResult testResult = ShowResult.Skipped;
		public static bool isSupported => true;

		public static void Initialize(string gameId, bool testMode) => initialized = true;
		public static bool IsReady(string placementId) => initialized;

		public static void Show(string placementId, ShowOptions options)
		{
			Console.WriteLine("Ad shown: " + placementId);
			options.resultCallback?.Invoke(testResult);
		}
	}
}

// Only imported by the scripts; a namespace exists for them once it holds a type.
namespace UnityEngine.SceneManagement
{
	internal static class Scenes { }
}
