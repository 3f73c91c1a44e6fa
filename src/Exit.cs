using UnityEngine;

public class Exit : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	// GetKey is true every frame while Escape is held.
	if (Input.GetKey(KeyCode.Escape))
			Application.Quit();

		}
	}
