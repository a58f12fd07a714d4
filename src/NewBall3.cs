/*
 * Runs the second rack stage of the same three-thrower game and matches the stage before it,
 * counting rack shots in DestroyBasketBall3.die instead. Start makes this the only enabled stage
 * script on the object and deals a ball to each thrower. Update throws on button release or lifted
 * touch and schedules a one-second refill and a timed destroy for each throw. After the sixth rack
 * shot, DestroyBallsOnRacks moves player three's parent and enables NewBall4.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class NewBall3 : MonoBehaviour
{
	/// <summary>
	/// Needs at least three entries: pos[0], pos[1] and pos[2] are the spawn points of throwers
	/// one, two and three.
	/// </summary>
	public Transform[] pos;
	private Rigidbody ball1;
	private Rigidbody ball2;
	public Rigidbody ball3;
	/// <summary>
	/// True while the thrower holds a ball. A throw clears it and the matching MakeBall sets it
	/// once the new ball is in place.
	/// </summary>
	public bool canControl1 = true;
	public bool canControl2 = true;
	public bool canControl3 = true;
	/// <summary>
	/// Lifetime in seconds of each thrown ball.
	/// </summary>
	public int destroyTime = 3;
	public GameObject player1;
	public GameObject player2;
	public GameObject player3;
	public Transform b1Parent;
	public Transform b2Parent;
	public Transform b3Parent;
	/// <summary>
	/// Local launch velocity, converted to world space by the thrower's transform when the ball is
	/// released.
	/// </summary>
	public float yVel;
	public float zVel;
	public object newball;
	public NewBall turnOffNewBall1;
	public NewBall2 turnOffNewBall2;
	public NewBall3 turnOffNewBall3;
	public NewBall4 turnOffNewBall4;
	public NewBall5 turnOffNewBall5;
	/// <summary>
	/// Static prefab shared by every NewBall3. It must be assigned before Start clones it.
	/// </summary>
	public static Rigidbody tempBasketBall;
	/// <summary>
	/// Source of the rack balls that player three's throws destroy, one per shot.
	/// </summary>
	public DestroyBasketBall3 stopBall;

	public virtual void Start()
	{
		// Of the five stage scripts on this object, only this one stays enabled.
		turnOffNewBall1 = (NewBall)this.GetComponent("NewBall"); turnOffNewBall1.enabled = false;
		turnOffNewBall2 = (NewBall2)this.GetComponent("NewBall2"); turnOffNewBall2.enabled = false;
		turnOffNewBall3 = (NewBall3)this.GetComponent("NewBall3"); turnOffNewBall3.enabled = true;
		turnOffNewBall4 = (NewBall4)this.GetComponent("NewBall4"); turnOffNewBall4.enabled = false;
		turnOffNewBall5 = (NewBall5)this.GetComponent("NewBall5"); turnOffNewBall5.enabled = false;
		// Every shooter gets a ball at start: players 1 and 2 at pos[0] and pos[1], player 3 at pos[2].
		ball1 = (Rigidbody)UnityEngine.Object.Instantiate(tempBasketBall, pos[0].position, pos[0].rotation);
		ball1.transform.parent = b1Parent;
		ball2 = (Rigidbody)UnityEngine.Object.Instantiate(tempBasketBall, pos[1].position, pos[1].rotation);
		ball2.transform.parent = b2Parent;
		ball3 = (Rigidbody)UnityEngine.Object.Instantiate(tempBasketBall, pos[2].position, pos[2].rotation);
		ball3.transform.parent = b3Parent;
	}

	public virtual void Update()
	{
		// Aiming starts on press and the throw happens on release. Without a ball in hand,
		// canControl1 is false and both are ignored.
		if (UnityEngine.Input.GetButtonDown("Player1") && canControl1)
			player1.animation.PlayQueued("aim");
		else
			if (UnityEngine.Input.GetButtonUp("Player1") && canControl1)
			{
				player1.animation.PlayQueued("fire");
				// The ball is detached from its holder so the physics engine moves it freely.
				ball1.transform.parent = null;
				ball1.useGravity = true;
				ball1.velocity = this.transform.TransformDirection(0, yVel, zVel);
				// The refill and the destroy timers run side by side, so the new ball appears
				// while the old one may still be flying.
				StartCoroutine(MakeBall1(pos[0]));
				StartCoroutine(DestroyBall(ball1));
				canControl1 = false;
				player1.animation.PlayQueued("idle");
			}
		if (UnityEngine.Input.GetButtonDown("Player2") && canControl2)
			player2.animation.PlayQueued("aim");
		else
			if (UnityEngine.Input.GetButtonUp("Player2") && canControl2)
			{
				player2.animation.PlayQueued("fire");
				ball2.transform.parent = null;
				ball2.useGravity = true;
				ball2.velocity = this.transform.TransformDirection(0, yVel, zVel);
				StartCoroutine(MakeBall2(pos[1]));
				StartCoroutine(DestroyBall(ball2));
				canControl2 = false;
				player2.animation.PlayQueued("idle");
			}

		// The else below pairs with the inner if. With six touches down and no lifted first touch,
		// player three is blocked.
		if (UnityEngine.Input.touchCount > 0)
			if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended && canControl3)
			{
				player3.animation.PlayQueued("fire");
				ball3.transform.parent = null;
				ball3.useGravity = true;
				// The aim follows the root's orientation, which turns when the player stand is
				// rotated.
				ball3.velocity = this.transform.root.TransformDirection(0, yVel, zVel);
				// Takes the rack ball at the current count, then raises it. For example, the first
				// shot with die at 0 removes ball1[0].
				UnityEngine.Object.Destroy(stopBall.ball1[DestroyBasketBall3.die++]);
				StartCoroutine(MakeBall3(pos[2]));
				StartCoroutine(DestroyBall(ball3));
				canControl3 = false;
				player3.animation.PlayQueued("idle");
				// Runs after every shot but does nothing before the sixth.
				StartCoroutine(DestroyBallsOnRacks());
			}
			else
				if (UnityEngine.Input.touchCount == 6)
					canControl3 = false;
		// While a level is loading, player three is hidden and blocked. Otherwise the object is
		// shown, without restoring canControl3.
		if (UnityEngine.Application.isLoadingLevel) {
			canControl3 = false;
			player3.active = false;
		}
		else
			player3.active = true;
	}

	public virtual IEnumerator MakeBall1(Transform pos)
	{
		// A one-second wait before the refill, during which the cleared flag blocks throws.
		yield return new UnityEngine.WaitForSeconds(1);
		if (!enabled) yield break;
		ball1 = (Rigidbody)UnityEngine.Object.Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
		ball1.transform.parent = b1Parent;
		canControl1 = true;
	}
	public virtual IEnumerator MakeBall2(Transform pos)
	{
		yield return new UnityEngine.WaitForSeconds(1);
		if (!enabled) yield break;
		ball2 = (Rigidbody)UnityEngine.Object.Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
		ball2.transform.parent = b2Parent;
		canControl2 = true;
	}
	public virtual IEnumerator MakeBall3(Transform pos)
	{
		// The refill happens only while rack balls remain. When the sixth shot brings die to 6, no
		// ball returns and player three stays blocked.
		if (DestroyBasketBall3.die < 6) {
			yield return new UnityEngine.WaitForSeconds(1);
			ball3 = (Rigidbody)UnityEngine.Object.Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
			ball3.transform.parent = b3Parent;
			canControl3 = true;
		}
		if (DestroyBasketBall3.die == 6)
			canControl3 = false;
	}
	public virtual IEnumerator DestroyBall(Rigidbody ball)
	{
		// Destroys the ball passed in, so a newer ball1 or ball2 is not affected.
		yield return new UnityEngine.WaitForSeconds(destroyTime);
		UnityEngine.Object.Destroy(ball.gameObject);
	}
	public virtual IEnumerator DestroyBallsOnRacks()
	{
		// After the sixth rack shot, it waits 2 seconds, then moves and turns player three's
		// parent to the next stage's fixed placement.
		if (DestroyBasketBall3.die == 6) {
			yield return new UnityEngine.WaitForSeconds(2);
			player3.transform.parent.position = new Vector3(1.968297f, -0.9002376f, -3.863244f);
			// Rotate turns relative to the current heading, adding this yaw on top of the previous
			// stage's.
			player3.transform.parent.Rotate (new Vector3 (0, 124.9524f, 0));
			// The next script's Start gives players 1 and 2 their balls, so the ones held here go
			// and a refill under way comes no more (MakeBall1 and MakeBall2 stop once disabled).
			if (canControl1) UnityEngine.Object.Destroy(ball1.gameObject);
			if (canControl2) UnityEngine.Object.Destroy(ball2.gameObject);
			// Passes play to NewBall4, whose Start turns this script off.
			turnOffNewBall4.enabled = true;
		}

	}
}
