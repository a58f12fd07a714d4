using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class Court {
	readonly GameObject rig;
	readonly GameObject[] players;

	// A rig turned a quarter to the right, so a throw of (0, 6, 5) goes out as (5, 6, 0).
	public Court () {
		Host.Reset();
		rig = new GameObject("Rig");
		rig.transform.Rotate(0, 90, 0);
		players = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			players[i] = new GameObject("Player " + (i + 1));
			players[i].AddComponent<Animation>();
			players[i].transform.parent = rig.transform;
		}
		Score.score = 0;
		DestroyBasketBall.die = DestroyBasketBall2.die = DestroyBasketBall3.die = DestroyBasketBall4.die = DestroyBasketBall5.die = 0;
	}

	static Rigidbody Ball (string name) {
		Rigidbody ball = new GameObject(name).AddComponent<Rigidbody>();
		ball.useGravity = false;
		return ball;
	}

	static GameObject[] Rack (int balls) {
		return Enumerable.Range(0, balls).Select(i => new GameObject("Rack ball " + i)).ToArray();
	}

	// Adds a shooter to the rig as its scene sets it up: each player's ball at and under the player.
	T Shooter<T> () where T : MonoBehaviour, new() {
		dynamic shooter = rig.AddComponent<T>();
		shooter.player1 = players[0];
		shooter.player2 = players[1];
		shooter.player3 = players[2];
		shooter.b1Parent = players[0].transform;
		shooter.b2Parent = players[1].transform;
		shooter.b3Parent = players[2].transform;
		shooter.pos = players.Select(p => p.transform).ToArray();
		shooter.yVel = 6f;
		shooter.zVel = 5f;
		return (T)shooter;
	}

	static void AssertThrown (Rigidbody ball) {
		Assert.Null(ball.transform.parent);
		Assert.True(ball.useGravity);
		Assert.Equal(5f, ball.velocity.x, 4);
		Assert.Equal(6f, ball.velocity.y, 4);
		Assert.Equal(0f, ball.velocity.z, 4);
	}

	[Fact]
	public void BeginnerTouchThrowsBallThreeRemovesARackBallAndMakesTheNextLater () {
		NewBall.tempBasketBall = Ball("Basketball");
		NewBall shooter = Shooter<NewBall>();
		shooter.stopBall = new GameObject("Rack").AddComponent<DestroyBasketBall>();
		shooter.stopBall.ball1 = Rack(30);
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
		Host.Run(3f);
		Assert.NotSame(thrown, shooter.ball3);
		Assert.Equal(shooter.b3Parent, shooter.ball3.transform.parent);
		Assert.False(thrown);
	}

	// Player 1 aims on press and throws on release; a new ball is in the hand a second later.
	void AssertPlayer1Throws (Func<Rigidbody> held) {
		Host.Frame();
		Rigidbody thrown = held();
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
		Shooter<NewBall>().enabled = false;
		NewBall2 shooter = Shooter<NewBall2>();
		Shooter<NewBall3>().enabled = Shooter<NewBall4>().enabled = Shooter<NewBall5>().enabled = false;
		FieldInfo ball1 = typeof(NewBall2).GetField("ball1", BindingFlags.NonPublic | BindingFlags.Instance);
		AssertPlayer1Throws(() => (Rigidbody)ball1.GetValue(shooter));
	}

	[Fact]
	public void ExpertStageTwoPlayer1ThrowsWithTheObjectsOwnSpeeds () {
		NewBallExp2.tempBasketBall = Ball("Basketball");
		NewBallExp2 shooter = Shooter<NewBallExp2>();
		shooter.ball1 = Ball("Held ball");
		AssertPlayer1Throws(() => shooter.ball1);
	}
}
