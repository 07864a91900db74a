/*
 * Runs the game's economy: a doge balance that grows through timed paydays and hacks and is spent
 * on upgrades whose prices and effects follow linear formulas. Update drives two countdowns each
 * frame, and Payday and HackDone add income, record it in Statistics and save through Saving.
 * LoadSave rebuilds every price and derived value from the saved counts, so its formulas must
 * match the buy methods.
 */
using UnityEngine;

public class Economy : MonoBehaviour {
    private Saving save;
    private Statistics stats;

    public int dogeAmount = 20;
    public int faucetClickerAmount = 0;
    public int maxHack = 100;
    public int minHack = 0;
    public int hackerAmount = 0;
    public int maxHackBonus = 0;
    public int minHackBonus = 0;
    public int maxHackPrice = 250;
    public int minHackPrice = 250;
    public int paydayCountdownStartPrice = 500;
    public int paydayCountdownStartBonus = 0;
    public int hackingCountdownStartPrice = 1000;
    public int hackingCountdownStartBonus = 0;
    public int hackerUpgradePrice = 50000;

    
    /// <summary>
    /// Seconds left until the next payday. Update resets it to paydayCountdownStart minus 5 per
    /// bought bonus, so 3 bonuses give 165.
    /// </summary>
    public float paydayCountdown = 180;
    public float hackingCountdown = 30;
    public bool paydayActive = true;
    public float paydayCountdownStart = 180;
    public float hackingCountdownStart = 30;
    public bool hacking = false;
    public bool areHackersUpgraded = false;
    public int hackedAmount;
    public int paydayAmount;




    public int faucetClickerPrice = 50;
    public int hackerPrice = 1000;

	void Awake () {
        save = GetComponent<Saving>();
        stats = GetComponent<Statistics>();
	}

	void Update () {
        if (paydayActive)
        {
            paydayCountdown -= Time.deltaTime;
        }

        if (paydayCountdown <= 0) {
            paydayCountdown = paydayCountdownStart - paydayCountdownStartBonus * 5;
            Payday();
        }

        if (hacking) {
            hackingCountdown -= Time.deltaTime;
        }

        // Ends the hack, pays it out and rearms the timer at hackingCountdownStart minus 2 seconds
        // per bonus, so 5 bonuses give 20.
        if (hackingCountdown <= 0) {
            hacking = false;
            HackDone();
            hackingCountdown = hackingCountdownStart - hackingCountdownStartBonus * 2;
        }
	}
	
    public void Payday() {
        // Integer Random.Range excludes its upper bound, so every faucet clicker shares one roll
        // of 0 to 4. A roll of 2 with 3 clickers adds 6.
        paydayAmount = Random.Range(0, 5) * faucetClickerAmount;

       

        // Upgraded hackers roll from minHack to maxHack-1 instead of 0 to 99, and that single roll
        // is multiplied by the hacker count.
        if (areHackersUpgraded)
        {
            paydayAmount += Random.Range(minHack, maxHack) * hackerAmount;
        }
        else
        {
            paydayAmount += Random.Range(0, 100) * hackerAmount;
        }

    // The payout also goes into lifetime earnings and is saved straight away.
    dogeAmount += paydayAmount;
    stats.totalDogeEarned += paydayAmount;
    save.Save();
    }

    public void StartHack() {
        hacking = true;
    }

    public void HackDone() {
        // A finished hack pays one roll from minHack up to maxHack-1, so one bonus of each gives
        // 25 to 124.
        hackedAmount = Random.Range(minHack, maxHack);
        dogeAmount += hackedAmount;
        stats.totalDogeEarned += hackedAmount;
        save.Save();
    }

    public void buyFaucet() {
        if (dogeAmount >= faucetClickerPrice)
        {
            dogeAmount -= faucetClickerPrice;
            faucetClickerAmount++;
            // The price becomes 50 per owned clicker plus 50, so owning 2 makes the next one cost
            // 150. LoadSave repeats this formula.
            faucetClickerPrice = faucetClickerAmount * 50 + 50;
        }
    }

    public void buyHacker() {
        if (dogeAmount >= hackerPrice)
        {
            dogeAmount -= hackerPrice;
            hackerAmount++;
            // Each hacker raises the next price by 1000, so owning 1 makes the next cost 2000.
            hackerPrice = hackerAmount * 1000 + 1000;
        }
    }

    public void buyMaxHack() {
        
        if (dogeAmount >= maxHackPrice) {
            dogeAmount -= maxHackPrice;
            maxHackBonus++;
            maxHackPrice = maxHackBonus * 250 + 250;
            // Each bonus adds 25 to the hack ceiling above its base of 100, and 250 to the next
            // price.
            maxHack = maxHackBonus * 25 + 100;
        }
    }

    public void buyMinHack() {

        if (dogeAmount >= minHackPrice)
        {
            dogeAmount -= minHackPrice;
            minHackBonus++;
            minHackPrice = minHackBonus * 250 + 250;
            minHack = minHackBonus * 25;
        }
    }

    public void buyHackingCountdownStartBonus() {
        if (dogeAmount >= hackingCountdownStartPrice)
        {
            dogeAmount -= hackingCountdownStartPrice;
            hackingCountdownStartBonus++;
            hackingCountdownStartPrice = hackingCountdownStartBonus * 1000 + 1000;
            // Unlike the payday bonus, the running hack countdown restarts at the shorter length
            // right away, and any progress is discarded.
            hackingCountdown = hackingCountdownStart - hackingCountdownStartBonus * 2;
        }
    }

    public void buyPaydayCountdownStartBonus() {
        if (dogeAmount >= paydayCountdownStartPrice)
        {
            dogeAmount -= paydayCountdownStartPrice;
            paydayCountdownStartBonus++;
            // The shorter payday period only takes effect the next time the countdown resets.
            paydayCountdownStartPrice = paydayCountdownStartBonus * 500 + 500;
        }
    }

    public void buyHackerUpgrade() {
        if (dogeAmount >= hackerUpgradePrice) {
            dogeAmount -= hackerUpgradePrice;
            areHackersUpgraded = true;
            // After the purchase the price rises to 9999999, so buying again needs that balance
            // and changes nothing further.
            hackerUpgradePrice = 9999999;
        }
    }


    public void LoadSave() {
        
        // The counts come from the s-fields that Saving filled in Load. Prices, the hack range and
        // both countdowns are then worked out again, so countdown progress is not restored.
        dogeAmount = save.sDogeAmount;
        faucetClickerAmount = save.sFaucetClickerAmount;
        hackerAmount = save.sHackerAmount;
        maxHackBonus = save.sMaxHackBonus;
        minHackBonus = save.sMinHackBonus;
        paydayCountdownStartBonus = save.sPaydayCountdownStartBonus;
        hackingCountdownStartBonus = save.sHackingCountdownStartBonus;
        areHackersUpgraded = save.sAreHackersUpgraded;

        faucetClickerPrice = faucetClickerAmount * 50 + 50;
        hackerPrice = hackerAmount * 1000 + 1000;
        maxHackPrice = maxHackBonus * 250 + 250;
        minHackPrice = minHackBonus * 250 + 250;
        hackingCountdownStartPrice = hackingCountdownStartBonus * 1000 + 1000;
        paydayCountdownStartPrice = paydayCountdownStartBonus * 500 + 500;
        hackingCountdown = hackingCountdownStart - hackingCountdownStartBonus * 2;
        paydayCountdown = paydayCountdownStart - paydayCountdownStartBonus * 5;
        maxHack = maxHackBonus * 25 + 100;
        minHack = minHackBonus * 25;
    }
}
