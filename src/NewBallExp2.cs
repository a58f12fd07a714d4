/*
 * Two players aim on button press and throw on release. The released ball is unparented, given
 * gravity and a velocity along this object's local up and forward axes. It is replaced after one
 * second and destroyed after destroyTime seconds. The third ball is created once in Start, and
 * MakeBall3 renews it only while DestroyBallExp2.die is below 6.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Same two-shooter throw logic. The third ball is static here: gh reads it.
/// </summary>
[System.Serializable]
public class NewBallExp2 : MonoBehaviour {
	public object newball;
	/// <summary>
	/// The ball prefab, set on this object like pos. Start instantiates it.
	/// </summary>
	public Rigidbody tempBasketBall;
	public DestroyBallExp2 stopBall;
	public Transform[] pos;
	public Rigidbody ball1;
	public Rigidbody ball2;
	/// <summary>
	/// Static: each instance's Start overwrites it, so with several instances it holds the ball
	/// made by whichever Start ran last.
	/// </summary>
	public static Rigidbody ball3;
	public bool canControl1 = true;
	public bool canControl2 = true;
	public bool canControl3 = true;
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
			// TransformDirection applies only rotation, not scale or position: on an unrotated
			// object, yVel 5 and zVel 10 give a world velocity of (0, 5, 10).
			ball1.velocity=transform.TransformDirection(0, yVel, zVel);
			StartCoroutine(MakeBall1(pos[0]));
			StartCoroutine(DestroyBall(ball1));
			// Until MakeBall1 sets this back after its one-second wait, later presses and releases
			// of Player1 are ignored.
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
		if(DestroyBallExp2.die<6){
		yield return new WaitForSeconds(1);
		ball3=Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation) as Rigidbody;
		ball3.transform.parent=b3Parent;
		canControl3=true;
		}
		// Runs after any wait above, so a die count that hits 6 meanwhile leaves the new ball in
		// place but takes control away.
		if(DestroyBallExp2.die==6)canControl3=false;
	}
	
	public IEnumerator DestroyBall(Rigidbody ball){
		yield return new WaitForSeconds(destroyTime);
		Destroy(ball.gameObject);
	}
}
