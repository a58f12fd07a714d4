using System;
using UnityEngine;

/// <summary>
/// Shoot button: each press with a ball ready (canControl3) releases the held ball, starts its
/// spawn and cleanup, and advances the stage counter.
/// </summary>
[Serializable]
public class gh : MonoBehaviour
{
	public GameObject player3;

	public NewBallExp2 Ballagain;

	public float yVel;

	public float zVel;

	public bool isButtonPressed;

	public DestroyBallExp2 destroyBall;

	public virtual void OnGUI()
	{
		GUI.backgroundColor = Color.clear;

		if (GUI.Button(new Rect(450f, 430f, 100f, 50f), "SHOOT!") && Ballagain.canControl3)
		{
			player3.animation.PlayQueued("aim");
			player3.animation.PlayQueued("fire");
			// Unparenting must come before the velocity so the ball flies free instead of
			// following the player's hand.
			NewBallExp2.ball3.transform.parent = null;
			NewBallExp2.ball3.useGravity = true;
			// Launch velocity is given in the root's local axes, so yVel is up and zVel is toward
			// where the root faces.
			NewBallExp2.ball3.velocity = transform.root.TransformDirection(0f, yVel, zVel);
			// die is static and is incremented after indexing, so each press removes the next
			// ball1 entry; past the array's end it throws.
			UnityEngine.Object.Destroy(destroyBall.ball1[DestroyBallExp2.die++]);
			Ballagain.StartCoroutine_Auto(Ballagain.MakeBall3(Ballagain.pos[2]));
			Ballagain.StartCoroutine_Auto(Ballagain.DestroyBall(NewBallExp2.ball3));
			Ballagain.canControl3 = false;
			player3.animation.PlayQueued("idle");
			destroyBall.StartCoroutine_Auto(destroyBall.StartNewStage());
		}
	}

	public void Main()
	{
	}
}
