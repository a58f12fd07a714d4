using System.Linq;
using UnityEngine;
using Xunit;

public class Court {
	public Court () {
		Host.Reset();
		DestroyBasketBall.die = DestroyBasketBall2.die = DestroyBasketBall3.die = DestroyBasketBall4.die = DestroyBasketBall5.die = 0;
	}

	static Rigidbody Ball (string name) {
		Rigidbody ball = new GameObject(name).AddComponent<Rigidbody>();
		ball.useGravity = false;
		return ball;
	}

	static GameObject Player (string name, GameObject rig) {
		GameObject player = new GameObject(name);
		player.AddComponent<Animation>();
		player.transform.parent = rig.transform;
		return player;
	}

	static GameObject[] Rack (int balls) {
		return Enumerable.Range(0, balls).Select(i => new GameObject("Rack ball " + i)).ToArray();
	}

	// A beginner rig turned a quarter to the right, with the NewBall script of type T.
	static GameObject Rig<T> (T shooter) where T : MonoBehaviour {
		GameObject rig = shooter.gameObject;
		rig.transform.Rotate(0, 90, 0);
		dynamic s = shooter;
		s.player1 = Player("Player 1", rig);
		s.player2 = Player("Player 2", rig);
		s.player3 = Player("Player 3", rig);
		s.b3Parent = ((GameObject)s.player3).transform;
		s.pos = new Transform[] { s.player1.transform, s.player2.transform, s.b3Parent };
		s.yVel = 6f;
		s.zVel = 5f;
		return rig;
	}

	[Fact]
	public void BeginnerTouchThrowsBallThreeRemovesARackBallAndMakesTheNextLater () {
		NewBall.tempBasketBall = Ball("Basketball");
		NewBall shooter = new GameObject("Rig").AddComponent<NewBall>();
		Rig(shooter);
		shooter.stopBall = new GameObject("Rack").AddComponent<DestroyBasketBall>();
		shooter.stopBall.ball1 = Rack(30);
		Host.Frame();
		Rigidbody thrown = shooter.ball3;
		Assert.Equal("Basketball(Clone)", thrown.name);
		Assert.Equal(shooter.b3Parent, thrown.transform.parent);
		Host.Touch(TouchPhase.Ended);
		Host.Frame();
		Assert.Null(thrown.transform.parent);
		Assert.True(thrown.useGravity);
		Assert.Equal(5f, thrown.velocity.x, 4);
		Assert.Equal(6f, thrown.velocity.y, 4);
		Assert.Equal(0f, thrown.velocity.z, 4);
		Assert.False(shooter.stopBall.ball1[0]);
		Assert.True(shooter.stopBall.ball1[1]);
		Assert.Equal(1, DestroyBasketBall.die);
		Assert.Contains("PlayQueued fire", shooter.player3.animation.asked);
		Host.Run(3f);
		Assert.NotSame(thrown, shooter.ball3);
		Assert.Equal(shooter.b3Parent, shooter.ball3.transform.parent);
		Assert.False(thrown);
	}
}
