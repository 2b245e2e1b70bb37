using UnityEngine;
using System.Collections;

/// <summary>
/// Pressing 0 to 7 renumbers the first eight slots of number, giving the chosen slot a one-step
/// gap.
/// </summary>
public class temp : MonoBehaviour {

	public int[]	number;
	public int		buffer;
	public int		jump;

	void Update () {
		if(Input.GetKeyDown(KeyCode.Alpha0))
		{
			buffer=0;
			StartCoroutine(arrange_Array(buffer));
		}
		if(Input.GetKeyDown(KeyCode.Alpha1))
		{
			buffer=1;
			StartCoroutine(arrange_Array(buffer));
		}
		if(Input.GetKeyDown(KeyCode.Alpha2))
		{
			buffer=2;
			StartCoroutine(arrange_Array(buffer));
		}
		if(Input.GetKeyDown(KeyCode.Alpha3))
		{
			buffer=3;
			StartCoroutine(arrange_Array(buffer));
		}
		if(Input.GetKeyDown(KeyCode.Alpha4))
		{
			buffer=4;
			StartCoroutine(arrange_Array(buffer));
		}
		if(Input.GetKeyDown(KeyCode.Alpha5))
		{
			buffer=5;
			StartCoroutine(arrange_Array(buffer));
		}
		if(Input.GetKeyDown(KeyCode.Alpha6))
		{
			buffer=6;
			StartCoroutine(arrange_Array(buffer));
		}
		if(Input.GetKeyDown(KeyCode.Alpha7))
		{
			buffer=7;
			StartCoroutine(arrange_Array(buffer));
		}
	}

	IEnumerator arrange_Array(int selectedSlot)
	{
		// jump is never reset, so numbers keep climbing across presses; number needs at least
		// eight entries.
		for(int i=0;i<8;i++)
		{
			if(i!=selectedSlot)
			{
				number[i]=jump;
			}
			else
			{
				// The selected slot is bumped one past its neighbour; from jump 0 with slot 2
				// the result is 0,1,3,4,5,6,7,8.
				jump++;
				number[i]=jump;
			}
			jump++;
		}
		yield return new WaitForEndOfFrame();
	}
}
