/*
 * Lets three players throw balls: pressing a player's button queues an aim animation, and
 * releasing it unparents that player's ball, turns on its gravity and launches it. Each release
 * then starts two coroutines. One makes a replacement ball at the player's spawn point after one
 * second. The other destroys the thrown ball after destroyTime seconds. The player's canControl
 * flag is cleared at release and set again only by the respawn, so a player cannot throw again
 * until the new ball exists.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBallCustomExp : MonoBehaviour {
	public object newball;
	/// <summary>
	/// The ball prefab, set on this object like pos. Start instantiates it.
	/// </summary>
	public Rigidbody tempBasketBall;
	/// <summary>
	/// Spawn points indexed by player as 0, 1 and 2; Start reads pos[2], so the array needs at
	/// least three entries.
	/// </summary>
	public Transform[] pos;
	public Rigidbody ball1;
	public Rigidbody ball2;
	public Rigidbody ball3;
	public bool canControl1 = true;
	public bool canControl2 = true;
	/// <summary>
	/// Static, so one value is shared by every instance of this class, unlike the two flags above.
	/// </summary>
	public static bool canControl3 = true;
	public int destroyTime = 4;
	public GameObject player1;
	public GameObject player2;
	public GameObject player3;
	public Transform b1Parent;
	public Transform b2Parent;
	public Transform b3Parent;
	public float yVel;
	public float zVel;
	
	// Use this for initialization
	public void Start () {
		// Only ball3 is created here; ball1 and ball2 must already refer to a ball before their
		// first release.
		ball3=Object.Instantiate(tempBasketBall, pos[2].position, pos[2].rotation) as Rigidbody;
		ball3.transform.parent=b3Parent;
	}
	
	// Update is called once per frame
	public void Update () {
		if(Input.GetButtonDown("Player1") && canControl1){
			player1.animation.PlayQueued("aim");
		}else if(Input.GetButtonUp("Player1") && canControl1){
			player1.animation.PlayQueued("fire");
			ball1.transform.parent = null;
			ball1.useGravity=true;
			// The local vector (0, yVel, zVel) is turned into world space by this object's
			// rotation: with yVel 5, zVel 10 and the object turned 90 degrees about Y, the ball
			// gets (10, 5, 0).
			ball1.velocity=transform.TransformDirection(0, yVel, zVel);
			StartCoroutine(MakeBall1(pos[0]));
			// The current ball is passed now, so it is still the one destroyed after MakeBall1
			// replaces the field a second later.
			StartCoroutine(DestroyBall(ball1));
			canControl1=false;
			player1.animation.PlayQueued("idle");
		}
		
		if(Input.GetButtonDown("Player2") && canControl2){
			player2.animation.PlayQueued("aim");
		}else if(Input.GetButtonUp("Player2") && canControl2){
			player2.animation.PlayQueued("fire");
			ball2.transform.parent = null;
			ball2.useGravity=true;
			ball2.velocity=transform.TransformDirection(0, yVel, zVel);
			StartCoroutine(MakeBall2(pos[1]));
			StartCoroutine(DestroyBall(ball2));
			canControl2=false;
			player2.animation.PlayQueued("idle");
		}
		
		if(Input.GetButtonDown("Player3") && canControl3){
			player3.animation.PlayQueued("aim");
		}else if(Input.GetButtonUp("Player3") && canControl3){
			player3.animation.PlayQueued("fire");
			ball3.transform.parent = null;
			ball3.useGravity=true;
			ball3.velocity=transform.TransformDirection(0, yVel, zVel);
			StartCoroutine(MakeBall3(pos[2]));
			StartCoroutine(DestroyBall(ball3));
			canControl3=false;
			player3.animation.PlayQueued("idle");
		}
	}
	
	public IEnumerator MakeBall1(Transform pos){
		yield return new WaitForSeconds(1);
		ball1=Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation) as Rigidbody;
		ball1.transform.parent=b1Parent;
		canControl1=true;
	}
	public IEnumerator MakeBall2(Transform pos){
		yield return new WaitForSeconds(1);
		ball2=Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation) as Rigidbody;
		ball2.transform.parent=b2Parent;
		canControl2=true;
	}
	public IEnumerator MakeBall3(Transform pos){
		yield return new WaitForSeconds(1);
		ball3=Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation) as Rigidbody;
		ball3.transform.parent=b3Parent;
		canControl3=true;
	}
	
	public IEnumerator DestroyBall(Rigidbody ball){
		// With the default destroyTime of 4, a thrown ball lives three seconds alongside its
		// replacement.
		yield return new WaitForSeconds(destroyTime);
		Destroy(ball.gameObject);
	}
}
