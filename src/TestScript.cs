/*
 * Plays a batting animation: it picks a shot number, stores it in GameConstants.shotNumber and
 * pulses the Animator's "ShotNumber" parameter.
 */
using UnityEngine;
using System.Collections;

public class TestScript : MonoBehaviour {

	#region DeclareVariables

	public Animator shotAnim;

	int ShotNumber;

	public GameObject[] bowlerBall;
	
	public BowlerScript bowler;



	
	#endregion


	// Use this for initialization
	void Start () {
	
	}
	
	public void hitShotLeft()
	{
		// The integer Random.Range excludes its upper bound, giving 9 to 15.
		ShotNumber = UnityEngine.Random.Range (9, 16);
		GameConstants.shotNumber = ShotNumber;
		StartCoroutine (PlayShotAnimation (ShotNumber));

	}

	public void hitShotRight()
	{
		PlayShot();
		GameConstants.shotNumber = ShotNumber;
		StartCoroutine(PlayShotAnimation(ShotNumber));
	}

	/// <summary>
	/// Only a fast bowler's ball 1 sets a shot: 5 when timing is 2 or less, else 6; otherwise it
	/// stays 0.
	/// </summary>
	void PlayShot()
	{
		ShotNumber = 0;
		if (bowler.bowlerType == "Fast") 
		{
			int ball = BowlerScript.GetBallNumber();
			
			if (ball == 1) {
				if (BowlTiming.GetBallTiming() <= 2) {
					ShotNumber = 5;
				} else {
					ShotNumber = 6;
				}
			}
		}
			
	}
	
	
	/// <summary>
	/// Resetting the parameter to 0 after setting it lets the same shot number start its animation
	/// again next time.
	/// </summary>
	IEnumerator PlayShotAnimation(int shotNumber)
	{
		if(GameConstants.shotTimings == "miss")
		{
			GameConstants.isShotHit = true;
		}
		
		yield return new WaitForSeconds(0.1f);
		shotAnim.SetInteger("ShotNumber", shotNumber);
		yield return new WaitForSeconds(0);
		shotAnim.SetInteger("ShotNumber", 0);
	}
}
