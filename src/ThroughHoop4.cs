/*
 * Handles a hoop trigger: basketballs add 1 to Score.score and count baskets inside a bonus window
 * of endBonusTime seconds, and flame balls add 2. Update chooses the next ball NewBall4 spawns
 * from DestroyBasketBall4.die.
 */
using UnityEngine;

[System.Serializable]
public class ThroughHoop4 : MonoBehaviour
{
	public  Rigidbody basketBall;
	public  Rigidbody flameBall;
	public  int count;
	public  bool running;
	public  int endBonusTime;
	public  AudioClip net;
	public  AudioClip clapping;
	public  AudioClip hooting;
	public ThroughHoop4()
	{
		endBonusTime = 6;
	}
	
	public virtual  void  Awake ()
	{
		NewBall4.tempBasketBall = basketBall;
	}
	
	public virtual  void  Update ()
	{
		if (DestroyBasketBall4.die == 5)
		{
			NewBall4.tempBasketBall = flameBall;
		}
		else
		{
			// While the window runs this is skipped, so a flameBall chosen earlier stays selected
			// until EndTimer clears running.
			if (!running)
			{
				NewBall4.tempBasketBall = basketBall;
			}
		}
	}
	
	public virtual  void  OnTriggerEnter ( Collider other  )
	{
		audio.PlayOneShot(clapping);
		if ( (other.gameObject.name == "Flameball(Clone)") )
		{
			 count = 0;
			Score.score = Score.score + 2;
			other.gameObject.name = "Dead Ball";
			audio.PlayOneShot(net);
			audio.PlayOneShot(hooting);
		}
		else
		{
			if ( (other.gameObject.name == "Basketball(Clone)") )
			{
				if (!running)
				{
					StartTimer();
				}
				 count++;
				Score.score = Score.score + 1;
				other.gameObject.name = "Dead Ball";
				audio.PlayOneShot(net);
				audio.volume = 0.2f;
			}
		}
	}
	
	public virtual  void  StartTimer ()
	{
		 running = true;
		// With the default 6, a window opened at 10 s ends at 16 s.
		Invoke("EndTimer", endBonusTime);
	}
	
	public virtual  void  EndTimer ()
	{
		 count = 0;
		 running = false;
	}
}
