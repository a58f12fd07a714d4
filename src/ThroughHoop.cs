/*
 * Watches the hoop trigger: it picks which body NewBall spawns from the shared die counter, adds
 * points and plays sounds as balls pass, and runs a timed streak count.
 */
using System;
using UnityEngine;

[Serializable]
public class ThroughHoop : MonoBehaviour
{
	public Rigidbody basketBall;

	public Rigidbody flameBall;

	public int count;

	public bool running;

	public int endBonusTime;

	public AudioClip net;

	public AudioClip clapping;

	public AudioClip hooting;

	public NewBall stopShoot;

	public NewBall2 stopShoot2;

	public NewBall3 stopShoot3;

	public NewBall4 stopShoot4;

	public NewBall5 stopShoot5;

	public ThroughHoop()
	{
		endBonusTime = 6;
	}

	public virtual void Awake()
	{
		NewBall.tempBasketBall = basketBall;
	}

	public virtual void Update()
	{
		// The else restores the normal ball, but the checks below override it, so a die of 5, 11,
		// 17, 23 or 29 yields the flame ball.
		if (DestroyBasketBall.die == 5)
			NewBall.tempBasketBall = flameBall;
		else
			NewBall.tempBasketBall = basketBall;

		if (DestroyBasketBall.die == 11)
			NewBall.tempBasketBall = flameBall;

		if (DestroyBasketBall.die == 17)
			NewBall.tempBasketBall = flameBall;

		if (DestroyBasketBall.die == 23)
			NewBall.tempBasketBall = flameBall;

		if (DestroyBasketBall.die == 29)
			NewBall.tempBasketBall = flameBall;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Clapping plays for any collider that enters, even one that is not a ball.
		audio.PlayOneShot(clapping);

		if (other.gameObject.name == "Flameball(Clone)")
		{
			count = 0;
			Score.score += 2;
			// After renaming, a later entry by the same ball matches neither branch and scores
			// nothing.
			other.gameObject.name = "Dead Ball";
			audio.PlayOneShot(net);
			audio.PlayOneShot(hooting);
		}
		else if (other.gameObject.name == "Basketball(Clone)")
		{
			if (!running)
				StartTimer();

			count++;
			Score.score += 1;
			other.gameObject.name = "Dead Ball";
			audio.PlayOneShot(net);
			audio.volume = 0.2f;
		}
	}

	public virtual void StartTimer()
	{
		running = true;
		// EndTimer runs endBonusTime seconds later, 6 by default, and clears count.
		Invoke("EndTimer", endBonusTime);
	}

	public virtual void EndTimer()
	{
		count = 0;
		running = false;
	}

	public void Main()
	{
	}
}
