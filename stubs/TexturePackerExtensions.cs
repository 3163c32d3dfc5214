// Stand-in for the outside helper that reads TexturePacker's JSON: frame rects and sizes in pixels.
using System.Collections;
using UnityEngine;

public static class TexturePackerExtensions {

	public static Rect TPHashtableToRect( this Hashtable table)
	{
		return new Rect((float)(double)table["x"], (float)(double)table["y"], (float)(double)table["w"], (float)(double)table["h"]);
	}

	public static Vector2 TPHashtableToVector2( this Hashtable table)
	{
		return new Vector2((float)(double)table["w"], (float)(double)table["h"]);
	}
}
