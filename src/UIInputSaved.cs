/*
 * Subclass of UIInput with no members of its own, so it behaves exactly as UIInput.
 */
using UnityEngine;

public class UIInputSaved : UIInput
{
}
