/*
 * Draws the main screen on every IMGUI pass: a wallet box pinned to the top-left, a system box
 * pinned to the bottom of the screen, and a row of buttons. The Shop, Stats and Misc buttons each
 * flip their own flag and clear the other two. The flags then switch the matching panel components
 * on or off, so at most one side panel draws and scrolls at a time. Awake looks up every
 * collaborator on the same GameObject, so Economy, Saving and the three panel scripts must be
 * attached there.
 */
using UnityEngine;
/// <summary>
/// Attribute whose constructor takes a type and keeps nothing from it.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute {
    public MonoPInvokeCallbackAttribute(System.Type type) {}
}
public class MainGUI1280 : MonoBehaviour {
	public float guiX;
	public float guiY;
	public GUISkin SkinGUI;
	public Texture2D DogeSign;
	
	private Economy economy;
	private Saving save;
	private ShopGUI1280 shop;
	private StatsGUI1280 stats;
	private MiscGUI1280 misc;
	
	private bool showShop;
	private bool showStats;
	private bool showMisc;
	public GUIStyle walletText;
	public GUIStyle blackText;
	public GUIStyle systemText;
	public GUIStyle clock;
	void Awake ()
	{
		// GetComponent returns null when a component is missing, and OnGUI would then throw on its
		// first access.
		economy = GetComponent<Economy>();
		save = GetComponent<Saving>();
		shop = GetComponent<ShopGUI1280>();
		stats = GetComponent <StatsGUI1280> ();
		misc = GetComponent <MiscGUI1280> ();
	}
	void OnGUI ()
	{
		if (SkinGUI != null)
		GUI.skin = SkinGUI;


		GUI.Box(new Rect(20,20,500,250), "", "");
		GUI.DrawTexture(new Rect(50f, 65, 116, 116),DogeSign);
		GUI.Label(new Rect(40,190,400,200), "Dogecoin amount: "+ economy.dogeAmount ,walletText);
		// F2 always shows two decimals, so a countdown of 4.5 reads 4.50.
		GUI.Label(new Rect(40,220,400,200), "Payday countdown: "+ economy.paydayCountdown.ToString ("F2") ,walletText);
		GUI.Label(new Rect(25,25,400,200), "/Wallet" ,blackText);
		GUI.Label(new Rect(499,25,400,200), "X" ,blackText);
		
		
		// Measured from the bottom edge: the top sits 380 px above it and the box is 260 px tall,
		// so it ends 120 px above the bottom at any screen height.
		GUI.Box(new Rect(20,Screen.height-380,500,260), "", "");

		GUI.Label(new Rect(40,Screen.height-348,550,300), "OS TIME: " + System.DateTime.Now.ToString(),clock);
		GUI.Label(new Rect(40,Screen.height-318,550,300), "Hacking Countdown: " + economy.hackingCountdown.ToString("F2"),clock);
		GUI.Label(new Rect(40,Screen.height-288,550,300), "Hacking earn chance: "+economy.minHack+"-"+economy.maxHack ,clock);
		GUI.Label(new Rect(25,Screen.height-377,400,200), "/System" ,blackText);
		GUI.Label(new Rect(499,Screen.height-375,400,200), "X" ,blackText);
		
		
		// The button only forwards the click; whether a hack actually starts is decided inside
		// Economy.
		if (GUI.Button(new Rect(40,Screen.height-250,140,50), "Hack",systemText)){
			economy.StartHack();
		}
		
		if(GUI.Button(new Rect(200,Screen.height-250,140,50), "Shop",systemText))
		{
			// Pressing Shop a second time closes it, and opening it clears the other two flags.
			showShop = !showShop;
			showStats = false;
			showMisc= false;
		}
		
		if(GUI.Button(new Rect(40,Screen.height-190,140,50), "Exit OS",systemText))
		{
			// Application.Quit has no effect while running inside the Unity editor.
			Application.Quit();
		}
		
		if(GUI.Button(new Rect(200,Screen.height-190,140,50), "Stats",systemText))
		{
			showStats = !showStats;
			showShop = false;
			showMisc = false;
		}

		if(GUI.Button(new Rect(360,Screen.height-190,140,50), "Misc",systemText))
		{
			showMisc = !showMisc;
			showShop = false;
			showStats = false;
		}
		

		
		// A disabled MonoBehaviour receives neither Update nor OnGUI, so a hidden panel stops
		// drawing and ignores touches.
		if (showShop == true)
		{
			showStats = false;
			shop.enabled = true;
		}
		else
		{
			shop.enabled = false;
		}
		
		if (showStats == true)
		{
			showShop = false;
			stats.enabled = true;
		}
		else
		{
			stats.enabled = false;
		}
		
		if (showMisc == true)
		{
			misc.enabled = true;
		}
		else
		{
			misc.enabled = false;
		}
		
	}
	
	
}
