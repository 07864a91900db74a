/*
 * Plays buttonSound at full volume on the assigned AudioSource at each left mouse press.
 */
using UnityEngine;

public class SoundScript : MonoBehaviour {
    public AudioClip buttonSound;
    public AudioSource audio;

	void Start () {
	
	}
	
	void Update () {

        if (Input.GetMouseButtonDown(0))
        {
            audio.PlayOneShot(buttonSound, 1);
        }
	}
}
