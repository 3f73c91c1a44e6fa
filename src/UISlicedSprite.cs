using UnityEngine;

/// <summary>
/// A script for easier handling of 9-tiled sprites.
/// </summary>

[ExecuteInEditMode]
public class UISlicedSprite : UISprite
{
	/// <summary>
	/// This getter always returns Sliced, the nine-tile sprite type.
	/// </summary>
	public override Type type { get { return Type.Sliced; } }
}
