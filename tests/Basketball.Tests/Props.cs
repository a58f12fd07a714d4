/*
 * Tests for the small prop components: bounciness applied to a collider's material, backboards
 * moving back and forth, player turning, the frame rate readout and the crowd clapping. Each test
 * resets Host first and drives the components with frames of a fixed length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Props {
	public Props () { Host.Reset(); }

	[Fact]
	public void BouncinessFieldIsAppliedToTheCollidersMaterial () {
		GameObject ball = new GameObject("Ball");
		ball.AddComponent<Collider>();
		ball.AddComponent<HowBouncy>().bounciness = 0.8f;
		Host.Frame();
		Assert.Equal(0.8f, ((Collider)ball.GetComponent(typeof(Collider))).material.bounciness);
	}

	[Fact]
	public void BackboardsTurnAtTheirBoundsAndAHitPlaysTheRim () {
		// One board starts at x 7 and the other at z -6, and each runs 100 frames of 0.1 s, which
		// is 10 s in all.
		BackBoard2 across = new GameObject("Board 2").AddComponent<BackBoard2>();
		across.transform.position = new Vector3(7, 0, 0);
		BackBoardAnim along = new GameObject("Board").AddComponent<BackBoardAnim>();
		along.transform.position = new Vector3(0, 0, -6);
		List<float> xs = new List<float>(), zs = new List<float>();
		for (int i = 0; i < 100; i++) {
			Host.Frame(0.1f);
			xs.Add(across.transform.position.x);
			zs.Add(along.transform.position.z);
		}
		// Each board must reach a bound 3 units from its start and turn back after overshooting by
		// at most 0.31.
		Assert.InRange(xs.Max(), 10f, 10.31f);
		Assert.InRange(xs.Min(), 3.69f, 4f);
		Assert.InRange(zs.Max(), -4f, -3.69f);
		Assert.InRange(zs.Min(), -8.31f, -8f);
		AudioSource audio = across.gameObject.AddComponent<AudioSource>();
		across.rim = new AudioClip();
		// One collision plays the rim clip once, at volume 0.3.
		across.OnCollisionEnter();
		Assert.Equal(new[] { across.rim }, audio.played);
		Assert.Equal(0.3f, audio.volume);
	}

	[Theory]
	[InlineData(typeof(RoateScript))]
	[InlineData(typeof(RotateScript2))]
	public void PlayerTurnsByTheHorizontalAxisOnlyWhileTheFirstTouchMoves (Type script) {
		GameObject player = new GameObject("Player");
		player.AddComponent(script);
		// The axis is held at 360 the whole time, yet a Began touch must leave the facing
		// unchanged and log no error.
		Host.Axis("Horizontal", 360);
		Host.Frame(1f);
		Host.Touch(TouchPhase.Began);
		Host.Frame(1f);
		Assert.Equal(0f, player.transform.forward.x);
		Assert.Empty(Host.Errors);
		Host.Touch(TouchPhase.Moved);
		Host.Frame(1f);
		// Only the Moved frame turns the player, by half a degree, so forward.x becomes sin(0.5°).
		Assert.Equal(Math.Sin(0.5 * Math.PI / 180), player.transform.forward.x, 5);
	}

	[Fact]
	public void FrameRateShowsTheIntervalsAverageAndDisablesItselfWithoutAGUIText () {
		GUIText readout = new GameObject("Readout").AddComponent<GUIText>();
		readout.gameObject.AddComponent<FrameRate>();
		FrameRate alone = new GameObject("No readout").AddComponent<FrameRate>();
		// The object without a GUIText is disabled after the first frame, and the readout stays
		// null until later frames.
		Host.Frame(0.125f);
		Assert.False(alone.enabled);
		Assert.Null(readout.text);
		Host.Frame(0.375f);
		// The readings match 2 / 0.375 = 5.33 and then 2 / (0.25 + 0.25) = 4.00.
		Assert.Equal("5.33", readout.text);
		Host.Frame(0.25f);
		Host.Frame(0.25f);
		Assert.Equal("4.00", readout.text);
	}

	[Fact]
	public void CrowdClapsOnceTheScoreIsOneOrMore () {
		Animation crowd = new GameObject("Crowd").AddComponent<Animation>();
		crowd.gameObject.AddComponent<PlayerClap>();
		Score.score = 0;
		Host.Frame();
		Assert.Empty(crowd.asked);
		Score.score = 1;
		// A score of 0 asks for nothing, while a score of 1 asks for CrossFade clap twice within
		// 0.04 s.
		Host.Run(0.04f);
		Assert.Equal(new[] { "CrossFade clap", "CrossFade clap" }, crowd.asked);
	}
}
