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
				GameObject Content = gameObject.transform.parent.gameObject.transform.parent.gameObject;
				print(Content.name);
				audiobutt[] command = Content.GetComponentsInChildren<audiobutt>();	
				{
					// Starts at 7 seconds, so a loop counts only if its time is below that; if
					// none is, min[0] stays 0 and index 0 is skipped.
					float[] minTime = new float[1];
					minTime[0] = 7f;
					int[] min = new int[1];
					for(int i = 0; i < command.Length; i++)
					{
						if(command[i].audio.isPlaying)
						{
							if(command[i].audio.time < minTime[0])
							{
								minTime[0] = command[i].audio.time;
								min[0] = i;
							}
						}
					}
					for(int i = 0; i < command.Length; i++)
					{
							if(i != min[0] && command[i].audio.isPlaying)
							{
						command[i].audio.time = minTime[0];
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
