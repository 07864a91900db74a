/*
 * Tracks play time as minute and hour counters, along with lifetime doge earned, which Economy
 * adds to and Saving stores.
 */
using UnityEngine;

public class Statistics : MonoBehaviour {
    // Time measurements
    public float totalTimePassedSec;
    public float totalTimePassedMin;
    public float totalTimePassedHours;
    public float totalTimePassedDays;

    public int totalDogeEarned;


    private Saving save;
    private Economy economy;

	void Awake () {
        save = GetComponent<Saving>();
        economy = GetComponent<Economy>();
	}
	
	void Update () {
        totalTimePassedSec += Time.deltaTime;
        
        // Seconds reset to 0 instead of carrying the overshoot, and seconds are not saved, so
        // partial minutes are lost on reload.
        if (totalTimePassedSec > 60)
        {
            totalTimePassedMin++;
            totalTimePassedSec = 0;
        }

        if (totalTimePassedMin >= 60)
        {
            totalTimePassedHours++;
            totalTimePassedMin = 0;
        }
	}

    public void LoadSave() {
        totalTimePassedHours = save.sTotalTimePassedHours;
        totalTimePassedMin = save.sTotalTimePassedMin;
        totalDogeEarned = save.sTotalDogeEarned;
    }
}
