/*
 * Applies build choices on load: it passes the banner flag to Banner, loads a localization text
 * asset for each language code into the Localization component, then sets the active language from
 * the enum or from the device language.
 */
using UnityEngine;

public class BuidSettings357 : MonoBehaviour {
	
	public enum LanguageSettings {
		Multilang,
		Chinese,
		German,
		Spanish,
		French,
		Italian,
		Japanese,
		Korean,
		Polish,
		Portuguese,
		English,
	}
	
	public LanguageSettings language = LanguageSettings.Multilang;
	public bool banner = false;
	
	/// <summary>
	/// Parallel to sys_languages; index i also matches enum value i+1.
	/// </summary>
	string[] languages = new string[]{"CH", "DE", "ES", "FR", "ITA", "JP", "KOR", "PL", "POR", "EN"};
	SystemLanguage[] sys_languages = new SystemLanguage[]{
        SystemLanguage.Chinese,
        SystemLanguage.German,
        SystemLanguage.Spanish,
        SystemLanguage.French,
        SystemLanguage.Italian,
        SystemLanguage.Japanese,
        SystemLanguage.Korean,
        SystemLanguage.Polish,
        SystemLanguage.Portuguese,
        SystemLanguage.English};
	
	void Awake() {
        Banner.hasBanner = banner;
        if (banner) {
			Banner.EnableBanner();
        }
		
		TextAsset[] loc = new TextAsset[languages.Length];
		for (int i = 0; i < languages.Length; ++i) {
			loc [i] = Resources.Load("Localization/" + languages[i], typeof(TextAsset)) as TextAsset;
			// A missing asset is logged, but its null slot is still assigned.
			if (loc [i] == null) {
				Debug.LogError("Localization file not found! language = " + languages[i]);
			}
		}
		
		GetComponent<Localization>().languages = loc;

		switch (language) {
			case LanguageSettings.Multilang:	
			    // EN stays if no system language matches.
			    Localization.language = "EN";
				for (int i = 0; i < languages.Length; ++i) {
					if (Application.systemLanguage == sys_languages[i]) {
						Localization.language = languages[i];
					}
				}
				break;
			default:
				// Multilang takes enum value 0, so German (2) maps to languages[1], DE.
				Localization.language = languages[(int)language - 1];
				break;
		}
	}
}
