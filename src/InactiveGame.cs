/*
 * Slows game time to a tenth and shows a notice while the app lacks focus, then restores normal
 * speed when focus returns.
 */
using UnityEngine;

public class InactiveGame : MonoBehaviour {

    public bool inactive = false;

	void OnGUI () {
        if (inactive)
        {
            GUI.Label(new Rect(150, 100, 300, 30), "Game inactive, game slowed by 10 times.");
        }
	}

    void OnApplicationFocus(bool focus)
    {
        if (!focus) {
            inactive = !focus;
            Time.timeScale = 0.1f;
        }
        else {
            inactive = !focus;
            Time.timeScale = 1;
        }
    }
}
