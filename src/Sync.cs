using UnityEngine;

/// <summary>
/// Toggle button that, when switched on, realigns every playing loop under the same grandparent
/// object to the loop with the earliest playback time.
/// </summary>
public class Sync : MonoBehaviour {
	
	public bool clicker;
	
	private void OnPress (bool isDown)
	{
		if (isDown) {

			if (clicker == false)
			{
				clicker = true;
				gameObject.GetComponent<UIButton>().normalSprite = "but_on";
				GameObject Content = transform.parent.parent.gameObject;
				print(Content.name);
				audiobutt[] loops = Content.GetComponentsInChildren<audiobutt>();	
				{
					// Starts at 7 seconds, so a loop counts only if its time is below that; if
					// none is, earliest stays 0 and index 0 is skipped.
					float minTime = 7f;
					int earliest = 0;
					for(int i = 0; i < loops.Length; i++)
					{
						if(loops[i].audio.isPlaying)
						{
							if(loops[i].audio.time < minTime)
							{
								minTime = loops[i].audio.time;
								earliest = i;
							}
						}
					}
					for(int i = 0; i < loops.Length; i++)
					{
							if(i != earliest && loops[i].audio.isPlaying)
							{
						loops[i].audio.time = minTime;
							}
						
					}
				}
				
			}
			else
			{
				// Switching off only changes the sprite; loops keep playing as they are.
				clicker = false;
				gameObject.GetComponent<UIButton>().normalSprite = "but_off";
			}
			
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
