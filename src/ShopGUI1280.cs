/*
 * Draws the upgrade shop on the right edge as seven 150 px buttons stacked in a scrolling area.
 * Each live button calls a purchase method on Economy. Prices, counts and bonuses are read from
 * Economy on every pass, so the labels show new values on the frame after a purchase. An item that
 * is capped or already bought still shows a button, but its click body is empty. Touch dragging
 * scrolls the list exactly as in the other panels.
 */
using UnityEngine;

public class ShopGUI1280 : MonoBehaviour {
	public GUIStyle blackText;
	public GUISkin SkinGUI;
	public GUIStyle shopText;
	
	Vector2 scrollViewVector = Vector2.zero;
	
	private Economy economy;
	private Saving save;
	private Touch touch;
	
	void Awake ()
	{
		economy = GetComponent<Economy>();
		save = GetComponent<Saving>();
	}
	void Update()
	{
		if (Input.touchCount > 0)
		{
			touch = Input.touches[0];
			// Only the first touch moves the list, at twice the finger's drag distance.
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
		GUI.Label(new Rect(Screen.width-456,25,400,200), "/Shop" ,blackText);


		// The content height of 1070 is the last button's top, 920, plus its 150 px height, so the
		// last button ends exactly at the bottom of the content.
		scrollViewVector = GUI.BeginScrollView(
		new Rect(Screen.width-458, 20, 430, Screen.height-140), scrollViewVector, new Rect(0, 0, 0, 1070));

		if(GUI.Button(new Rect(0,20,415,150), "Faucet bots \n Produces from 0-5 dogecoins each payday \n Costs: "+economy.faucetClickerPrice+ 
		              ", You have: " + economy.faucetClickerAmount,shopText)){
			economy.buyFaucet();
		}
		
		// Both branches buy a hacker; only the label differs. Before the upgrade it shows a fixed
		// 0-100 range, and after it shows the current hack range from Economy.
		if(economy.areHackersUpgraded){
		if(GUI.Button(new Rect(0,170,415,150), "Hacker \n Produces from "+economy.minHack+"-"+economy.maxHack + " dogecoins each payday \n Costs: "+economy.hackerPrice+
		              ", You have: " + economy.hackerAmount,shopText)){
			economy.buyHacker();
		}
		}
		else
		if(GUI.Button(new Rect(0,170,415,150), "Hacker \n Produces from 0-100" + " dogecoins each payday \n Costs: "+economy.hackerPrice+
		              ", You have: " + economy.hackerAmount,shopText)){
			economy.buyHacker();
		}
		if(GUI.Button(new Rect(0,320,415,150), "Maximum Dogecoin hack chance increase \n Increases your maximum Dogecoin earn by 25 \n Costs: "+economy.maxHackPrice +
		              ", Right now multiplied by: " + economy.maxHackBonus + "x",shopText)){
			economy.buyMaxHack();
		}
		
			// Locks the item once minHackBonus reaches maxHackBonus plus 4. For example, with
			// maxHackBonus at 2 it locks when minHackBonus is 6 or more. Buying max-hack raises
			// that threshold and makes the item buyable again.
			if(economy.minHackBonus >= economy.maxHackBonus+4){
		              if(GUI.Button(new Rect(0,470,415,150), "Minimum Dogecoin hack chance increase \n Increases your minimum Dogecoin earn by 25 \n You can't buy anymore because your minimum \n hack chance equals maximum hack chance",shopText)){
			        }
				}
			else{
		if(GUI.Button(new Rect(0,470,415,150), "Minimum Dogecoin hack chance increase \n Increases your minimum Dogecoin earn by 25 \n Costs: "+economy.minHackPrice +
		              ", Right now multiplied by: " + economy.minHackBonus + "x",shopText)){
			economy.buyMinHack();
			}
			}
		

		// The maxed label appears only when the bonus equals 12 exactly; any other value shows the
		// price and stays buyable.
		if(economy.hackingCountdownStartBonus == 12){
			if(GUI.Button(new Rect(0,620,415,150), "Hacking countdown decreaser \n Decreases hacking time by 2 secs. \n It's maxed and it's multiplied by: "+ economy.hackingCountdownStartBonus+"x",shopText)){
		}
		}
		else {
		if(GUI.Button(new Rect(0,620,415,150), "Hacking countdown decreaser \n Decreases hacking time by 2 secs. \n Costs: "+economy.hackingCountdownStartPrice +
		              ", Right now multiplied by: " + economy.hackingCountdownStartBonus + "x",shopText)){
			economy.buyHackingCountdownStartBonus();
		  }
		}
		
		// Likewise, the payday decreaser counts as maxed only when the bonus is exactly 30.
		if(economy.paydayCountdownStartBonus == 30){
			if(GUI.Button(new Rect(0,770,415,150), "Payday countdown decreaser \n Decreases payday time by 10 secs. \n It's maxed and it's multiplied by: "+ economy.paydayCountdownStartBonus+"x",shopText)){
		}
		}
		else {
		if(GUI.Button(new Rect(0,770,415,150), "Payday countdown decreaser \n Decreases payday time by 10 secs. \n Costs: "+economy.paydayCountdownStartPrice +
		              ", Right now multiplied by: " + economy.paydayCountdownStartBonus + "x",shopText)){
			economy.buyPaydayCountdownStartBonus();
		  }
		}

		// After the hacker upgrade is bought, this slot becomes an inert label-button. The same
		// flag also switches the hacker label in the second slot.
		if(economy.areHackersUpgraded){
			if(GUI.Button(new Rect(0,920,415,150), "Hackers upgrade \n Makes hackers earn as much as you do hacking \n You have already bought it.",shopText)){
			}}
		else{
			if(GUI.Button(new Rect(0,920,415,150), "Hackers upgrade \n Makes hackers earn as much as you do hacking \n Costs: " + economy.hackerUpgradePrice,shopText)){
				economy.buyHackerUpgrade();
			}
		}
		
		
		
		GUI.EndScrollView();
	}
}
