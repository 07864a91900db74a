/*
 * Draws the main screen on every GUI pass. A wallet box at the top left shows the coin amount and
 * the payday countdown from Economy. A system box anchored to the bottom edge shows hack stats and
 * holds the action buttons. The Shop, Stats and Misc buttons flip three flags, and each pass those
 * flags enable or disable the sibling panel components, so a panel draws only while it is enabled.
 * Economy and the three panels are looked up on this same GameObject.
 */
using UnityEngine;

public class MainGUI854 : MonoBehaviour {

	public float guiX;
	public float guiY;

	public GUISkin SkinGUI;
	public Texture2D DogeSign;
	
	Economy economy;
	Saving save;
	ShopGUI854 shop;
	StatsGUI854 stats;
	MiscGUI854 misc;

	bool showShop;
	bool showStats;
	bool showMisc;

	public GUIStyle walletText;
	public GUIStyle blackText;
	public GUIStyle systemText;
	public GUIStyle clock;

	/// <summary>
	/// Every reference comes from GetComponent on this GameObject, and none is checked for null
	/// before OnGUI reads it.
	/// </summary>
	void Awake () {
		economy = GetComponent<Economy>();
		save = GetComponent<Saving>();
		shop = GetComponent<ShopGUI854>();
		stats = GetComponent<StatsGUI854>();
		misc = GetComponent<MiscGUI854>();
	}
	
	void OnGUI () {
		
		// The skin is replaced only when one is assigned; otherwise the current GUI.skin stays in
		// place.
		if (SkinGUI != null){
			GUI.skin = SkinGUI;
		}
		
		GUI.Box(new Rect( 20, 20, 450, 150 ), new GUIContent("",null,""));
		GUI.DrawTexture(new Rect( 40, 65, 80, 80 ), DogeSign);
		GUI.Label(new Rect(130, 70, 400, 200), "Dogecoin amount: " + economy.dogeAmount, walletText);
		GUI.Label(new Rect(130, 110, 400, 200), "Payday countdown: " + economy.paydayCountdown.ToString("F2"), walletText);
		GUI.Label(new Rect( 25, 25, 400, 200 ), "/Wallet", blackText );

		// The system box sits relative to Screen.height, its top 300 pixels above the bottom edge;
		// on a 768-pixel-tall screen it spans y 468 to 668.
		GUI.Box(new Rect(20, Screen.height - 300, 450, 200), new GUIContent("",null,""));
		GUI.Label( new Rect(40, Screen.height - 270, 550, 300 ), "Hacking Countdown: " + economy.hackingCountdown.ToString("F2"), clock);
		GUI.Label( new Rect(40, Screen.height - 240, 550, 300 ), "Hacking earn chance: " + economy.minHack + "-" + economy.maxHack, clock);
		GUI.Label( new Rect(25, Screen.height - 297, 400, 200 ), "/System", blackText );
		
		// GUI.Button returns true only on the pass that completes a click, so StartHack runs once
		// per press.
		if( GUI.Button( new Rect(40, Screen.height - 200, 120, 40 ), "Hack", systemText)){
			economy.StartHack(); 
		}

		// Opening one panel clears the other two flags, so the buttons keep at most one panel flag
		// set; pressing the same button again closes it.
		if( GUI.Button( new Rect(180, Screen.height - 200, 120, 40 ), "Shop", systemText)){
			showShop = !showShop;
			showStats = false;
			showMisc = false;
			 
		}
		
		if( GUI.Button( new Rect(40, Screen.height - 150, 120, 40 ), "Exit OS", systemText)){
			 Application.Quit();
		}
		
		if( GUI.Button( new Rect(180, Screen.height - 150, 120, 40 ), "Stats", systemText)){
			showStats = !showStats;
			showShop = false;
			showMisc = false;
		}

		if( GUI.Button( new Rect(320, Screen.height - 150, 120, 40 ), "Misc", systemText)){
			showMisc = !showMisc;
			showShop = false;
			showStats = false;
		}

		// Toggling enabled turns the panel's OnGUI and Update on or off, so these flags decide
		// which panel draws and reacts to touch scrolling.
		if (showShop){
			showStats = false;
			shop.enabled = true;
		}else{
			shop.enabled = false;
		}

		if (showStats){
			showShop = false;
			stats.enabled = true;
		}else{
			stats.enabled = false;
		}

		if (showMisc){
			misc.enabled = true;
		}else{
			misc.enabled = false;
		}

	}
}
