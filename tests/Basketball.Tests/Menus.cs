using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Menus {
	public Menus () { Host.Reset(); }

	static FieldInfo[] DieCounters () {
		return typeof(Score).Assembly.GetTypes().Select(t => t.GetField("die")).Where(f => f != null).ToArray();
	}

	[Fact]
	public void MainMenuStartFadesOutAsksForSceneOneAndZeroesScoreAndCounters () {
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<NewMainMenu>().fadeOut = menu.AddComponent<fadeInFadeOut>();
		Score.score = 9;
		foreach (FieldInfo die in DieCounters())
			die.SetValue(null, 4);
		Host.Frame();
		Host.Click("START");
		Host.Frame();
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, Score.score);
		Assert.Equal(15, DieCounters().Length);
		Assert.All(DieCounters(), die => Assert.Equal(0, die.GetValue(null)));
		Host.Run(1.2f);
		Host.Element fade = Host.Drawn.Single(d => d.kind == "Box");
		Assert.Equal(new Rect(0, 0, 960, 640), fade.rect);
		Assert.Equal(1f, fade.color.a);
		Assert.False(Application.hasQuit);
		Host.Click("QUIT");
		Host.Frame();
		Assert.True(Application.hasQuit);
	}
}
