// Stand-in for the Unity engine: only the members that src/ calls.
using System;
using System.IO;

namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2( float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x}, {y})");
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect( float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class Object {
	}

	public class TextAsset : Object {
		string text;

		public TextAsset( string text)
		{
			this.text = text;
		}

		public override string ToString()
		{
			return text;
		}
	}

	public class Resources {
		public static Object Load( string path)
		{
			string folder = Path.Combine("Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder))
				return null;
			// Reads the first file matching the name with any extension as a TextAsset; Unity
			// returns the asset's own type.
			foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
				return new TextAsset(File.ReadAllText(file));
			return null;
		}
	}

	public class Debug {
		public static void Log( object message)
		{
			Console.WriteLine(message);
		}
	}
}
