/*
 * Prints a fixed marker to the console whenever SelectChange is invoked.
 */
using UnityEngine;

public class Change : MonoBehaviour {
	
	void SelectChange()
	{
		print("AAA");
	
	}
}
