/*
 * Ends the intro after ten seconds: IntroScript is disabled with one second left, then scene index
 * 1 is loaded.
 */
using UnityEngine;

public class IntroLoad : MonoBehaviour {

    public float loadingTimer = 10;

    private IntroScript intro;

	void Awake () {
        intro = GetComponent<IntroScript>();
	}
	
	void Update () {
        loadingTimer -= Time.deltaTime;

        if (loadingTimer <= 1) {
            intro.enabled = false;
        }

        if (loadingTimer <= 0)
        {
            Application.LoadLevel(1);
        }
	}
}
