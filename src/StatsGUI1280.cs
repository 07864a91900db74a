/*
 * Shows a read-only statistics panel on the right edge. Shop counts and multipliers come from
 * Economy, while play time and total earnings come from Statistics, and all of them are read on
 * every pass so the panel always shows current values. It draws and scrolls only while MainGUI1280
 * keeps it enabled. Touch drags on the first finger move the scroll area at twice the finger's
 * distance.
 */
using UnityEngine;

public class StatsGUI1280 : MonoBehaviour {
	public GUIStyle blackText;
	public GUIStyle statsText;
	public GUIStyle statsTextBig;
	public GUISkin SkinGUI;
	
	Vector2 scrollViewVector = Vector2.zero;
	
	private Economy economy;
	private Saving save;
	private Statistics stats;
	private Touch touch;
	void Awake ()
	{
		economy = GetComponent<Economy>();
		save = GetComponent<Saving>();
		// Statistics must sit on the same GameObject; otherwise stats is null and the time and
		// earnings labels throw.
		stats = GetComponent <Statistics> ();

	}
	void Update()
	{
		if (Input.touchCount > 0)
		{
			touch = Input.touches[0];
			if(touch.phase == TouchPhase.Moved)
			{
				scrollViewVector.y += touch.deltaPosition.y * 2f;
			}
		}
	}
	void OnGUI()
	{

		if (SkinGUI != null)
			GUI.skin = SkinGUI;
		GUI.Box(new Rect(Screen.width-460,20,430,Screen.height-140), "", "");
		GUI.Label(new Rect(Screen.width-456,25,400,200), "/Stats" ,blackText);
		
		// The view is Screen.height-140 tall and the content Screen.height-80, so the list scrolls
		// through 60 px. The zero content width rules out horizontal scrolling.
		scrollViewVector = GUI.BeginScrollView(
		new Rect(Screen.width-458, 20, 430, Screen.height-140), scrollViewVector, new Rect(0, 0, 0, Screen.height-80));

		GUI.Label(new Rect(10,30,365,150), "Shop Stats" ,statsTextBig);

		GUI.Label(new Rect(10,70,365,150), "Faucet bots owned: " + economy.faucetClickerAmount ,statsText);
		GUI.Label(new Rect(10,100,365,150), "Hackers owned: " + economy.hackerAmount ,statsText);
		GUI.Label(new Rect(10,130,365,150), "Max hack earn multipliers: " + economy.maxHackBonus + "x",statsText);
		GUI.Label(new Rect(10,160,365,150), "Min hack earn multipliers: " + economy.minHackBonus + "x",statsText);
		GUI.Label(new Rect(10,230,365,150), "Misc. Stats" ,statsTextBig);
		// Hours and minutes are separate Statistics fields, each rounded on its own by F0. For
		// example, 2.6 hours displays as 3 Hrs.
		GUI.Label(new Rect(10,270,365,150), "Time played: " + stats.totalTimePassedHours.ToString("F0")+" Hrs, "+ stats.totalTimePassedMin.ToString("F0")+" Min.",statsText);
		GUI.Label(new Rect(10,300,365,150), "Total Dogecoins earned: " + stats.totalDogeEarned,statsText);
		
		GUI.EndScrollView();
	}
}
