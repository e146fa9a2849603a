/*
 * Loads the mode, level select, shop and facts screens through Scenes helpers, reading text from
 * TextMesh children and on/off state from named children. Saved values go in with PlayerPrefs
 * before a screen is built, and Host.Reset clears the scene so a screen can be rebuilt within the
 * same test.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class ScreenTests : SceneTest
{
	static string Text(GameObject icon, string child)
	{
		return icon.transform.FindChild(child).GetComponent<TextMesh>().text;
	}

	[Fact]
	public void ModeScreenElementsEndWhereTheScenePlacedThem()
	{
		var mode = Mode();
		var moved = new[] { mode.carrerbtn, mode.timebtn, mode.titletxt };
		var scaled = new[] { mode.bg2, mode.modetitle, mode.homebtn };
		// These are taken before any time runs, as the scene placed them; the intro moves them
		// away and by 3.7 s must bring them back, with the text at full alpha.
		var places = moved.Select(o => o.transform.position).ToArray();
		var scales = scaled.Select(o => o.transform.localScale).ToArray();
		Run(0.1f);
		Assert.NotEqual(places[0], mode.carrerbtn.transform.position);
		Run(3.6f);
		Assert.Equal(places, moved.Select(o => o.transform.position));
		Assert.Equal(scales, scaled.Select(o => o.transform.localScale));
		Assert.All(new[] { mode.carrertxt, mode.timetxt, mode.modetitle, mode.homebtn }, o => Assert.Equal(1, o.GetComponent<Renderer>().material.color.a));
	}

	[Fact]
	public void LevelSelectOpensEveryLevelAndPlaysOnlyTheCurrentPage()
	{
		PlayerPrefs.SetInt("lock", 3);
		var levels = Levels<LevelController>();
		Run(0.1f);
		// In the default mode all 20 levels open despite the saved lock of 3, and moving back from
		// the first page stays there.
		Assert.Equal(Enumerable.Range(1, 20).Select(i => i.ToString()), levels.icons.Select(i => Text(i, "lno")));
		Assert.All(levels.icons, i => Assert.False(On(i, "lock")));
		Assert.Single(levels.bullets, b => On(b, "bulletEnabled"));
		levels.MoveBack();
		Assert.Equal(1, Lit(levels.bullets));

		// Level 3 won't load from the first page, only after one page forward and a slide of up to
		// 0.6 s.
		levels.PlayLevel(3);
		Assert.Null(Application.loadedLevelName);
		levels.MoveNext();
		Run(0.6f);
		Assert.Equal(2, Lit(levels.bullets));
		Assert.Equal(levels.icons[0].transform.position.x - 2, levels.icons[2].transform.position.x);
		levels.PlayLevel(3);
		Assert.Equal(3, GameController.currentLevel);
		Assert.Equal("SelectCar", Application.loadedLevelName);

		// Twelve moves forward stop at the last of ten bullets.
		for (int i = 0; i < 12; i++)
			levels.MoveNext();
		Assert.Equal(10, Lit(levels.bullets));
		Assert.Single(levels.bullets, b => On(b, "bulletEnabled"));
	}

	[Fact]
	public void TimeModeShowsSavedTimesAndOpensOnlyThoseLevels()
	{
		GameController.MODE = "time";
		PlayerPrefs.SetInt("time2", 125);
		var levels = Levels<LevelController>();
		Run(0.1f);
		// A saved 125 s shows as 02:05; level 1, with no saved time, stays locked, hides its time
		// and won't load.
		Assert.Equal("02:05", Text(levels.icons[1], "_time"));
		Assert.False(On(levels.icons[1], "lock"));
		Assert.True(On(levels.icons[0], "lock"));
		Assert.False(On(levels.icons[0], "_time"));
		levels.PlayLevel(1);
		Assert.Null(Application.loadedLevelName);
		levels.PlayLevel(2);
		Assert.Equal(2, GameController.currentLevel);
		Assert.Equal("SelectCar", Application.loadedLevelName);
	}

	[Fact]
	public void ShopLevelSelectOpensLevelsBelowTheSavedLock()
	{
		var levels = Levels<LevelController1>();
		Run(0.02f);
		// With no saved lock only level 1 is open; a lock of 3 opens levels 1 and 2.
		Assert.Equal(new[] { false, true }, levels.icons.Take(2).Select(i => On(i, "lock")));

		Host.Reset();
		PlayerPrefs.SetInt("lock", 3);
		levels = Levels<LevelController1>();
		Run(0.02f);
		Assert.Equal(new[] { false, false, true }, levels.icons.Take(3).Select(i => On(i, "lock")));
		levels.MoveNext();
		// Locked level 3 doesn't load; level 2, after moving back, loads Upgrade.
		levels.PlayLevel(3);
		Assert.Null(Application.loadedLevelName);
		levels.MoveBack();
		levels.PlayLevel(2);
		Assert.Equal(2, GameController.currentLevel);
		Assert.Equal("Upgrade", Application.loadedLevelName);
	}

	[Fact]
	public void ShopShowsCostsAndBuysOnlyWhatTheMoneyCovers()
	{
		PlayerPrefs.SetInt("money", 5000);
		var shop = Shop();
		Assert.Equal("5000", shop.money.text);
		// The browsed truck is kept across loads, so the shop may open on any truck.
		for (int i = 0; i < 9; i++)
			shop.MoveBack();
		Assert.Equal(1, Lit(shop.dots));
		shop.MoveNext();
		// Truck 2 at 3500 is within 5000; truck 3 at 8500 isn't, so selecting it changes neither
		// the money nor the truck.
		Assert.Equal("3500", shop.cost.text);
		Assert.Equal("BUY", shop.status.text);
		shop.MoveNext();
		Assert.Equal("8500", shop.cost.text);
		Assert.Equal("NOT ENOUGH MONEY", shop.status.text);
		shop.SelectTruck();
		Assert.Equal(5000, GameController.MONEY);
		Assert.Equal(1, GameController.SELECTEDTRUCK);

		shop.MoveBack();
		shop.SelectTruck();
		// 5000 - 3500 leaves 1500, which is saved and shown, and truck 2 becomes selected in both
		// places.
		Assert.Equal("PURCHASE SUCCESSFUL", shop.status.text);
		Assert.Equal("1500", shop.money.text);
		Assert.Equal(1500, PlayerPrefs.GetInt("money"));
		Assert.Equal(2, GameController.SELECTEDTRUCK);
		Assert.Equal(2, UpgradeController.playselectedtruck);
		shop.MoveBack();
		Assert.Equal("AVAILABLE", shop.status.text);

		for (int i = 0; i < 12; i++)
			shop.MoveNext();
		// Twelve moves forward stop at the tenth truck, priced 60000.
		Assert.Equal("60000", shop.cost.text);
		Assert.Equal(10, Lit(shop.dots));
	}

	[Fact]
	public void FactsShowTheNextCardAloneOnEachLoadAndWrap()
	{
		// cfact is static and SceneTest doesn't reset it, so each reload shows the next card
		// alone: 18, then 19, then 0.
		FactsController.cfact = 18;
		foreach (var card in new[] { 18, 19, 0 })
		{
			Host.Reset();
			var facts = Facts();
			Assert.Equal(card, Array.FindIndex(facts.facts, f => f.activeSelf));
			Assert.Single(facts.facts, f => f.activeSelf);
		}
	}
}
