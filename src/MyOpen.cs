/*
 * Loads a packed-atlas JSON description from Unity Resources and turns each entry under "frames"
 * into a PackedFrame keyed by its name, each carrying the atlas size from "meta". GetUVs and
 * GetUVsInverseHorizontal turn one frame's pixel rectangle into four normalized texture
 * coordinates. They flip y because the rectangle counts down from the atlas top while UVs count
 * up.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PackedFrame {
	
	public string name;
	public Rect frame;
	public bool rotated;
	public Vector2 atlasSize;
	
	/// <summary>
	/// The table must hold a "frame" rectangle table and a boolean "rotated"; a missing "rotated"
	/// entry makes the unboxing cast throw.
	/// </summary>
	public PackedFrame( string name, Vector2 atlasSize, Hashtable table)
	{
		this.name = name;
		this.atlasSize = atlasSize;
		this.frame = TexturePackerExtensions.TPHashtableToRect((Hashtable)table["frame"]);
		this.rotated = (bool)table["rotated"];
		// A rotated frame lies turned clockwise, its w and h swapped.
		if (this.rotated)
			this.frame = new Rect(frame.x, frame.y, frame.height, frame.width);
	}

}

public class MyOpen  {
	public static Dictionary< string, PackedFrame> Open(string atlasName)
	{		
		// The text asset must sit at Resources/Atlas/<atlasName>UV; the suffix is added here, so
		// callers pass the bare atlas name.
		string jsonString = Resources.Load("Atlas/" + atlasName +"UV").ToString();
		Hashtable textureUV = MiniJsonExtensions.hashtableFromJson(jsonString);
		Hashtable frames = (Hashtable)textureUV["frames"]; 
			
		Hashtable meta = (Hashtable)textureUV["meta"];	
		Vector2 atlasSize = TexturePackerExtensions.TPHashtableToVector2((Hashtable)meta["size"]);	
		Debug.Log("Atlas  size = " + atlasSize);

		Dictionary< string, PackedFrame> uvDictionary = new Dictionary<string, PackedFrame>();
	
		foreach(DictionaryEntry FrameElement in frames)	
			uvDictionary.Add((string)FrameElement.Key, new PackedFrame((string)FrameElement.Key, atlasSize, (Hashtable)FrameElement.Value));

		return uvDictionary;
	}
	
	public static Vector2[] GetUVs( PackedFrame frame )
	{
		Vector2[] UVs = new Vector2[4];
		// Corners run top-left, top-right, bottom-right, bottom-left; e.g. frame (64, 0, 32, 32)
		// in a 256x256 atlas gives (0.25, 1.0) here and (0.375, 0.875) at index 2.
		UVs[0] = new Vector2( (frame.frame.x)/ frame.atlasSize.x , 1.0f - (frame.frame.y)/frame.atlasSize.y );
		UVs[1] = new Vector2( (frame.frame.x + frame.frame.width)/ frame.atlasSize.x , 1.0f - (frame.frame.y)/frame.atlasSize.y );
		UVs[2] = new Vector2( (frame.frame.x + frame.frame.width)/ frame.atlasSize.x , 1.0f - (frame.frame.y+frame.frame.height)/frame.atlasSize.y );
		UVs[3] = new Vector2( (frame.frame.x)/ frame.atlasSize.x , 1.0f - (frame.frame.y+frame.frame.height)/frame.atlasSize.y );
		// Giving each vertex the next corner turns the mapping a quarter turn, which undoes the
		// atlas rotation.
		if (frame.rotated)
			UVs = new Vector2[] { UVs[1], UVs[2], UVs[3], UVs[0] };
		
		return UVs;
	}
	
	public static Vector2[] GetUVsInverseHorizontal(PackedFrame frame)
	{
		Vector2[] UVs = new Vector2[4];
		// Same corners with the left and right ones swapped, which mirrors the sprite.
		UVs[0] = new Vector2( (frame.frame.x + frame.frame.width)/ frame.atlasSize.x , 1.0f - (frame.frame.y)/frame.atlasSize.y);
		UVs[1] = new Vector2( (frame.frame.x)/ frame.atlasSize.x , 1.0f - (frame.frame.y)/frame.atlasSize.y );	
		UVs[2] = new Vector2( (frame.frame.x)/ frame.atlasSize.x , 1.0f - (frame.frame.y+frame.frame.height)/frame.atlasSize.y );	
		UVs[3] = new Vector2( (frame.frame.x + frame.frame.width)/ frame.atlasSize.x , 1.0f - (frame.frame.y+frame.frame.height)/frame.atlasSize.y );
		// The result equals GetUVs' rotated order with vertices 0/1 and 2/3 swapped, so rotated
		// frames are mirrored too.
		if (frame.rotated)
			UVs = new Vector2[] { UVs[3], UVs[0], UVs[1], UVs[2] };
		
		return UVs;
	}
}
