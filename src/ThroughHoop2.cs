/*
 * Chooses the body NewBall2 spawns from its stage's die counter and scores balls entering the hoop
 * trigger, with a bonus timer that later resets count.
 */
using System;
using UnityEngine;

[Serializable]
public class ThroughHoop2 : MonoBehaviour
{
	public Rigidbody basketBall;

	public Rigidbody flameBall;

	public int count;

	public bool running;

	public int endBonusTime;

	public AudioClip net;

	public AudioClip clapping;

	public AudioClip hooting;

	public ThroughHoop2()
	{
		endBonusTime = 6;
	}

	public virtual void Awake()
	{
		NewBall2.tempBasketBall = basketBall;
	}

	public virtual void Update()
	{
		// At die 5 the flame ball is used; otherwise the normal ball is restored only while no
		// bonus timer runs, so during one the previous choice stays.
		if (DestroyBasketBall2.die == 5)
			NewBall2.tempBasketBall = flameBall;
		else if (!running)
			NewBall2.tempBasketBall = basketBall;
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Clapping plays for any collider that enters, even one that is not a ball.
		audio.PlayOneShot(clapping);

		if (other.gameObject.name == "Flameball(Clone)")
		{
			count = 0;
			Score.score += 2;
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
