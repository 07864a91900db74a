/*
 * In Start, picks one of the MainGUI layouts from the screen width and enables it.
 */
using UnityEngine;

public class ResolutionScript : MonoBehaviour {

    public bool is1920 = false;
    public bool is1280 = false;
    public bool is960 = false;
    public bool is854 = false;

    private MainGUI854 res854;
    private MainGUI960 res960;
    private MainGUI1280 res1280;


	void Awake () {
        res854 = GetComponent<MainGUI854>();
        res960 = GetComponent<MainGUI960>();
        res1280 = GetComponent<MainGUI1280>();
	}

    void Start () {

        // A width over 1281 forces 1280x800 fullscreen and the 1280 layout. Exactly 1280, 960 or
        // 854 each get their own layout, and any other width, such as 1024 or 1281, falls back to
        // 854.
        if (Screen.width > 1281)
        {
            is1920 = true;
            Screen.SetResolution(1280, 800, true);
            res1280.enabled = true;
        }
        else if (Screen.width == 1280)
        {
            is1280 = true;
            res1280.enabled = true;
        }
        else if (Screen.width == 960)
        {
            is960 = true;
            res960.enabled = true;
        }
        else if (Screen.width == 854)
        {
            is854 = true;
            res854.enabled = true;
        }
        else {
            is854 = true;
            res854.enabled = true;
        }
	}

	void Update () {
	
	}
}
