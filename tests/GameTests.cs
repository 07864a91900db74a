/*
 * xUnit tests that drive the whole game through Engine, building levels with Levels.Build, running
 * frames of Levels.Step (1/30 s) and reading back GUI.Drawn, Engine.Events and the game's
 * components. Buttons are pressed by the start of their text, so a test sees only what the last
 * OnGUI pass drew. Engine.Start clears objects, timers and events, so each call to Start or Main
 * begins again from level 0, while the data folder lasts for the whole test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The stand-in engine keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so each test saves into its own empty folder; a
	/// test that calls Main twice reads back what the first run saved.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory().FullName;

	void Start (int width = 1280, int height = 800) {
		Engine.BuildLevel = Levels.Build;
		Engine.Start(width, height, folder);
	}

	// Level 1 as IntroLoad reaches it, after its first frame is drawn.
	Economy Main (int width = 1280, int height = 800) {
		// Engine.Start builds level 0 and sends Awake at once; LoadLevel only marks level 1 as
		// pending. The first frame runs level 0's scripts and then loads level 1 at its end. The
		// second runs Start, Update and OnGUI of level 1, so GUI.Drawn holds its screen.
		Start(width, height);
		Application.LoadLevel(1);
		Engine.Frame(Levels.Step);
		Engine.Frame(Levels.Step);
		return Object.FindObjectOfType<Economy>();
	}

	static bool Shows (string text) {
		// A prefix match against any kind of drawn item, not only buttons.
		return GUI.Drawn.Any(i => i.Text.StartsWith(text));
	}

	static string[] OpenPanels () {
		// The three layouts start with "Main" and are left out, so the result is empty while no
		// panel is open.
		return Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled && b.GetType().Name.Contains("GUI") && !b.GetType().Name.StartsWith("Main")).Select(b => b.GetType().Name).ToArray();
	}

	[Fact]
	public void IntroTypesTheLoadingTextThenLoadsLevelOneKeepingTheBanner () {
		Start();
		// 6 s is 180 frames, enough for the banner texture to be drawn.
		Levels.Wait(6);
		Assert.Contains(GUI.Drawn, i => i.Kind == "Texture" && i.Text == "DogeSign");
		// Reads the first drawn text after each of 45 frames (1.5 s), so both the two-dot and the
		// three-dot form must show up within that span.
		string[] texts = Enumerable.Range(0, 45).Select(_ => { Engine.Frame(Levels.Step); return GUI.Drawn[0].Text; }).ToArray();
		Assert.Contains("DOGEHACK OS \n Loading..", texts);
		Assert.Contains("DOGEHACK OS \n Loading...", texts);
		Levels.Wait(1.6f);
		// Nothing is drawn yet, but level 1 is not loaded; it is one second later.
		Assert.Empty(GUI.Drawn);
		Assert.Null(Object.FindObjectOfType<Economy>());
		Levels.Wait(1);
		Assert.NotNull(Object.FindObjectOfType<Economy>());
		Assert.Null(Object.FindObjectOfType<IntroScript>());
		Assert.NotNull(Object.FindObjectOfType<AdManager>());
		// The banner sits at the bottom: y = 800 - 50 = 750, full screen width.
		Assert.Contains("Ad banner shown: YOUR_AD_UNIT_ID at Bottom (0, 750, 1280, 50)", Engine.Events);
	}

	[Fact]
	public void AutoTypeTypesOneLetterAtATimeWithASound () {
		Start();
		Engine.Frame(Levels.Step);
		GUIText text = Object.FindObjectOfType<GUIText>();
		// One frame types the first letter.
		Assert.Equal("C", text.text);
		Levels.Wait(1);
		Assert.InRange(text.text.Length, 2, 8);
		// xUnit takes the expected prefix first, so this checks that the typed text is a start of
		// the full message.
		Assert.StartsWith(text.text, "Connecting to the network");
		// Events are not cleared while no host shows them, so this counts one sound for every
		// letter typed so far.
		Assert.Equal(text.text.Length, Engine.Events.Count(e => e == "Sound played: type"));
		Levels.Wait(7);
		Assert.Equal("Connecting to the network", text.text);
	}

	[Theory]
	[InlineData(854, 480, typeof(MainGUI854))]
	[InlineData(960, 640, typeof(MainGUI960))]
	[InlineData(1280, 800, typeof(MainGUI1280))]
	[InlineData(1920, 1080, typeof(MainGUI1280))]
	[InlineData(800, 600, typeof(MainGUI854))]
	public void TheLayoutFitsTheScreenWidth (int width, int height, Type layout) {
		Main(width, height);
		MonoBehaviour[] layouts = { Object.FindObjectOfType<MainGUI854>(), Object.FindObjectOfType<MainGUI960>(), Object.FindObjectOfType<MainGUI1280>() };
		Assert.Equal(new[] { layout }, layouts.Where(l => l.enabled).Select(l => l.GetType()));
		// Widths above 1281 are set down to 1280x800; 1920x1080 gives 1280x800 and MainGUI1280,
		// while 800x600 keeps its size and gets MainGUI854.
		Assert.Equal(width > 1281 ? (1280, 800) : (width, height), (Screen.width, Screen.height));
	}

	[Theory]
	[InlineData(854, 480)]
	[InlineData(960, 640)]
	[InlineData(1280, 800)]
	public void MainScreenOpensOnePanelAtATime (int width, int height) {
		Main(width, height);
		Assert.True(Shows("Dogecoin amount: 20"));
		Assert.True(Shows("Hacking earn chance: 0-100"));
		foreach (string panel in new[] { "Shop", "Stats", "Misc" }) {
			Levels.Click(panel);
			// A second click on the same name closes the panel; clicking another name swaps the
			// open panel.
			Assert.Equal(new[] { panel + "GUI" + width }, OpenPanels());
			Assert.True(Shows("/" + panel));
			Levels.Click(panel);
			Assert.Empty(OpenPanels());
		}
		Levels.Click("Shop");
		Levels.Click("Stats");
		Assert.Equal(new[] { "StatsGUI" + width }, OpenPanels());
		Levels.Click("Misc");
		Assert.Equal(new[] { "MiscGUI" + width }, OpenPanels());
	}

	[Fact]
	public void HackEarnsWithinTheHackRangeAndSaves () {
		Economy economy = Main();
		Levels.Click("Hack");
		Assert.True(economy.hacking);
		Levels.Wait(30);
		Assert.False(economy.hacking);
		// Earnings are measured above the starting amount of 20 and stay below maxHack.
		Assert.InRange(economy.dogeAmount - 20, economy.minHack, economy.maxHack - 1);
		Assert.Equal(economy.dogeAmount - 20, Object.FindObjectOfType<Statistics>().totalDogeEarned);
		Assert.True(File.Exists(Path.Combine(folder, "playerInfo.dat")));
	}

	[Fact]
	public void PaydayPaysFaucetBotsAndHackers () {
		Economy economy = Main();
		economy.faucetClickerAmount = 2;
		economy.hackerAmount = 1;
		economy.paydayCountdown = 0.05f;
		// 0.1 s is 3 frames, so the 0.05 s countdown passes zero once.
		Levels.Wait(0.1f);
		// Two bots at up to 4 each plus one hacker at up to 99: ranges whose top value is left
		// out.
		Assert.InRange(economy.dogeAmount - 20, 0, 4 * 2 + 99);
		Assert.Equal(economy.dogeAmount - 20, Object.FindObjectOfType<Statistics>().totalDogeEarned);
		// The countdown restarts at 180 and has lost at most a frame or two since.
		Assert.InRange(economy.paydayCountdown, 179, 180);
		Assert.True(File.Exists(Path.Combine(folder, "playerInfo.dat")));

		// Upgraded hackers earn the hack range instead of 0-100.
		economy.faucetClickerAmount = 0;
		economy.areHackersUpgraded = true;
		economy.minHack = 200;
		// With minHack 200 and maxHack 201 the only possible earning is 200.
		economy.maxHack = 201;
		economy.Payday();
		Assert.Equal(200, economy.paydayAmount);
	}

	[Fact]
	public void ShopBuysWhatTheAmountCoversAndCappedItemsAreInert () {
		Economy economy = Main();
		Levels.Click("Shop");
		Levels.Click("Faucet bots");
		Assert.Equal((20, 0), (economy.dogeAmount, economy.faucetClickerAmount));
		economy.dogeAmount = 100000;
		Levels.Click("Faucet bots");
		// A bot costs 50 (100000 - 50 = 99950) and its price then rises by 50.
		Assert.Equal((99950, 1, 100), (economy.dogeAmount, economy.faucetClickerAmount, economy.faucetClickerPrice));
		Assert.True(Shows("Faucet bots \n Produces from 0-5 dogecoins each payday \n Costs: 100, You have: 1"));

		economy.minHackBonus = 4;
		economy.hackingCountdownStartBonus = 12;
		economy.paydayCountdownStartBonus = 30;
		economy.areHackersUpgraded = true;
		// Scrolls the shop so the capped items come into view and their buttons can be clicked.
		Levels.Drag(300);
		foreach (string item in new[] { "Minimum", "Hacking countdown", "Payday countdown", "Hackers upgrade" }) {
			Assert.True(Levels.Click(item));
		}
		Assert.True(Shows("Minimum Dogecoin hack chance increase \n Increases your minimum Dogecoin earn by 25 \n You can't buy"));
		Assert.True(Shows("Hackers upgrade \n Makes hackers earn as much as you do hacking \n You have already bought it."));
		Assert.Equal((99950, 4, 12, 30), (economy.dogeAmount, economy.minHackBonus, economy.hackingCountdownStartBonus, economy.paydayCountdownStartBonus));
	}

	[Fact]
	public void EachPurchaseRaisesItsBonusAndPrice () {
		Economy economy = Main();
		economy.dogeAmount = 100000;
		economy.buyHacker();
		economy.buyMaxHack();
		economy.buyMinHack();
		economy.buyHackingCountdownStartBonus();
		economy.buyPaydayCountdownStartBonus();
		economy.buyHackerUpgrade();
		// 1000 + 250 + 250 + 1000 + 500 + 50000 = 53000; the second hackers upgrade below spends
		// nothing.
		Assert.Equal(100000 - 1000 - 250 - 250 - 1000 - 500 - 50000, economy.dogeAmount);
		Assert.Equal((1, 2000), (economy.hackerAmount, economy.hackerPrice));
		Assert.Equal((125, 500), (economy.maxHack, economy.maxHackPrice));
		Assert.Equal((25, 500), (economy.minHack, economy.minHackPrice));
		Assert.Equal((1, 2000, 28f), (economy.hackingCountdownStartBonus, economy.hackingCountdownStartPrice, economy.hackingCountdown));
		Assert.Equal((1, 1000), (economy.paydayCountdownStartBonus, economy.paydayCountdownStartPrice));
		Assert.True(economy.areHackersUpgraded);
		economy.buyHackerUpgrade();
		Assert.Equal(100000 - 53000, economy.dogeAmount);
	}

	[Fact]
	public void StatsPanelShowsCountsPlayTimeAndEarnings () {
		Economy economy = Main();
		Statistics stats = Object.FindObjectOfType<Statistics>();
		economy.faucetClickerAmount = 3;
		stats.totalDogeEarned = 77;
		stats.totalTimePassedMin = 59;
		stats.totalTimePassedSec = 59.99f;
		Levels.Click("Stats");
		// 59 min 59.99 s plus the first click frame passes 60 min, which rolls into one hour.
		Assert.Equal((1f, 0f), (stats.totalTimePassedHours, stats.totalTimePassedMin));
		Assert.True(Shows("Faucet bots owned: 3"));
		Assert.True(Shows("Time played: 1 Hrs, 0 Min."));
		Assert.True(Shows("Total Dogecoins earned: 77"));
	}

	[Fact]
	public void MiscOpensTheDogecoinUrl () {
		Main();
		Levels.Click("Misc");
		Levels.Click("What is Dogecoin?");
		Assert.Contains("URL opened: http://www.Dogecoin.com", Engine.Events);
	}

	[Fact]
	public void TouchDragScrollsTheShopToItsLastItem () {
		Economy economy = Main();
		economy.dogeAmount = 60000;
		Levels.Click("Shop");
		// Before the drag the button lies wholly outside the scroll view, so it is not drawn and
		// Click finds nothing.
		Assert.False(Levels.Click("Hackers upgrade"));
		Levels.Drag(300);
		Assert.True(Levels.Click("Hackers upgrade"));
		Assert.True(economy.areHackersUpgraded);
	}

	[Fact]
	public void ExitSavesAndTheNextStartLoadsButIgnoresABadFile () {
		Economy economy = Main();
		Statistics stats = Object.FindObjectOfType<Statistics>();
		economy.dogeAmount = 1234;
		economy.faucetClickerAmount = 2;
		economy.maxHackBonus = 1;
		economy.hackingCountdownStartBonus = 1;
		economy.paydayCountdownStartBonus = 1;
		economy.areHackersUpgraded = true;
		stats.totalDogeEarned = 999;
		stats.totalTimePassedHours = 3;
		Levels.Click("Exit OS");
		Assert.False(Engine.Running);

		economy = Main();
		stats = Object.FindObjectOfType<Statistics>();
		Assert.True(Shows("Dogecoin amount: 1234"));
		// Two bots give the price 50 + 2 × 50 = 150.
		Assert.Equal((2, 150, 125, true), (economy.faucetClickerAmount, economy.faucetClickerPrice, economy.maxHack, economy.areHackersUpgraded));
		// Loaded prices follow the purchase formulas.
		Assert.Equal((2000, 1000), (economy.hackingCountdownStartPrice, economy.paydayCountdownStartPrice));
		Assert.Equal((999, 3f), (stats.totalDogeEarned, stats.totalTimePassedHours));

		string file = Path.Combine(folder, "playerInfo.dat");
		byte[] saved = File.ReadAllBytes(file);
		// A file cut to 10 bytes, and then one with its first byte changed, each leave the default
		// 20.
		File.WriteAllBytes(file, saved.Take(10).ToArray());
		Assert.Equal(20, Main().dogeAmount);
		saved[0]++;
		File.WriteAllBytes(file, saved);
		Assert.Equal(20, Main().dogeAmount);
	}

	[Fact]
	public void LosingTheFocusSlowsTimeTenfold () {
		Economy economy = Main();
		Engine.Focus(false);
		float before = economy.paydayCountdown;
		Engine.Frame(Levels.Step);
		// With time slowed tenfold a frame takes 1/300 s off the countdown; compared to 4 decimal
		// places.
		Assert.Equal(before - Levels.Step * 0.1f, economy.paydayCountdown, 4);
		Assert.True(Shows("Game inactive, game slowed by 10 times."));
		Engine.Focus(true);
		Engine.Frame(Levels.Step);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shows("Game inactive"));
	}

	[Fact]
	public void AMousePressPlaysTheButtonSound () {
		Main();
		// A press at (1, 1) must play exactly one button sound.
		Engine.Frame(Levels.Step, new Vector2(1, 1));
		Assert.Single(Engine.Events, "Sound played: button");
	}
}
