/*
 * Tests for the store check. The constructor clears the static showerror flag and sets the GUIText
 * to "old", so that clearing it can be seen. StoreHandler sits on the same object and records the
 * messages it receives.
 */
using UnityEngine;
using Xunit;

public class Store {
	readonly StoreHandler store;
	readonly GUIText intel;

	public Store () {
		Host.Reset();
		Appstore.showerror = false;
		GameObject intelObject = new GameObject("IntelObject");
		intel = intelObject.AddComponent<GUIText>();
		intel.text = "old";
		store = intelObject.AddComponent<StoreHandler>();
		new GameObject("Store check").AddComponent<Appstore>().IntelObject = intel;
	}

	[Fact]
	public void UnpaidAnswerInSceneXShowsTheErrorAndQuitsAfterFourSeconds () {
		// In SceneX, if nothing has answered, the first frame sets showerror, the game quits
		// between 3.9 s and 4.1 s, and DisconnectFromStore is sent.
		Application.loadedLevelName = "SceneX";
		Host.Frame();
		Assert.True(Appstore.showerror);
		Host.Run(3.9f);
		Assert.False(Application.hasQuit);
		Host.Run(0.2f);
		Assert.True(Application.hasQuit);
		Assert.Equal(new[] { "DisconnectFromStore" }, store.received);
	}

	[Fact]
	public void AuthorizedAnswerClearsTheTextAndNeverQuits () {
		Application.loadedLevelName = "SceneX";
		// Authorization comes before any frame runs, so by 5 s the text is cleared and no quit
		// happens.
		store.Authorize();
		Host.Run(5f);
		Assert.Equal("", intel.text);
		Assert.False(Appstore.showerror);
		Assert.False(Application.hasQuit);
	}

	[Fact]
	public void OutsideSceneXNothingIsAskedAndQuitInGameSendsBothMessages () {
		// Outside SceneX the text is still cleared, and QUIT from the main menu sends FinishEvent
		// and then DisconnectFromStore.
		Application.loadedLevelName = "Game";
		new GameObject("Menu").AddComponent<NewMainMenu>();
		Host.Run(5f);
		Assert.Equal("", intel.text);
		Assert.False(Appstore.showerror);
		Host.Click("QUIT");
		Host.Frame();
		Assert.Equal(new[] { "FinishEvent", "DisconnectFromStore" }, store.received);
	}
}
