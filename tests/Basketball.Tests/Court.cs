using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class Court {
	/// <summary>
	/// Parent of the three players; its turn rotates every throw, and tests read its position and
	/// forward to see a stage change move it.
	/// </summary>
	readonly GameObject rig;
	readonly GameObject[] players;

	// A rig turned a quarter to the right, so a throw of (0, 6, 5) goes out as (5, 6, 0).
	public Court () {
		Host.Reset();
		rig = new GameObject("Rig");
		// For a yaw of 90 degrees, forward (0, 0, 1) becomes (1, 0, 0), so rig.transform.forward.x
		// reads sin(yaw) and is 1 until the rig turns again.
		rig.transform.Rotate(0, 90, 0);
		players = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			players[i] = new GameObject("Player " + (i + 1));
			// The Animation records each PlayQueued, CrossFade and Stop the shooter asks of this
			// player.
			players[i].AddComponent<Animation>();
			// Setting the parent keeps the world position, so the players stay at the origin but
			// turn with the rig; BallsInHands counts their children.
			players[i].transform.parent = rig.transform;
		}
		// These static counters outlive Host.Reset and earlier tests, so each test starts from
		// zero; tests that need a later shot set them directly, as die = 5 makes the next throw
		// the sixth.
		DestroyBasketBall.die = DestroyBasketBall2.die = DestroyBasketBall3.die = DestroyBasketBall4.die = DestroyBasketBall5.die = 0;
	}

	static Rigidbody Ball (string name) {
		Rigidbody ball = new GameObject(name).AddComponent<Rigidbody>();
		// Off until thrown: AssertThrown expects it back on, so a ball that is still held or only
		// released fails there.
		ball.useGravity = false;
		return ball;
	}

	static GameObject[] Rack (int balls) {
		// Plain objects standing for the rack; a destroyed one tests false through Object's bool
		// operator, which is how the tests see a rack ball removed.
		return Enumerable.Range(0, balls).Select(i => new GameObject("Rack ball " + i)).ToArray();
	}

	// Adds a shooter to the rig as its scene sets it up: each player's ball at and under the player.
	dynamic Shooter (Type type) {
		// dynamic lets the same field names be set on whichever script type is passed; a misnamed
		// field fails only at run time.
		dynamic shooter = rig.AddComponent(type);
		shooter.player1 = players[0];
		shooter.player2 = players[1];
		shooter.player3 = players[2];
		shooter.b1Parent = players[0].transform;
		shooter.b2Parent = players[1].transform;
		shooter.b3Parent = players[2].transform;
		shooter.pos = players.Select(p => p.transform).ToArray();
		// Through the rig's turn, yVel 6 and zVel 5 give the (5, 6, 0) velocity that AssertThrown
		// expects.
		shooter.yVel = 6f;
		shooter.zVel = 5f;
		return shooter;
	}

	static readonly Type[] beginner = { typeof(NewBall), typeof(NewBall2), typeof(NewBall3), typeof(NewBall4), typeof(NewBall5) };

	// The beginner rig carries all five NewBall scripts, and its scene starts with one of them enabled.
	dynamic Beginner (Type first) {
		foreach (Type t in beginner)
			Shooter(t).enabled = t == first;
		return rig.GetComponent(first);
	}

	// NewBall alone plays all five racks, thirty balls.
	NewBall BeginnerOfThirty () {
		// tempBasketBall is static on NewBall, so it is set before the script is added and must be
		// set by every test that relies on it.
		NewBall.tempBasketBall = Ball("Basketball");
		NewBall shooter = Shooter(typeof(NewBall));
		shooter.stopBall = new GameObject("Rack").AddComponent<DestroyBasketBall>();
		shooter.stopBall.ball1 = Rack(30);
		return shooter;
	}

	// How many balls each player's hand holds.
	int[] BallsInHands () {
		// Counts every child of a player's transform, so it holds only while balls are the
		// players' only children.
		return players.Select(p => Host.Children(p.transform).Length).ToArray();
	}

	static void AssertThrown (Rigidbody ball) {
		Assert.Null(ball.transform.parent);
		Assert.True(ball.useGravity);
		// Compared to four decimal places, since the quaternion rotation leaves float rounding.
		Assert.Equal(5f, ball.velocity.x, 4);
		Assert.Equal(6f, ball.velocity.y, 4);
		Assert.Equal(0f, ball.velocity.z, 4);
	}

	[Fact]
	public void BeginnerTouchThrowsBallThreeRemovesARackBallAndMakesTheNextLater () {
		NewBall shooter = BeginnerOfThirty();
		// The first frame runs Start, which the test expects to put a clone of the prefab in
		// player 3's hand.
		Host.Frame();
		Rigidbody thrown = shooter.ball3;
		Assert.Equal("Basketball(Clone)", thrown.name);
		Assert.Equal(shooter.b3Parent, thrown.transform.parent);
		Host.Touch(TouchPhase.Ended);
		Host.Frame();
		AssertThrown(thrown);
		Assert.False(shooter.stopBall.ball1[0]);
		Assert.True(shooter.stopBall.ball1[1]);
		Assert.Equal(1, DestroyBasketBall.die);
		Assert.Contains("PlayQueued fire", shooter.player3.animation.asked);
		// 150 frames of 0.02 s: by then a fresh clone is in the hand and the thrown ball has been
		// destroyed.
		Host.Run(3f);
		Assert.NotSame(thrown, shooter.ball3);
		Assert.Equal(shooter.b3Parent, shooter.ball3.transform.parent);
		Assert.False(thrown);
	}

	// Player 1 aims on press and throws on release; a new ball is in the hand a second later.
	void AssertPlayer1Throws (Func<Rigidbody> held) {
		// Runs Start so that held() has a ball; held is read again after the refill to see the new
		// one.
		Host.Frame();
		Rigidbody thrown = held();
		// Press and release fall in separate frames because Host clears button input after each
		// frame; player 1 is expected to ask for exactly aim, fire and idle, in that order.
		Host.ButtonDown("Player1");
		Host.Frame();
		Host.ButtonUp("Player1");
		Host.Frame();
		AssertThrown(thrown);
		Assert.Equal(new[] { "PlayQueued aim", "PlayQueued fire", "PlayQueued idle" }, players[0].animation.asked);
		Host.Run(1f);
		Assert.NotSame(thrown, held());
		Assert.Equal(players[0].transform, held().transform.parent);
	}

	[Fact]
	public void BeginnerPlayer1ThrowsTheBallGivenAtStart () {
		NewBall2.tempBasketBall = Ball("Basketball");
		NewBall2 shooter = Beginner(typeof(NewBall2));
		// ball1 is not public on NewBall2, so it is read by reflection each time the lambda runs.
		FieldInfo ball1 = typeof(NewBall2).GetField("ball1", BindingFlags.NonPublic | BindingFlags.Instance);
		AssertPlayer1Throws(() => (Rigidbody)ball1.GetValue(shooter));
	}

	[Fact]
	public void ExpertStageTwoPlayer1ThrowsWithTheObjectsOwnSpeeds () {
		// The prefab is set on the instance, and the held ball is given directly rather than
		// cloned at Start.
		NewBallExp2 shooter = Shooter(typeof(NewBallExp2));
		shooter.tempBasketBall = Ball("Basketball");
		shooter.ball1 = Ball("Held ball");
		AssertPlayer1Throws(() => shooter.ball1);
	}

	[Fact]
	public void BeginnerSixthShotMovesAndTurnsTheRigAndTheThirtiethAsksForSceneThree () {
		NewBall shooter = BeginnerOfThirty();
		Host.Frame();
		// Makes this throw the sixth of the rack, which the test expects to move and turn the rig.
		DestroyBasketBall.die = 5;
		Host.Touch(TouchPhase.Ended);
		Host.Frame();
		// After 95 frames the rig still faces +x; ten frames later it has moved and turned a
		// further 40.26207 degrees, so forward.x = sin 130.26207° ≈ 0.763.
		Host.Run(1.9f);
		Assert.Equal(1f, rig.transform.forward.x, 4);
		Host.Run(0.2f);
		// Vector3.ToString rounds to two decimals, so the position is compared at that precision.
		Assert.Equal("(2.39, -0.90, -9.01)", rig.transform.position.ToString());
		Assert.Equal(Math.Sin((90 + 40.26207) * Math.PI / 180), rig.transform.forward.x, 4);
		Host.Run(1f);
		// Makes the next throw the thirtieth, after which scene 3 is expected and player 3 gets no
		// new ball.
		DestroyBasketBall.die = 29;
		Host.Touch(TouchPhase.Ended);
		Host.Frame();
		Host.Run(2f);
		Assert.Equal(3, Application.loadedLevel);
		Host.Run(2f);
		Assert.Equal(0, BallsInHands()[2]);
	}

	// At each hand-over the next script's Start fills the three hands: the old script leaves no
	// ball there, not even one it was refilling; after a rack's last ball none comes.
	[Fact]
	public void BeginnerRacksHandOverFromNewBall2ToNewBall5WithOneBallInEachHandAndEndInSceneZero () {
		Rigidbody prefab = Ball("Basketball");
		NewBall2.tempBasketBall = NewBall3.tempBasketBall = NewBall4.tempBasketBall = NewBall5.tempBasketBall = prefab;
		Beginner(typeof(NewBall2));
		// NewBall2 to NewBall5, in the order their racks are played.
		dynamic[] racks = beginner.Skip(1).Select(t => (dynamic)rig.GetComponent(t)).ToArray();
		Type[] counters = { typeof(DestroyBasketBall2), typeof(DestroyBasketBall3), typeof(DestroyBasketBall4), typeof(DestroyBasketBall5) };
		for (int i = 0; i < 4; i++) {
			racks[i].stopBall = (dynamic)new GameObject("Rack").AddComponent(counters[i]);
			racks[i].stopBall.ball1 = Rack(6);
		}
		// Shots 5, 11, 17 and 23 end a rack and get 2.1 s for the hand-over; the others get 1.1 s
		// for the refill.
		for (int shot = 0; shot < 24; shot++) {
			Host.Touch(TouchPhase.Ended);
			Host.Frame();
			if (shot == 11) {
				Host.Run(1.5f);
				Host.ButtonUp("Player1");
			}
			Host.Run(shot % 6 == 5 ? 2.1f : 1.1f);
			if (shot % 6 == 5)
				Assert.Equal(shot < 23 ? new[] { 1, 1, 1 } : new[] { 1, 1, 0 }, BallsInHands());
			// After the first hand-over, releasing Player1 and Player2 throws those two balls and
			// leaves only player 3's; a second later all three hands are full, and the rig faces a
			// yaw of 178.42369 degrees.
			if (shot == 5) {
				Host.ButtonUp("Player1");
				Host.ButtonUp("Player2");
				Host.Frame();
				Assert.Equal(new[] { 0, 0, 1 }, BallsInHands());
				Host.Run(1f);
				Assert.Equal(new[] { 1, 1, 1 }, BallsInHands());
				Assert.Equal("(1.12, -0.90, -6.57)", rig.transform.position.ToString());
				Assert.Equal(Math.Sin((90 + 88.42369) * Math.PI / 180), rig.transform.forward.x, 4);
				Assert.False(racks[0].enabled);
				Assert.True(racks[1].enabled);
				Assert.Equal(-1, Application.loadedLevel);
			}
		}
		// Every rack's sixth ball is gone, and the end of the last rack asks for scene 0.
		Assert.All(racks, r => Assert.False(r.stopBall.ball1[5]));
		Assert.Equal(0, Application.loadedLevel);
	}

	// The stage's SHOOT! button on player 3, its shooter and its rack of six. The ball prefab is on
	// the stage's hoop, whose Awake hands it to the shooter, or else on the shooter itself.
	dynamic Stage (Type button, Type shooterType, Type counter, Type hoopType = null) {
		// die is static, so it is reset by reflection with a null target.
		counter.GetField("die").SetValue(null, 0);
		dynamic shoot = players[2].AddComponent(button);
		shoot.player3 = players[2];
		// A beginner shooter is added with all five beginner scripts, only this one enabled, as
		// its scene has them; the other shooters are added alone.
		shoot.Ballagain = beginner.Contains(shooterType) ? Beginner(shooterType) : Shooter(shooterType);
		if (hoopType == null)
			shoot.Ballagain.tempBasketBall = Ball("Basketball");
		else {
			// The hoop is woken in the frame below before any Start runs, so the prefab reaches
			// the shooter before its Start clones one.
			dynamic hoop = new GameObject("Hoop").AddComponent(hoopType);
			hoop.basketBall = Ball("Basketball");
			hoop.flameBall = Ball("Flameball");
		}
		shoot.destroyBall = (dynamic)new GameObject("Rack").AddComponent(counter);
		shoot.destroyBall.ball1 = Rack(6);
		shoot.yVel = 6f;
		shoot.zVel = 5f;
		// Runs Awake and Start and draws SHOOT!; Host.Click can find the button only in what the
		// last pass drew.
		Host.Frame();
		return shoot;
	}

	// Each press throws ball3 and removes the next rack ball; StartNewStage asks for the stage's
	// scene only once the sixth goes with Player3 released.
	[Theory]
	[InlineData(typeof(ShootBallBeg2Button), typeof(NewBall2), typeof(DestroyBasketBall2), 4, typeof(ThroughHoop2))]
	[InlineData(typeof(ShootBallBeg3Button), typeof(NewBall3), typeof(DestroyBasketBall3), 6, typeof(ThroughHoop3))]
	[InlineData(typeof(ShootBallBeg4Button), typeof(NewBall4), typeof(DestroyBasketBall4), 7, typeof(ThroughHoop4))]
	[InlineData(typeof(ShootBallBeg5Button), typeof(NewBall5), typeof(DestroyBasketBall5), 0, typeof(ThroughHoop5))]
	[InlineData(typeof(ShootBallInter1Button), typeof(NewBallInter1), typeof(DestroyBallinter1), 10, null)]
	[InlineData(typeof(ShootBallInter2Button), typeof(NewBallInter2), typeof(DestroyBallInter2), 11, null)]
	[InlineData(typeof(ShootBallInter3Button), typeof(NewBallInter3), typeof(DestroyballInter3), 12, typeof(ThroughHoopCustomInter))]
	[InlineData(typeof(ShootBallInter4Button), typeof(NewBallInter4), typeof(DestroyBallinter4), 13, null)]
	[InlineData(typeof(ShootBallInter5Button), typeof(NewBallInter5), typeof(DestroyBallinter5), 8, null)]
	[InlineData(typeof(ShootBallExp1Button), typeof(NewBallExp1), typeof(DestroyBallExp1), 15, typeof(ThroughHoopExp))]
	[InlineData(typeof(gh), typeof(NewBallExp2), typeof(DestroyBallExp2), 16, null)]
	[InlineData(typeof(ShootBallExp3Button), typeof(NewBallExp3), typeof(DestroyBallExp3), 17, typeof(ThroughHoopCustomExp))]
	[InlineData(typeof(ShootBallExp4Button), typeof(NewBallExp4), typeof(DestroyBallExp4), 18, typeof(ThroughHoopCustomExp1))]
	[InlineData(typeof(ShootBallExp5Button), typeof(NewBallExp5), typeof(DestroyBallExp5), 8, typeof(ThroughHoopCustomExp2))]
	public void StageShootButtonThrowsSixBallsThenAsksForTheNextStage (Type button, Type shooterType, Type counter, int scene, Type hoop) {
		dynamic shoot = Stage(button, shooterType, counter, hoop);
		// ball3 is public on each shooter type; it is read afresh each round to get the ball now
		// in hand.
		FieldInfo ball3 = shooterType.GetField("ball3");
		for (int i = 0; i < 6; i++) {
			Rigidbody thrown = (Rigidbody)ball3.GetValue(shoot.Ballagain);
			Host.Click("SHOOT!");
			Host.ButtonUp("Player3");
			Host.Frame();
			AssertThrown(thrown);
			Assert.False(shoot.destroyBall.ball1[i]);
			// A press while the ball is refilled, or once the rack is used up, throws nothing.
			Host.Click("SHOOT!");
			Host.Frame();
			Assert.Equal(i + 1, counter.GetField("die").GetValue(null));
			// 55 frames: enough for the one-second refill, except after the sixth throw, when the
			// hand stays empty.
			Host.Run(1.1f);
			Assert.Equal(i < 5 ? 1 : 0, BallsInHands()[2]);
		}
		Assert.Equal(-1, Application.loadedLevel);
		// The scene is asked for only after this further wait; loadedLevel was still -1 just
		// before it.
		Host.Run(2f);
		Assert.Equal(scene, Application.loadedLevel);
		// Host.Report records any exception from a callback or coroutine, so this checks that no
		// script threw during the stage.
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void StageAsksForNoSceneWhenTheSixthGoesWithoutPlayer3Released () {
		Stage(typeof(ShootBallInter1Button), typeof(NewBallInter1), typeof(DestroyBallinter1));
		// The next click is the sixth throw; with no Player3 release the counter still reaches 6
		// but no level is asked for.
		DestroyBallinter1.die = 5;
		Host.Click("SHOOT!");
		Host.Frame();
		Host.Run(3f);
		Assert.Equal(6, DestroyBallinter1.die);
		Assert.Equal(-1, Application.loadedLevel);
	}

	[Fact]
	public void CustomExpertPlayersAimOnPressThrowOnReleaseAndRefillASecondLater () {
		// Static, so it is set here rather than left over from another test.
		NewBallCustomExp.canControl3 = true;
		NewBallCustomExp shooter = Shooter(typeof(NewBallCustomExp));
		shooter.tempBasketBall = Ball("Basketball");
		shooter.ball1 = Ball("Ball 1");
		shooter.ball2 = Ball("Ball 2");
		Host.Frame();
		Rigidbody[] held = { shooter.ball1, shooter.ball2, shooter.ball3 };
		string[] buttons = { "Player1", "Player2", "Player3" };
		// All three press in one frame and release in the next, so each player's aim, fire and
		// idle comes from a single press.
		Array.ForEach(buttons, Host.ButtonDown);
		Host.Frame();
		Array.ForEach(buttons, Host.ButtonUp);
		Host.Frame();
		Array.ForEach(held, AssertThrown);
		// Player 3's control is expected off during the refill and back on after the next 50
		// frames.
		Assert.False(NewBallCustomExp.canControl3);
		Assert.All(players, p => Assert.Equal(new[] { "PlayQueued aim", "PlayQueued fire", "PlayQueued idle" }, p.animation.asked));
		Host.Run(1f);
		Assert.Equal(players.Select(p => p.transform), new[] { shooter.ball1, shooter.ball2, shooter.ball3 }.Select(b => b.transform.parent));
		Assert.True(NewBallCustomExp.canControl3);
	}

	[Fact]
	public void CustomIntermediateBallLeavesTheHandOnPressAndPlayer3StopsThreeSecondsLater () {
		NewBallCustomInter.canControl3 = true;
		DestroyballInter3.die = 0;
		NewBallCustomInter shooter = Shooter(typeof(NewBallCustomInter));
		shooter.tempBasketBall = Ball("Basketball");
		Host.Frame();
		Rigidbody ball = shooter.ball3;
		Host.ButtonDown("Player3");
		Host.Frame();
		// On the press, the ball already has no parent and no gravity; the release 51 frames later
		// applies the throw.
		Assert.Null(ball.transform.parent);
		Assert.False(ball.useGravity);
		Host.Run(1f);
		Host.ButtonUp("Player3");
		Host.Frame();
		AssertThrown(ball);
		// Pressed and released again during the refill, player 3 throws nothing more.
		Host.ButtonDown("Player3");
		Host.Frame();
		Host.ButtonUp("Player3");
		Host.Frame();
		// Counting 0.02 s frames from the first press, Stop is absent after 149 frames (2.98 s)
		// and present after 159 (3.18 s).
		Host.Run(1.9f);
		Assert.DoesNotContain("Stop", players[2].animation.asked);
		Host.Run(0.2f);
		Assert.Equal("Stop", players[2].animation.asked.Last());
		Assert.Equal(players[2].transform, shooter.ball3.transform.parent);
		Assert.Equal(1, BallsInHands()[2]);
	}
}
