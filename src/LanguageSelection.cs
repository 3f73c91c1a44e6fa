using UnityEngine;

/// <summary>
/// Attaching this script to a UIPopupList will make it update its contents to reflect the known languages.
/// Selecting an item within the list will also change the active language on the UILocalization script.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Start ()
	{
		mList = GetComponent<UIPopupList>();

		// The list is refilled only when localization data exists; otherwise the existing items
		// are kept.
		if (Localization.instance != null && Localization.knownLanguages != null)
		{
			mList.items.Clear();
			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
				mList.items.Add(Localization.knownLanguages[i]);
			mList.value = Localization.language;
		}

		// Listen to selection events
		EventDelegate.Add(mList.onChange, OnChange);
	}

	/// <summary>
	/// UIPopupList.current is the list raising this event, so its chosen value becomes the active
	/// language.
	/// </summary>
	void OnChange () { Localization.language = UIPopupList.current.value; }
}
