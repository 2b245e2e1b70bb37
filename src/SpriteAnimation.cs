/*
 * Drives three target boards, left, right and center. Each round, Change_the_boards clears all
 * three and then turns on two of them. An active board gets a looping hit animation, an enabled
 * collider, a white points patch, the matching hit-here marker held by MatchScript, and a random
 * value of 5, 10 or 15 points. Closing the points hint shrinks the hint screen and then starts a
 * round.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

public class SpriteAnimation : MonoBehaviour {
    /// <summary>
    /// Frames shared by all three boards; it must hold at least one sprite, because
    /// Change_the_boards shows element 0 on every board.
    /// </summary>
    public Sprite [] Hit_sprite;
    public SpriteRenderer left_board_img, right_board_img, center_board_img;
    /// <summary>
    /// Index of the next Hit_sprite frame for each board's routine; it is reset to 0 when the board
    /// is activated and when its loop wraps.
    /// </summary>
    public int counter_left,counter_right,counter_center;
    public GameObject white_points_patch_left, white_points_patch_center, white_points_patch_right;
    public TextMesh left_points_text,right_points_text,center_points_text;
    public Transform points_hint_screen;
	public GameObject pointsScreen_from_pause;

    public static SpriteAnimation _inst;
    /// <summary>
    /// The first instance becomes _inst; a later instance leaves it unchanged.
    /// </summary>
    void Awake(){
        if (_inst == null) {
            _inst = this;
        }
    }
    public int points_on_left;
    public int points_on_right;
    public int points_on_center;
    /// <summary>
    /// Restarts this board's animation from frame 0, enables its collider, patch and marker, then
    /// picks its value.
    /// </summary>
    void Change_left_board(){
        counter_left = 0;
        StartCoroutine (sprite_left_routine ());
        left_board_img.GetComponent<Collider> ().enabled = true;
        white_points_patch_left.SetActive (true);
        MatchScript._inst.Left_hit_here_object.SetActive (true);

        // Random.Range with ints excludes the upper bound, so x is 0, 1 or 2 and the value is 5 ×
        // (x + 1): x = 1 gives 10 points and "10 PTS".
        int x = Random.Range (0, 3);
        switch (x) {
        case 0:
            points_on_left = 5;
            left_points_text.text = "5 PTS";
            break;
        case 1:
            points_on_left = 10;
            left_points_text.text = "10 PTS";
            break;
        case 2:
            points_on_left = 15;
            left_points_text.text = "15 PTS";
            break;
        }
    }
    
    void Change_right_board(){
        counter_right=0;
        StartCoroutine (sprite_right_routine ());
        right_board_img.GetComponent<Collider>().enabled=true;
        white_points_patch_right.SetActive (true);
        MatchScript._inst.Right_hit_here_object.SetActive (true);

        int x = Random.Range (0, 3);
        switch (x) {
        case 0:
            points_on_right = 5;
            right_points_text.text = "5 PTS";
            break;
        case 1:
            points_on_right = 10;
            right_points_text.text = "10 PTS";
            break;
        case 2:
            points_on_right = 15;
            right_points_text.text = "15 PTS";
            break;
        }
    }
    void Change_center_board(){
        counter_center=0;
        StartCoroutine (sprite_center_routine ());
        center_board_img.GetComponent<Collider>().enabled=true;
        white_points_patch_center.SetActive (true);
        MatchScript._inst.Center_hit_here_object.SetActive (true);

        int x = Random.Range (0, 3);
        switch (x) {
        case 0:
            points_on_center = 5;
            center_points_text.text = "5 PTS";
            break;
        case 1:
            points_on_center = 10;
            center_points_text.text = "10 PTS";
            break;
        case 2:
            points_on_center = 15;
            center_points_text.text = "15 PTS";
            break;
        }
    }

    /// <summary>
    /// Shows a new frame every 0.05 s, so with 10 frames one cycle takes 0.5 s. At the end it
    /// starts a fresh copy of itself, so the loop runs until StopAllCoroutines in Change_the_boards
    /// ends it.
    /// </summary>
    IEnumerator sprite_left_routine(){
        while (counter_left < Hit_sprite.Length) {
            yield return new WaitForSeconds(0.05f);
            left_board_img.sprite = Hit_sprite[counter_left];
            counter_left++;
        }
        counter_left = 0;
        StartCoroutine (sprite_left_routine ());
    }

    IEnumerator sprite_right_routine(){
        while (counter_right < Hit_sprite.Length) {
            yield return new WaitForSeconds(0.05f);
            right_board_img.sprite = Hit_sprite[counter_right];
            counter_right++;
        }
        counter_right = 0;
        StartCoroutine (sprite_right_routine ());
    }
    IEnumerator sprite_center_routine(){
        while (counter_center < Hit_sprite.Length) {
            yield return new WaitForSeconds(0.05f);
            center_board_img.sprite = Hit_sprite[counter_center];
            counter_center++;
        }
        counter_center = 0;
        StartCoroutine (sprite_center_routine ());
    }

    public void points_hint_close(){
        StartCoroutine (points_close_routine ());
    }
    IEnumerator points_close_routine(){
        // WaitForSeconds counts scaled time, so with timeScale at 0 the wait below would never end
        // and no round would start.
        Time.timeScale = 1;
        points_hint_screen.DOScale (Vector3.zero, 0.2f);
        yield return new WaitForSeconds(0.2f);
        Change_the_boards ();
    }
    public void Change_the_boards(){
        // Stops every coroutine on this component, so only the loops started below keep running.
        StopAllCoroutines ();

        counter_left = 0;
        counter_right = 0;
        counter_center = 0;

        left_board_img.sprite = Hit_sprite [0];
        right_board_img.sprite = Hit_sprite [0];
        center_board_img.sprite = Hit_sprite [0];

        white_points_patch_center.SetActive (false);
        white_points_patch_left.SetActive (false);
        white_points_patch_right.SetActive (false);

        left_board_img.GetComponent<Collider> ().enabled = false;
        right_board_img.GetComponent<Collider> ().enabled = false;
        center_board_img.GetComponent<Collider> ().enabled = false;

        MatchScript._inst.Left_hit_here_object.SetActive (false);
        MatchScript._inst.Right_hit_here_object.SetActive (false);
        MatchScript._inst.Center_hit_here_object.SetActive (false);

        // x picks the board that sits out: 0 leaves left off, 1 leaves right off, 2 leaves center
        // off.
        int x = Random.Range (0, 3);
        switch (x) {
        case 0:
            Change_center_board ();
            Change_right_board ();
            break;
        case 1:
            Change_center_board ();
            Change_left_board ();
            break;
        case 2:
            Change_left_board ();
            Change_right_board ();
            break;
        }
    }
	public void OnEnable(){
		// Restores a fixed non-zero scale, undoing the shrink to zero done in
		// points_close_routine.
		points_hint_screen.localScale = new Vector3 (8.437877f, 5.113862f, 5.113862f);
	}
	public void points_hint_close_from_pause(){
		pointsScreen_from_pause.SetActive (false);
	}
	public void points_hint_open_from_pause(){
		pointsScreen_from_pause.SetActive (true);
	}

}
