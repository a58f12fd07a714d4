/*
 * Tests for the menus, splash, score screens and countdown. Host runs frames, clicks buttons by
 * their label and records what was drawn, while Application records the level asked for, a quit
 * and any opened URL. Parallel runs are switched off for the assembly because these tests share
 * static state such as Score, Host and Application. Each click is followed by Host.Frame before
 * anything is asserted.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Menus {
	public Menus () { Host.Reset(); }

	/// <summary>
	/// Finds every type in the game's assembly with a public field named die; SetValue(null, …)
	/// then requires that field to be static, and the start test expects 15 of them.
	/// </summary>
	static FieldInfo[] DieCounters () {
		return typeof(Score).Assembly.GetTypes().Select(t => t.GetField("die")).Where(f => f != null).ToArray();
	}

	[Fact]
	public void MainMenuStartFadesOutAsksForSceneOneAndZeroesScoreAndCounters () {
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<NewMainMenu>().fadeOut = menu.AddComponent<fadeInFadeOut>();
		Score.score = 9;
		// Every counter is set to 4 so that resetting it to 0 can be seen.
		foreach (FieldInfo die in DieCounters())
			die.SetValue(null, 4);
		Host.Frame();
		Host.Click("START");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, Score.score);
		Assert.Equal(15, DieCounters().Length);
		Assert.All(DieCounters(), die => Assert.Equal(0, die.GetValue(null)));
		// After 1.2 s the fade draws one box over the whole 960 by 640 screen at full alpha.
		Host.Run(1.2f);
		Host.Element fade = Host.Drawn.Single(d => d.kind == "Box");
		Assert.Equal(new Rect(0, 0, 960, 640), fade.rect);
		Assert.Equal(1f, fade.color.a);
		Assert.False(Application.hasQuit);
		Host.Click("QUIT");
		Host.Frame();
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void SplashAsksForSceneOneFiveSecondsOn () {
		new GameObject("Splash").AddComponent<Splash>();
		// At 4.9 s no level has been asked for, so loadedLevel stays -1; by 5.1 s scene 1 is asked
		// for.
		Host.Run(4.9f);
		Assert.Equal(-1, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TitleMenuStartKeepsTheLastScoreAndHowToPlayWidensTheGroupUntilItsLabelsShow () {
		new GameObject("Title").AddComponent<al>();
		Score.score = 12;
		// lastScore starts at 0 so that the copy made by Start can be seen.
		Score.lastScore = 0;
		Host.Frame();
		// The first frame draws exactly these three labels, in this order.
		Assert.Equal(new[] { "Main Menu", "Start", "How To Play" }, Host.Drawn.Select(d => d.text));
		Host.Click("How To Play");
		// Two frames follow How To Play, and after them the fire tip sits at x 296 and the button
		// help is shown.
		Host.Frame();
		Host.Frame();
		Assert.Contains(Host.Drawn, d => d.text == "The ball catches on fire for extra points!!" && d.rect.x == 296);
		Assert.Contains(Host.Drawn, d => d.text.StartsWith("Use buttons 1, 2, and 3"));
		// Start copies 12 into lastScore, zeroes score and asks for scene 1.
		Host.Click("Start");
		Host.Frame();
		Assert.Equal(12, Score.lastScore);
		Assert.Equal(0, Score.score);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectPlayAsksForSceneTwoAndShowsLoadingOnlyWhileItLoads () {
		new GameObject("Levels").AddComponent<LevelSelect>();
		Host.Frame();
		Assert.Contains(Host.Drawn, d => d.text.Contains("Touch and hold the screen"));
		Assert.DoesNotContain(Host.Drawn, d => d.text == "LOADING...");
		Host.Click("PLAY");
		Host.Frame();
		Assert.Equal(2, Application.loadedLevel);
		Assert.Contains(Host.Drawn, d => d.text == "LOADING...");
		// LOADING... shows only in the frame right after the click, and one frame later it is
		// gone.
		Host.Frame();
		Assert.DoesNotContain(Host.Drawn, d => d.text == "LOADING...");
	}

	[Fact]
	public void ScoreShowsBothScoresAndLoadingWhileALevelLoadsAndFinalScoreKeepsTheScore () {
		new GameObject("Exit").AddComponent<ExitButton>();
		new GameObject("Score").AddComponent<Score>();
		new GameObject("Final").AddComponent<FinalScore>();
		Score.score = 7;
		Score.lastScore = 2;
		Host.Frame();
		// Labels come in the order the components were added, and the first frame still shows Last
		// Score: 2 even though lastScore is 7 after that frame.
		Assert.Equal(new[] { "EXIT", "Score: 7", "Last Score: 2", "Score: 7" }, Host.Drawn.Select(d => d.text));
		Assert.Equal(7, Score.lastScore);
		Host.Click("EXIT");
		Host.Frame();
		Assert.Equal(new[] { "EXIT", "Score: 7", "Last Score: 7", "LOADING...", "Score: 7" }, Host.Drawn.Select(d => d.text));
	}

	[Fact]
	public void RoundOverShowsTheTotalLoadsTheNextLevelQuitOpensTheSiteAndExitAsksForSceneZero () {
		new GameObject("Round over").AddComponent<NextLevel>();
		new GameObject("Exit").AddComponent<ExitButton>();
		// This static gives both the button label and the name of the level to load.
		NextLevel.nextLevel = "Stage 2";
		Score.score = 14;
		Host.Frame();
		Assert.Equal(new[] { "Round Over", "Your total score is 14", "Stage 2", "Quit", "EXIT" }, Host.Drawn.Select(d => d.text));
		Host.Click("Stage 2");
		Host.Frame();
		Assert.Equal("Stage 2", Application.loadedLevelName);
		// Quit both quits and opens the site.
		Host.Click("Quit");
		Host.Frame();
		Assert.True(Application.hasQuit);
		Assert.Equal("http://www.courtgames.example", Application.openedURL);
		Host.Click("EXIT");
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void CountDownUsesTheSecondSkinOnlyAtZero () {
		CountDown countDown = new GameObject("Count down").AddComponent<CountDown>();
		countDown.customSkin = new GUISkin();
		countDown.customSkin2 = new GUISkin();
		Host.Frame();
		// While countDown is at its starting value the second skin is used, and 3 switches to the
		// first one.
		Assert.Same(countDown.customSkin2, GUI.skin);
		countDown.countDown = 3;
		Host.Frame();
		Assert.Same(countDown.customSkin, GUI.skin);
	}
}
