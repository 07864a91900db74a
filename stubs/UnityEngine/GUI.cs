// Stand-in for the Unity engine: immediate-mode GUI that records what each pass draws, for the host to show.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		public record struct Item (string Kind, Rect Rect, string Text);

		// What the last OnGUI pass drew, with rects on screen.
		public static readonly List<Item> Drawn = new List<Item>();
		public static GUISkin skin { get; set; }

		static Rect? view;
		static Vector2 offset;

		internal static void Begin () {
			Drawn.Clear();
			EndScrollView();
		}

		public static void Box (Rect position, string text, GUIStyle style) {
			Draw("Box", position, text);
		}

		public static void Box (Rect position, GUIContent content) {
			Draw("Box", position, content.text);
		}

		public static void Label (Rect position, string text) {
			Draw("Label", position, text);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Draw("Label", position, text);
		}

		public static void DrawTexture (Rect position, Texture image) {
			Draw("Texture", position, image ? image.name : "");
		}

		// True in the pass of a mouse press inside the button, and inside the scroll view it sits in.
		public static bool Button (Rect position, string text, GUIStyle style) {
			Rect onScreen = Draw("Button", position, text);
			return Input.press.HasValue && onScreen.Contains(Input.press.Value) && (view == null || view.Value.Contains(Input.press.Value));
		}

		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect) {
			scrollPosition.x = Math.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width));
			scrollPosition.y = Math.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height));
			view = position;
			offset = new Vector2(position.x - scrollPosition.x, position.y - scrollPosition.y);
			return scrollPosition;
		}

		public static void EndScrollView () {
			view = null;
			offset = Vector2.zero;
		}

		// Records the draw at its place on screen, unless it lies wholly outside the open scroll view.
		static Rect Draw (string kind, Rect position, string text) {
			Rect onScreen = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
			if (view == null || view.Value.Overlaps(onScreen)) {
				Drawn.Add(new Item(kind, onScreen, text));
			}
			return onScreen;
		}
	}

	// Styles are not drawn here, so a style named by a string is a plain one.
	public class GUIStyle {
		public static implicit operator GUIStyle (string name) {
			return new GUIStyle();
		}
	}

	public class GUISkin : Object {
	}

	public class GUIContent {
		public string text;

		public GUIContent (string text, Texture image, string tooltip) {
			this.text = text;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public bool Overlaps (Rect other) {
			return other.x < x + width && other.x + other.width > x && other.y < y + height && other.y + other.height > y;
		}
	}

	public struct Vector2 {
		public static readonly Vector2 zero = new Vector2(0, 0);
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public class Texture : Object {
	}

	// Nothing is rendered, so a texture keeps no pixels.
	public class Texture2D : Texture {
	}
}
