using UnityEngine;

/// <summary>
/// Filled sprite is very similar to the textured sprite. Like its name suggests it has the ability to fill, it should be derived from UISprite.
/// </summary>

[ExecuteInEditMode]
public class UIFilledSprite : UISprite
{
	/// <summary>
	/// This getter always returns Filled, fixing the sprite type.
	/// </summary>
	public override Type type { get { return Type.Filled; } }
}
