/*
 * Holds two empty button handlers for the tournament win and lose screen.
 */
using UnityEngine;

public class Tournament_win_lose_screen : MonoBehaviour {
	
	public void Replay_tournament_match(){
	}
	public void Selection_screen(){
	}
}
