// Stand-in for the Unity engine's 2D parts: GUITexture, renderers, textures and the immediate-mode
// GUI. Nothing is drawn: each GUI call of a frame is recorded for the host's `screen` command.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class Font : Object { }
	public class Shader : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	/// <summary>A screen picture: placed at its object's viewport position plus its pixel inset.</summary>
	public class GUITexture : Component
	{
		public Rect pixelInset;
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect()
		{
			var p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class RectOffset
	{
		public int left, right, top, bottom;

		public RectOffset(int left, int right, int top, int bottom)
		{
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
	}

	public class GUIStyle
	{
		public int fontSize;
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset(0, 0, 0, 0);
	}

	/// <summary>GUI rects count y from the top; a button is pressed when the mouse goes down inside it.</summary>
	public static class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static List<string> drawn = new List<string>();

		public static void Label(Rect position, string text) => Record("label", position, text);

		public static void Label(Rect position, string text, GUIStyle style) => Record("label", position, text);

		public static bool Button(Rect position, string text) => Record("button", position, text);

		public static bool Button(Rect position, Texture image, GUIStyle style) => Record("button", position, image?.name);

		public static void DrawTexture(Rect position, Texture image) =>
			Record("texture", position, image?.name + (matrix.angle == 0 ? "" : $" turned {matrix.angle:0.#}"));

		/// <summary>Records the item in screen pixels from the bottom left, as `click` takes them.</summary>
		static bool Record(string kind, Rect r, string text)
		{
			drawn.Add($"{kind} {r.x:0} {Screen.height - r.y - r.height:0} {r.width:0} {r.height:0} {text}");
			var mouse = Input.mousePosition;
			return Input.GetMouseButtonDown(0) && r.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) =>
			GUI.matrix = new Matrix4x4 { scale = GUI.matrix.scale, angle = GUI.matrix.angle + angle };
	}
}
