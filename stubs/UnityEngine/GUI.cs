// Stand-in for Unity's immediate GUI, not Unity: nothing is drawn or laid out; each call is
// recorded for the host, and the first button that holds this frame's click returns true.
using System.Collections.Generic;

namespace UnityEngine {
	public class GUIStyleState {
		public Color textColor { get; set; }
	}

	public class GUIStyle {
		public Font font { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public GUIStyleState normal { get; } = new GUIStyleState();
	}

	public class GUISkin {
		public GUIStyle button { get; } = new GUIStyle();
		public GUIStyle label { get; } = new GUIStyle();
	}

	public static class GUI {
		public static GUISkin skin { get; } = new GUISkin();

		/// <summary>
		/// What the last OnGUI pass drew: "label", "bouton" or "texture", its Rect and its text or
		/// texture name.
		/// </summary>
		public static List<(string genre, Rect rect, string texte)> dessins = new List<(string, Rect, string)>();
		internal static float? clicX, clicY;

		public static bool Button(Rect position, string text) {
			dessins.Add(("bouton", position, text));
			bool touche = clicX >= position.x && clicX < position.x + position.width
				&& clicY >= position.y && clicY < position.y + position.height;
			if (touche)
				clicX = clicY = null;
			return touche;
		}

		public static void Label(Rect position, string text) {
			dessins.Add(("label", position, text));
		}

		public static void DrawTexture(Rect position, Texture image) {
			dessins.Add(("texture", position, image.name));
		}
	}
}
