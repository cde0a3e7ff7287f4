// A stand-in for Unity's UnityEngine, not the engine: only the members that CharacterMenu uses.
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject {
		public string name;
		public bool activeSelf = true;
		public GameObject(string name) { this.name = name; }
		public void SetActive(bool value) => activeSelf = value;
	}

	public class MonoBehaviour {
		/// <summary>
		/// Each instance gets its own unnamed, unattached object, whereas in Unity gameObject is
		/// the object the component sits on.
		/// </summary>
		public GameObject gameObject { get; } = new GameObject("");
	}

	public static class PlayerPrefs {
		/// <summary>
		/// Values are kept only in memory, so nothing outlives the process, unlike Unity, which
		/// saves PlayerPrefs to disk.
		/// </summary>
		static Dictionary<string, int> ints = new();
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
	}
}

namespace UnityEngine.UI {
	public class Text {
		public string text;
	}
}
