/*
 * Each press toggles this object's AudioSource between playing and stopped and swaps the button's
 * normal sprite to match.
 */
using UnityEngine;

public class audiobutt : MonoBehaviour {
	public bool click;
	public	UIPopupList list;
	
	private void OnPress (bool isDown)
	{
		if (isDown) {


	
			if(click == true)
			{
				click = false;
				audio.Stop();
				gameObject.GetComponent<UIButton>().normalSprite = "but_off";
				
				
				
				
			}
			else
			{
				click = true;
				audio.Play();
				gameObject.GetComponent<UIButton>().normalSprite = "but_on";
				
				
				
			}
		}
	}

}
