using UnityEngine;

/// <summary>
/// Simple UI script that activates or deactivates the specified game
/// object when the button gets clicked.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	/// <summary>
	/// With no target a click does nothing; state selects activation or deactivation.
	/// </summary>
	void OnClick () { if (target != null) NGUITools.SetActive(target, state); }
}
