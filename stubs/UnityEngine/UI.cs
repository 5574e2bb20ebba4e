// Stand-in for Unity's UI components (UnityEngine.UI), UnityEvent and Unity Analytics. There is no
// canvas or renderer: each component keeps the state a player would see, and the host reads it.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}

	public class RawImage : MonoBehaviour
	{
		public Texture texture;
	}

	public class Selectable : MonoBehaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}

	public class Toggle : Selectable
	{
		public bool isOn;
	}

	public class InputField : Selectable
	{
		public string text = "";
	}

	public class Slider : Selectable
	{
		public float minValue, maxValue = 1f, value;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> m_listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) => m_listeners.Add(call);
		public void Invoke()
		{
			foreach (UnityAction call in m_listeners.ToArray()) call();
		}
	}
}

namespace UnityEngine.Cloud.Analytics
{
	public static class UnityAnalytics
	{
		/// <summary>There is no analytics service here: this only says that the game started it.</summary>
		public static void StartSDK(string projectId) => Debug.Log("Analytics started for " + projectId);
	}
}
