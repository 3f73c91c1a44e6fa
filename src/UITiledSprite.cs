/*
 * Reports its sprite type as Tiled, overriding the Sliced type of its base class.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UITiledSprite : UISlicedSprite
{
	public override Type type { get { return Type.Tiled; } }
}
