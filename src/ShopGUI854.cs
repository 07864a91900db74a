/*
 * Draws the shop panel as a column of seven 150-pixel buttons in a scroll view along the right
 * edge. A click on any active button calls the matching buy method on Economy. Labels read prices,
 * counts and bonuses from Economy on every pass, so they show the state after each purchase.
 * Several rows choose between two versions from Economy state: a locked version whose click body
 * is empty, or an active version that shows the price and buys.
 */
using UnityEngine;

public class ShopGUI854 : MonoBehaviour {
	 
	public GUIStyle blackText;
	public GUISkin SkinGUI;
	public GUIStyle shopText;
	
	Economy economy;
	Saving save;
	Touch touch;
	Vector2 scrollViewVector = Vector2.zero;
	
	void Awake () {
		economy = GetComponent<Economy>();
		save = GetComponent<Saving>();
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
		
		GUI.Box(new Rect( Screen.width - 380, 20, 375, Screen.height - 120 ), new GUIContent("",null,""));
		GUI.Label(new Rect( Screen.width - 376, 25, 400, 200 ), "/Shop", blackText );
		 
		// The content height is fixed at 1070 because seven rows of 150 pixels start at y 20 and
		// end at 20 + 7 * 150 = 1070.
		scrollViewVector = GUI.BeginScrollView (new Rect(Screen.width - 378, 20, 375, Screen.height - 120), scrollViewVector, new Rect(0,0,0,1070));
		if( GUI.Button( new Rect(0, 20, 360, 150 ), "Faucet bots \n Produces from 0-5 dogecoins each payday \n Costs: " + economy.faucetClickerPrice + ", You have: " + economy.faucetClickerAmount, shopText)){
			economy.buyFaucet();
		}
		// After the upgrade, the label shows the live minHack-maxHack range instead of the fixed
		// 0-100 text; both branches call buyHacker.
		if (economy.areHackersUpgraded){
			if( GUI.Button( new Rect(0, 170, 360, 150 ), "Hacker \n Produces from " + economy.minHack + "-" + economy.maxHack + " dogecoins each payday \n Costs: " + economy.hackerPrice + ", You have: " + economy.hackerAmount, shopText)){
			economy.buyHacker();
			}
		}else{
			if( GUI.Button( new Rect(0, 170, 360, 150 ), "Hacker \n Produces from 0-100 dogecoins each payday \n Costs: " + economy.hackerPrice + ", You have: " + economy.hackerAmount, shopText)){
			economy.buyHacker();
			}
		}

		if( GUI.Button( new Rect(0, 320, 360, 150 ), "Maximum Dogecoin hack chance increase \n Increases your maximum Dogecoin earn by 25 \n Costs: " + economy.maxHackPrice + ", Right now multiplied by: " + economy.maxHackBonus + "x", shopText)){
			economy.buyMaxHack();
		}

		// Once minHackBonus reaches maxHackBonus + 4, the row turns into an inert button. With
		// maxHackBonus at 2, the lock starts when minHackBonus is 6.
		if (economy.minHackBonus >= economy.maxHackBonus + 4){

			if( GUI.Button( new Rect(0, 470, 360, 150 ), "Minimum Dogecoin hack chance increase \n Increases your minimum Dogecoin earn by 25 \n You can't buy anymore because your minimum \n hack chance equals maximum hack chance", shopText)){

			}
		
		} else{
			if( GUI.Button( new Rect(0, 470, 360, 150 ), "Minimum Dogecoin hack chance increase \n Increases your minimum Dogecoin earn by 25 \n Costs: " + economy.minHackPrice + ", Right now multiplied by: " + economy.minHackBonus + "x", shopText)){
					economy.buyMinHack();
			}
		}	

		// The row locks only when the bonus is exactly 12; any other value draws the buying
		// button.
		if (economy.hackingCountdownStartBonus == 12){

			if( GUI.Button( new Rect(0, 620, 360, 150 ), "Hacking countdown decreaser \n Decreases hacking time by 2 secs. \n " + "It's maxed and it's multiplied by: " + economy.hackingCountdownStartBonus + "x", shopText)){

			}
		
		} else{
			if( GUI.Button( new Rect(0, 620, 360, 150 ), "Hacking countdown decreaser \n Decreases hacking time by 2 secs. \n Costs: " + economy.hackingCountdownStartPrice + ", Right now multiplied by: " + economy.hackingCountdownStartBonus + "x", shopText)){
					economy.buyHackingCountdownStartBonus();
			}
		}
		
		// The row locks only when the bonus is exactly 30; any other value draws the buying
		// button.
		if (economy.paydayCountdownStartBonus == 30){

			if( GUI.Button( new Rect(0, 770, 360, 150 ), "Payday countdown decreaser \n Decreases payday time by 10 secs. \n " + "It's maxed and it's multiplied by: " + economy.paydayCountdownStartBonus + "x", shopText)){

			}
		
		} else{
			if( GUI.Button( new Rect(0, 770, 360, 150 ), "Payday countdown decreaser \n Decreases payday time by 5 secs. \n Costs: " + economy.paydayCountdownStartPrice + ", Right now multiplied by: " + economy.paydayCountdownStartBonus + "x", shopText)){
					economy.buyPaydayCountdownStartBonus();
			}
		}

		// This is a one-time purchase; once areHackersUpgraded is true, the row stays visible but
		// does nothing.
		if (economy.areHackersUpgraded){
			if( GUI.Button( new Rect(0, 920, 360, 150 ), "Hackers upgrade \n Makes hackers earn as much as you do hacking \n You have already bought it.", shopText)){

			}
		}else{
			if( GUI.Button( new Rect(0, 920, 360, 150 ), "Hackers upgrade \n Makes hackers earn as much as you do hacking \n Costs: " + economy.hackerUpgradePrice, shopText)){
			economy.buyHackerUpgrade();
			}
		}
		
		GUI.EndScrollView();

	}
}
