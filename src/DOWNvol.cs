/*
 * On each button release, lowers the grandparent's audio volume by 0.1 while it is above zero. The
 * parent's label shows the volume rounded to one decimal and multiplied by ten.
 */
using UnityEngine;
using System;


public class DOWNvol : MonoBehaviour {
	
	double curVolume = 1f;
	int cur;


	void Start () {

		curVolume = transform.parent.parent.audio.volume;
		// For example, a volume of 0.74 rounds to 0.7, which becomes the label text 7.
		cur = (int)(Math.Round(curVolume, 1)*10);
		transform.parent.GetComponent<UILabel>().text = cur.ToString();
		

	}
	void Update () {

		
		
	}
	void OnPress(bool isDown){
		
		curVolume = transform.parent.parent.audio.volume;
		cur = (int)(Math.Round(curVolume, 1)*10);
		transform.parent.GetComponent<UILabel>().text = cur.ToString();
		
		if (!isDown) {
			if (curVolume>0){
			transform.parent.parent.audio.volume -= 0.1f;
			curVolume = Math.Round(transform.parent.parent.audio.volume,1);
			cur = (int)(Math.Round(curVolume, 1)*10);
			print (curVolume);
			
			transform.parent.GetComponent<UILabel>().text = cur.ToString();
			
				}}
	}

}
