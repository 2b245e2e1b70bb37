using UnityEngine;

// The ball's flight is not rebuilt here, so each call draws the delivery's timing zone:
// 1 and 2 come early on to the bat, 3 to 5 later.
public class BowlTiming {

	public static int GetBallTiming () {
		return Random.Range (1, 6);
	}
}
