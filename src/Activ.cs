/*
 * Toggles a mode in which every audiobutt under this object's grandparent loses its collider. A
 * press-down shows this object's third child, sets the button sprite to "but_on" and disables
 * those colliders. Escape leaves the mode and restores "but_off", or quits the application when
 * the mode is off.
 */
using UnityEngine;

public class Activ : MonoBehaviour {

	public bool clicker;
	bool colliderWasEnabled;
	// Use this for initialization
	void Start () {
	
	}
	void OnPress(bool isDown)

	{
		if (isDown) {
			GameObject Levels =transform.parent.parent.gameObject;
			audiobutt[] loops = Levels.GetComponentsInChildren<audiobutt> ();
			GameObject AudioOk = transform.GetChild (2).gameObject;
			
			AudioOk.SetActive (true);
			if (!clicker) {
				clicker = true;
				gameObject.GetComponent<UIButton> ().normalSprite = "but_on";
				for (int i=0; i<loops.Length; i++)
				
					{
						colliderWasEnabled = loops [i].collider.enabled;
						GameObject controls = loops [i].transform.GetChild (1).gameObject;
						// A loop's second child is hidden only when its collider was already off
						// before this press.
						if (!loops [i].collider.enabled) {
						
							controls.SetActive (false);
							loops [i].collider.enabled = false;
						}
						loops [i].collider.enabled = false;
					}
			}
		}
	}
	// Update is called once per frame
	void Update () {
		GameObject Levels =transform.parent.parent.gameObject;
		audiobutt[] loops = Levels.GetComponentsInChildren<audiobutt> ();
		GameObject AudioOk = transform.GetChild (2).gameObject;

		// OnPress only enters the mode, so this key is the only way out of it.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (clicker) {
				clicker = false;
				AudioOk.SetActive (false);
				
				
				gameObject.GetComponent<UIButton> ().normalSprite = "but_off";
				for (int i=0; i<loops.Length; i++)
					
				{
					GameObject controls = loops [i].transform.GetChild (1).gameObject;
					if(!colliderWasEnabled)
						controls.SetActive (true);
					
					loops [i].collider.enabled = true;
					
				}
			} else
				Application.Quit ();
		}

	}


}
