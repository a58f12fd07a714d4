/*
 * Gives two players press-to-aim and release-to-throw control. Each release launches the held
 * ball, schedules a replacement after one second and destroys the thrown ball after destroyTime
 * seconds. Start places a third ball at pos[2], but Update reads no input for a third player.
 * MakeBall3 ties that ball's renewal to the static DestroyBallExp1.die count.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBallExp1 : MonoBehaviour {
	public object newball;
	/// <summary>
	/// Static, so Unity does not serialize it and it appears in no inspector; it must be set from
	/// code before Start runs, and all instances share it.
	/// </summary>
	public static Rigidbody tempBasketBall;
	public DestroyBallExp1 stopBall;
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
			ball1.velocity=transform.TransformDirection(0, yVel, zVel);
			StartCoroutine(MakeBall1(pos[0]));
			// The ball reference is taken now, before MakeBall1 reassigns ball1, so the thrown
			// ball is the one destroyed.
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
		// die is checked before the one-second wait and again after it. If it reaches 6 during the
		// wait, the ball is still made and canControl3 is set true, and then the last line clears
		// it at once. Above 6, neither branch runs and the flag is left as it was.
		if(DestroyBallExp1.die<6){
		yield return new WaitForSeconds(1);
		ball3=Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation) as Rigidbody;
		ball3.transform.parent=b3Parent;
		canControl3=true;
		}
		if(DestroyBallExp1.die==6)canControl3=false;
	}
	
	public IEnumerator DestroyBall(Rigidbody ball){
		yield return new WaitForSeconds(destroyTime);
		Destroy(ball.gameObject);
	}
}
