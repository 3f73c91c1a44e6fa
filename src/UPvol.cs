/*
 * Raises the grandparent's audio volume by 0.1 on each button release while it is below 1, and
 * shows it on the parent label in tenths.
 */
using UnityEngine;
using System;

public class UPvol : MonoBehaviour {

	private int cur;
	private double currentVolume = 1;
	// Use this for initialization
	void Start () {
		currentVolume = gameObject.transform.parent.parent.audio.volume;
		// Rounds to one decimal, then scales: 0.73 becomes 0.7, then 7.
		cur = (int)(Math.Round(currentVolume, 1)*10.0);
		gameObject.transform.parent.GetComponent<UILabel>().text = cur.ToString();
	
	}
	
	void OnPress (bool isDown)
	{
		if(!isDown)
		{
			// The label is refreshed from the current volume before any increase.
			currentVolume = gameObject.transform.parent.parent.audio.volume;
			cur = (int)(Math.Round(currentVolume, 1)*10.0);
			gameObject.transform.parent.GetComponent<UILabel>().text = cur.ToString();
			if(currentVolume<1)
			{
				gameObject.transform.parent.parent.audio.volume += 0.1f;
				currentVolume = Math.Round(gameObject.transform.parent.parent.audio.volume,1);
				cur = (int)(Math.Round(currentVolume, 1)*10.0);
				print(currentVolume);
				gameObject.transform.parent.GetComponent<UILabel>().text = cur.ToString();
				
			}
		}
	}
}
