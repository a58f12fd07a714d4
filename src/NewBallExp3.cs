/*
 * Gives two players button control: press queues aim, and release throws the held ball, queues
 * fire and idle, and starts a one-second respawn and a destroyTime-second removal. Start places a
 * third ball at pos[2], which Update never throws. MakeBall3 renews it only while the static
 * DestroyBallExp3.die count is below 6.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBallExp3 : MonoBehaviour {
	public object newball;
	/// <summary>
	/// Static, so Unity neither serializes nor shows it in the inspector; code must assign it
	/// before Start, and every instance uses the same prefab.
	/// </summary>
	public static Rigidbody tempBasketBall;
	public DestroyBallExp3 stopBall;
	public Transform[] pos;
	public Rigidbody ball1;
	public Rigidbody ball2;
	public Rigidbody ball3;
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
			// Velocity is set directly, replacing any the ball had, in this object's frame: yVel 5
			// and zVel 10 become (0, 5, 10) when the object is unrotated.
			ball1.velocity=transform.TransformDirection(0, yVel, zVel);
			StartCoroutine(MakeBall1(pos[0]));
			// The argument is evaluated now, so the ball thrown this frame is destroyed even after
			// ball2 is replaced a second later.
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
		// If die reaches 6 during the wait, the new ball is still created and control is granted,
		// then immediately cleared below; above 6, no branch runs and canControl3 is unchanged.
		if(DestroyBallExp3.die<6){
		yield return new WaitForSeconds(1);
		ball3=Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation) as Rigidbody;
		ball3.transform.parent=b3Parent;
		canControl3=true;
		}
		if(DestroyBallExp3.die==6)canControl3=false;
	}
	
	public IEnumerator DestroyBall(Rigidbody ball){
		yield return new WaitForSeconds(destroyTime);
		Destroy(ball.gameObject);
	}
}
