/*
 * Toggles an edit mode for every audiobutt under the grandparent: turning it on disables each
 * one's collider and shows its second child, turning it off reverses both, and the button sprite
 * follows the state.
 */
using UnityEngine;

public class Volums : MonoBehaviour {

	public bool clicker;
	
	private void OnPress (bool isDown)
	{
		if (isDown) {
			GameObject Content = transform.parent.parent.gameObject;
			audiobutt[] loops = Content.GetComponentsInChildren<audiobutt>();
			if (clicker == true)
			{
				clicker = false;
				gameObject.GetComponent<UIButton>().normalSprite = "but_off";
				
				for(int i = 0; i < loops.Length; i++)
				{
					// GetChild(1) needs each audiobutt to have at least two children.
					GameObject child = loops[i].transform.GetChild(1).gameObject;
					loops[i].collider.enabled = true;
					child.SetActive(false);							
				}
			}
			else
			{
				clicker = true;
				gameObject.GetComponent<UIButton>().normalSprite = "but_on";
				for(int i = 0; i < loops.Length; i++)
				{
					GameObject child = loops[i].transform.GetChild(1).gameObject;
					loops[i].collider.enabled = false;
					child.SetActive(true);							
				}
			}
			
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
