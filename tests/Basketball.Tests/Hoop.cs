/*
 * Tests that drive each hoop variant through its shooter and die counter, then score balls through
 * its trigger and check the score, the streak count, the audio and the bonus timer. The
 * constructor runs before every test and resets Host and the static Score.score, so no test sees
 * another's state. NewHoop builds a hoop of any listed type through dynamic, and Prefab and Thrown
 * supply the balls it receives. Only the first test sweeps the die counter, and the second checks
 * that the launcher drifts once the streak reaches three.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class Hoop {
	/// <summary>
	/// These three separate clips are shared by every hoop this instance builds, so audio.played
	/// can be compared against them by identity.
	/// </summary>
	readonly AudioClip net = new AudioClip(), clapping = new AudioClip(), hooting = new AudioClip();

	public Hoop () {
		Host.Reset();
		Score.score = 0;
	}

	/// <summary>
	/// The Collider is added before the Rigidbody because Thrown later returns the collider of a
	/// copy of this object.
	/// </summary>
	static Rigidbody Prefab (string name) {
		GameObject ball = new GameObject(name);
		ball.AddComponent<Collider>();
		return ball.AddComponent<Rigidbody>();
	}

	/// <summary>
	/// The hoop is given a copy, so the name checks look at the copy while Assert.Same on the
	/// served ball still compares against the prefab.
	/// </summary>
	static Collider Thrown (Rigidbody prefab) {
		return ((Rigidbody)UnityEngine.Object.Instantiate(prefab, Vector3.zero, Quaternion.identity)).collider;
	}

	/// <summary>
	/// dynamic lets one setup fill the same field names on all ten hoop types; a type that lacks
	/// one of these fields fails at its assignment at run time.
	/// </summary>
	dynamic NewHoop (Type type) {
		GameObject hoopObject = new GameObject("Hoop");
		hoopObject.AddComponent<AudioSource>();
		// The hoop component goes on an object that already has an AudioSource, and the test later
		// reads that source's played clips and volume.
		dynamic hoop = hoopObject.AddComponent(type);
		hoop.basketBall = Prefab("Basketball");
		hoop.flameBall = Prefab("Flameball");
		hoop.net = net;
		hoop.clapping = clapping;
		hoop.hooting = hooting;
		return hoop;
	}

	/// <summary>
	/// Columns are the hoop type, the type with static tempBasketBall, the type with static die,
	/// the bonus seconds, and the die values that must serve the flame ball. Only the first row
	/// repeats every 6 steps (5, 11, 17, 23, 29).
	/// </summary>
	[Theory]
	[InlineData(typeof(ThroughHoop), typeof(NewBall), typeof(DestroyBasketBall), 6, new[] { 5, 11, 17, 23, 29 })]
	[InlineData(typeof(ThroughHoop2), typeof(NewBall2), typeof(DestroyBasketBall2), 6, new[] { 5 })]
	[InlineData(typeof(ThroughHoop3), typeof(NewBall3), typeof(DestroyBasketBall3), 6, new[] { 5 })]
	[InlineData(typeof(ThroughHoop4), typeof(NewBall4), typeof(DestroyBasketBall4), 6, new[] { 5 })]
	[InlineData(typeof(ThroughHoop5), typeof(NewBall5), typeof(DestroyBasketBall5), 12, new[] { 5 })]
	[InlineData(typeof(ThroughHoopExp), typeof(NewBallExp1), typeof(DestroyBallExp1), 12, new[] { 5 })]
	[InlineData(typeof(ThroughHoopCustomExp), typeof(NewBallExp3), typeof(DestroyBallExp3), 12, new[] { 5 })]
	[InlineData(typeof(ThroughHoopCustomExp1), typeof(NewBallExp4), typeof(DestroyBallExp4), 12, new[] { 5 })]
	[InlineData(typeof(ThroughHoopCustomExp2), typeof(NewBallExp5), typeof(DestroyBallExp5), 12, new[] { 5 })]
	[InlineData(typeof(ThroughHoopCustomInter), typeof(NewBallInter3), typeof(DestroyballInter3), 12, new[] { 5 })]
	public void HoopServesTheFlameBallScoresOnceABallAndClearsTheStreakAfterTheBonusTime (Type type, Type shooter, Type counter, int bonus, int[] flames) {
		dynamic hoop = NewHoop(type);
		// Reflection is needed because both fields are static and each sits on a different type.
		FieldInfo served = shooter.GetField("tempBasketBall"), die = counter.GetField("die");
		for (int d = 0; d <= 30; d++) {
			// The counter is set before the frame so that the frame sees the new value; d runs 0
			// to 30, which is 31 frames.
			die.SetValue(null, d);
			Host.Frame();
			Assert.Same(flames.Contains(d) ? hoop.flameBall : hoop.basketBall, served.GetValue(null));
		}
		AudioSource audio = ((Component)hoop).audio;
		Collider basket = Thrown(hoop.basketBall);
		// Entering twice with one ball adds only one point, yet the two entries together must play
		// clapping, net, clapping at volume 0.2.
		hoop.OnTriggerEnter(basket);
		hoop.OnTriggerEnter(basket);
		Assert.Equal(1, Score.score);
		Assert.Equal(1, hoop.count);
		Assert.Equal("Dead Ball", basket.name);
		Assert.Equal(new[] { clapping, net, clapping }, audio.played);
		Assert.Equal(0.2f, audio.volume);
		Collider flame = Thrown(hoop.flameBall);
		// A flame ball adds two points (1 to 3), resets the streak to 0 and ends with hooting.
		hoop.OnTriggerEnter(flame);
		Assert.Equal(3, Score.score);
		Assert.Equal(0, hoop.count);
		Assert.Equal("Dead Ball", flame.name);
		Assert.Equal(new[] { clapping, net, hooting }, audio.played.Skip(3));
		hoop.OnTriggerEnter(Thrown(hoop.basketBall));
		Assert.Equal(1, hoop.count);
		// With bonus 6 the streak is still 1 at 5.9 s and back to 0 at 6.1 s, and the timer then
		// stops running.
		Host.Run(bonus - 0.1f);
		Assert.Equal(1, hoop.count);
		Host.Run(0.2f);
		Assert.Equal(0, hoop.count);
		Assert.False(hoop.running);
	}

	[Fact]
	public void LauncherDriftsOnlyWhileTheStreakIsThree () {
		// The dynamic result converts to ThroughHoop implicitly, which works because this call
		// builds that exact type.
		ThroughHoop hoop = NewHoop(typeof(ThroughHoop));
		ChangeLaunchPosition launcher = new GameObject("Launcher").AddComponent<ChangeLaunchPosition>();
		launcher.changePosition = hoop;
		hoop.OnTriggerEnter(Thrown(hoop.basketBall));
		hoop.OnTriggerEnter(Thrown(hoop.basketBall));
		// After two baskets a frame leaves the launcher at x 0.
		Host.Frame();
		Assert.Equal(0f, launcher.transform.position.x);
		// The third basket makes the streak three; 0.1 s later x is -0.15 and z is -0.02, to four
		// places.
		hoop.OnTriggerEnter(Thrown(hoop.basketBall));
		Host.Run(0.1f);
		Assert.Equal(-0.15f, launcher.transform.position.x, 4);
		Assert.Equal(-0.02f, launcher.transform.position.z, 4);
	}
}
