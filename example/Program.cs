// The example: plays the engine's part on the engine's stand-in (stubs/UnityEngine). It builds the
// beginner court in code, as its scene would, runs frames, shoots by ending touches, sends some of the
// thrown balls through the hoop, and prints what the stand-in's screen shows.
using System;
using UnityEngine;

/// <summary>
/// Builds the court in code (ball templates for the hoop, a rack of thirty balls, and a rig with
/// three spots), then runs one frame so Awake and Start fire. It shoots thirty times by ending a
/// touch, reports a hoop hit on two shots of every three, and prints the rig, the last screen and
/// the level asked for.
/// </summary>
static class Program {
	static Rigidbody Prefab (string name) {
		GameObject ball = new GameObject(name);
		ball.AddComponent<Collider>();
		Rigidbody body = ball.AddComponent<Rigidbody>();
		body.useGravity = false;
		return body;
	}

	/// <summary>
	/// The parent is set first, so the position setter stores the offset relative to it; with the
	/// rig at (4, -0.9, -8), Spot 1 lands at (3, 0.6, -7.7).
	/// </summary>
	static Transform Spot (string name, Transform parent, float x, float y, float z) {
		Transform spot = new GameObject(name).transform;
		spot.parent = parent;
		spot.position = parent.position + new Vector3(x, y, z);
		return spot;
	}

	static void Main () {
		// Host.Reset leaves the game's own statics alone, so the score and the counter are zeroed
		// here.
		Host.Reset();
		Score.score = 0;
		DestroyBasketBall.die = 0;
		new GameObject("Score").AddComponent<Score>();

		GameObject hoopObject = new GameObject("Hoop");
		hoopObject.AddComponent<AudioSource>();
		ThroughHoop hoop = hoopObject.AddComponent<ThroughHoop>();
		hoop.basketBall = Prefab("Basketball");
		hoop.flameBall = Prefab("Flameball");

		DestroyBasketBall rack = new GameObject("Rack").AddComponent<DestroyBasketBall>();
		rack.ball1 = new GameObject[30];
		for (int i = 0; i < 30; i++)
			rack.ball1[i] = new GameObject("Rack ball " + (i + 1));

		GameObject rig = new GameObject("Rig");
		rig.transform.position = new Vector3(4, -0.9f, -8);
		NewBall shooter = rig.AddComponent<NewBall>();
		shooter.player3 = new GameObject("Player 3");
		shooter.player3.AddComponent<Animation>();
		shooter.player3.transform.parent = rig.transform;
		shooter.b3Parent = Spot("Hand 3", shooter.player3.transform, 0, 1.5f, 0.3f);
		shooter.pos = new Transform[] { Spot("Spot 1", rig.transform, -1, 1.5f, 0.3f), Spot("Spot 2", rig.transform, 1, 1.5f, 0.3f), shooter.b3Parent };
		shooter.stopBall = rack;
		shooter.yVel = 6;
		shooter.zVel = 5;

		Host.Frame();
		for (int shot = 1; shot <= 30; shot++) {
			Rigidbody ball = shooter.ball3;
			Host.Touch(TouchPhase.Ended);
			Host.Frame();
			// Shots 2, 3, 5, 6 and so on count as through the hoop: 20 of the 30.
			if (shot % 3 != 1)
				hoop.OnTriggerEnter(ball.collider);
			// Math.Round(3.1 / 0.02) gives 155 frames of 0.02 seconds between shots.
			Host.Run(3.1f);
			if (shot == 6)
				Console.WriteLine("Rig after the first rack: " + rig.transform.position);
		}
		Host.Run(2f);
		// Drawn holds only the last frame's OnGUI pass, since each frame clears it first.
		foreach (Host.Element shown in Host.Drawn)
			Console.WriteLine("Screen: " + shown.text);
		Console.WriteLine("Level asked for at the end: " + Application.loadedLevel);
	}
}
