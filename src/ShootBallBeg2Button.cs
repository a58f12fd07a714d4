/*
 * On a click it frees ball3 from its parent with gravity on, then starts the respawn, cleanup and
 * next-stage coroutines and clears canControl3 so one press launches one ball.
 */
using System;
using UnityEngine;

/// <summary>
/// Shoot button for this stage; each press with a ball ready (canControl3) throws ball3 and removes
/// the next ball1 entry.
/// </summary>
[Serializable]
public class ShootBallBeg2Button : MonoBehaviour
{
	public GameObject player3;

	public NewBall2 Ballagain;

	public float yVel;

	public float zVel;

	public bool isButtonPressed;

	public DestroyBasketBall2 destroyBall;

	public virtual void OnGUI()
	{
		GUI.backgroundColor = Color.clear;

		// GUI.Button runs first, so the button is drawn even when no ball is ready.
		if (GUI.Button(new Rect(450f, 430f, 100f, 50f), "SHOOT!") && Ballagain.canControl3)
		{
			player3.animation.PlayQueued("aim");
			player3.animation.PlayQueued("fire");
			Ballagain.ball3.transform.parent = null;
			Ballagain.ball3.useGravity = true;
			Ballagain.ball3.velocity = transform.root.TransformDirection(0f, yVel, zVel);
			// die is static and post-incremented: at 0 it destroys ball1[0] and leaves die at 1.
			UnityEngine.Object.Destroy(destroyBall.ball1[DestroyBasketBall2.die++]);
			Ballagain.StartCoroutine_Auto(Ballagain.MakeBall3(Ballagain.pos[2]));
			Ballagain.StartCoroutine_Auto(Ballagain.DestroyBall(Ballagain.ball3));
			Ballagain.canControl3 = false;
			player3.animation.PlayQueued("idle");
			destroyBall.StartCoroutine_Auto(destroyBall.StartNewStage());
		}
	}

	public void Main()
	{
	}
}
