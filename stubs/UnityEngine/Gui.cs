// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI. Nothing is drawn: each
// control is recorded with its rect, text, tooltip and texture, so that the host can list what the
// screen shows; a button returns true in the frame in which the host clicks inside its rect.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public int fontSize;

		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			name = other.name;
			// Copies share the source's GUIStyleState objects, so setting normal.background on a
			// copy also changes the original, whereas in Unity the copy's states are its own.
			normal = other.normal;
			hover = other.hover;
			active = other.active;
			fontSize = other.fontSize;
		}
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;
		public string tooltip = "";

		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(Texture image, string tooltip) { this.image = image; this.tooltip = tooltip; }
		public GUIContent(string text, Texture image, string tooltip) { this.text = text; this.image = image; this.tooltip = tooltip; }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	/// <summary>One control drawn in the last frame.</summary>
	public class GUIDrawn
	{
		public string kind;
		public Rect rect;
		public string text;
		public string tooltip;
		public string texture;
		public string script;

		public override string ToString()
		{
			string s = kind + " " + rect;
			if (!string.IsNullOrEmpty(text)) s += " \"" + text + "\"";
			if (!string.IsNullOrEmpty(texture)) s += " [" + texture + "]";
			if (!string.IsNullOrEmpty(tooltip)) s += " tooltip=" + tooltip;
			return s + " (" + script + ")";
		}
	}

	public static class GUI
	{
		/// <summary>
		/// The colour is reset for each script but never recorded or applied to a control here,
		/// unlike Unity, which tints the controls drawn after it is set.
		/// </summary>
		public static Color color = Color.white;
		public static int depth;
		public static string tooltip = "";
		private static readonly Dictionary<MonoBehaviour, int> depths = new Dictionary<MonoBehaviour, int>();
		private static List<GUIDrawn> drawing = new List<GUIDrawn>();
		private static MonoBehaviour current;
		private static bool clickUsed;
		internal static float layoutY;

		/// <summary>What the GUI drew in the last frame, in the order it was drawn.</summary>
		public static List<GUIDrawn> Drawn = new List<GUIDrawn>();

		internal static void Reset()
		{
			color = Color.white;
			depth = 0;
			tooltip = "";
			depths.Clear();
			drawing = new List<GUIDrawn>();
			Drawn = new List<GUIDrawn>();
			current = null;
		}

		internal static int DepthOf(MonoBehaviour b)
		{
			int d;
			return depths.TryGetValue(b, out d) ? d : 0;
		}

		internal static void BeginFrame()
		{
			drawing = new List<GUIDrawn>();
			clickUsed = false;
		}

		internal static void BeginScript(MonoBehaviour b)
		{
			if (current != null)
				depths[current] = depth;
			current = b;
			depth = DepthOf(b);
			color = Color.white;
			tooltip = "";
			layoutY = 0;
		}

		internal static void EndFrame()
		{
			if (current != null)
				depths[current] = depth;
			current = null;
			Drawn = drawing;
		}

		private static bool Hovered(Rect r) { return r.Contains(Input.GuiMouse); }

		private static void Record(string kind, Rect r, string text, Texture image, string tip, GUIStyle style)
		{
			GUIDrawn d = new GUIDrawn();
			d.kind = kind;
			d.rect = r;
			d.text = text;
			d.tooltip = tip;
			Texture t = image ?? (style == null ? null : (Hovered(r) && style.hover.background != null ? style.hover.background : style.normal.background));
			d.texture = t == null ? null : t.name;
			d.script = current == null ? "" : current.GetType().Name;
			drawing.Add(d);
			if (!string.IsNullOrEmpty(tip) && Hovered(r))
				tooltip = tip;
		}

		private static bool Clicked(Rect r)
		{
			if (clickUsed || !Input.GetMouseButtonDown(0) || !Hovered(r))
				return false;
			clickUsed = true;
			return true;
		}

		public static bool Button(Rect r, GUIContent content, GUIStyle style)
		{
			Record("Button", r, content.text, content.image, content.tooltip, style);
			return Clicked(r);
		}
		public static bool Button(Rect r, GUIContent content) { return Button(r, content, null); }
		public static bool Button(Rect r, string text, GUIStyle style) { return Button(r, new GUIContent(text), style); }
		public static bool Button(Rect r, string text) { return Button(r, new GUIContent(text), null); }
		public static bool Button(Rect r, Texture image, GUIStyle style) { return Button(r, new GUIContent(image), style); }
		public static bool Button(Rect r, Texture image) { return Button(r, new GUIContent(image), null); }

		// True in every frame in which the mouse is held inside it.
		public static bool RepeatButton(Rect r, GUIContent content, GUIStyle style)
		{
			Record("RepeatButton", r, content.text, content.image, content.tooltip, style);
			return Input.GetMouseButton(0) && Hovered(r);
		}
		public static bool RepeatButton(Rect r, string text, GUIStyle style) { return RepeatButton(r, new GUIContent(text), style); }
		public static bool RepeatButton(Rect r, Texture image, GUIStyle style) { return RepeatButton(r, new GUIContent(image), style); }
		public static bool RepeatButton(Rect r, string text) { return RepeatButton(r, new GUIContent(text), null); }

		public static void Box(Rect r, GUIContent content, GUIStyle style) { Record("Box", r, content.text, content.image, content.tooltip, style); }
		public static void Box(Rect r, string text, GUIStyle style) { Box(r, new GUIContent(text), style); }
		public static void Box(Rect r, string text) { Box(r, new GUIContent(text), null); }
		public static void Box(Rect r, Texture image) { Box(r, new GUIContent(image), null); }

		public static void Label(Rect r, GUIContent content, GUIStyle style) { Record("Label", r, content.text, content.image, content.tooltip, style); }
		public static void Label(Rect r, string text, GUIStyle style) { Label(r, new GUIContent(text), style); }
		public static void Label(Rect r, string text) { Label(r, new GUIContent(text), null); }
		public static void Label(Rect r, Texture image) { Label(r, new GUIContent(image), null); }

		public static void DrawTexture(Rect r, Texture image) { Record("Texture", r, null, image, null, null); }
		/// <summary>
		/// The scale mode, blending and aspect arguments are ignored and only rect and texture are
		/// recorded, whereas Unity uses them to fit and blend the image.
		/// </summary>
		public static void DrawTexture(Rect r, Texture image, ScaleMode scaleMode) { DrawTexture(r, image); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode scaleMode, bool alphaBlend) { DrawTexture(r, image); }
		public static void DrawTexture(Rect r, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(r, image); }

		// Shows the text; the host types nothing into it.
		public static string TextField(Rect r, string text, GUIStyle style)
		{
			Record("TextField", r, text, null, null, style);
			return text;
		}
		public static string TextField(Rect r, string text) { return TextField(r, text, null); }
		/// <summary>
		/// maxLength is ignored here; Unity caps the text typed into the field at that length.
		/// </summary>
		public static string TextField(Rect r, string text, int maxLength) { return TextField(r, text, null); }
	}

	public sealed class GUILayoutOption
	{
	}

	public static class GUILayout
	{
		/// <summary>
		/// Empty here, so no group is opened and GUILayout.Button rows keep stacking from layoutY,
		/// whereas Unity begins a vertical layout group.
		/// </summary>
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		// Stacked down the top left of the screen, one line each.
		public static bool Button(string text, params GUILayoutOption[] options)
		{
			Rect r = new Rect(0, GUI.layoutY, 200, 21);
			GUI.layoutY += 23;
			return GUI.Button(r, text);
		}
	}
}
