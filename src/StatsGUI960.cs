/*
 * Draws a read-only stats panel on the right edge inside a wider touch-scrollable view. Shop
 * counts and hack multipliers come from Economy, and play time and total earnings come from
 * Statistics. Nothing here writes back to either component.
 */
using UnityEngine;

public class StatsGUI960 : MonoBehaviour {
	 
	public GUIStyle blackText;
	public GUIStyle statsText;
	public GUIStyle statsTextBig;
	public GUISkin SkinGUI;
	
	Economy economy;
	Saving save;
	Statistics stats;
	Touch touch;
	Vector2 scrollViewVector = Vector2.zero;
	
	void Awake () {
		economy = GetComponent<Economy>();
		save = GetComponent<Saving>();
		// Statistics has to sit on this GameObject as well, because OnGUI reads it without a null
		// check.
		stats = GetComponent<Statistics>();
	}

	/// <summary>
	/// Only the first touch is read; each moved frame shifts the offset by twice the finger's
	/// vertical movement.
	/// </summary>
	void Update () {
		
		if( Input.touchCount > 0){
			touch = Input.touches[0];
			//manual scroll
			if (touch.phase == TouchPhase.Moved){
				scrollViewVector.y += touch.deltaPosition.y * 2;
			}
		}
	}
	
	void OnGUI () {
		
		if (SkinGUI != null){
			GUI.skin = SkinGUI;
		}
		
		// The panel is 430 pixels wide and starts 460 pixels from the right edge, leaving a
		// 30-pixel margin.
		GUI.Box(new Rect( Screen.width - 460, 20, 430, Screen.height - 120 ), new GUIContent("",null,""));
		GUI.Label(new Rect( Screen.width - 456, 25, 400, 200 ), "/Stats", blackText );
		 
		// The content is 40 pixels taller than the view, so it can scroll by up to 40 pixels.
		scrollViewVector = GUI.BeginScrollView (new Rect(Screen.width - 458, 20, 430, Screen.height - 120), scrollViewVector, new Rect(0, 0, 0, Screen.height - 80));
		GUI.Label(new Rect(10, 30, 365, 150), "Shop Stats", statsTextBig); 
		GUI.Label(new Rect(10, 70, 365, 150), "Faucet bots owned: " + economy.faucetClickerAmount, statsText); 
		GUI.Label(new Rect(10, 100, 365, 150), "Hackers owned: " + economy.hackerAmount, statsText); 
		GUI.Label(new Rect(10, 130, 365, 150), "Max hack earn multipliers: " + economy.maxHackBonus + "x", statsText); 
		GUI.Label(new Rect(10, 160, 365, 150), "Min hack earn multipliers: " + economy.minHackBonus + "x", statsText); 
		GUI.Label(new Rect(10, 230, 365, 150), "Misc. Stats", statsTextBig); 
		// Formatting with F0 rounds hours and minutes to whole numbers, so 2.6 hours shows as 3.
		GUI.Label(new Rect(10, 270, 365, 150), "Time played: " + stats.totalTimePassedHours.ToString("F0") + " Hrs, " + stats.totalTimePassedMin.ToString("F0") + " Min." , statsText); 
		GUI.Label(new Rect(10, 300, 365, 150), "Total Dogecoins earned: " + stats.totalDogeEarned, statsText); 
		GUI.EndScrollView();

		 
	}
}
