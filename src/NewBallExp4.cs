/*
 * Two players throw balls from spawn points pos[0] and pos[1]: press queues an aim clip, and
 * release detaches the ball, enables gravity, sets its velocity and queues fire then idle. A
 * respawn after one second restores control, and the thrown ball is destroyed after destroyTime
 * seconds. The third ball, made in Start, is renewed by MakeBall3 only while DestroyBallExp4.die
 * stays below 6.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBallExp4 : MonoBehaviour {
	public object newball;
	/// <summary>
	/// Static, so it is not serialized or shown in the inspector; it must be assigned from code
	/// before Start, and all instances share it.
	/// </summary>
	public static Rigidbody tempBasketBall;
	public DestroyBallExp4 stopBall;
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
		// pos needs at least three entries, as index 2 is read here.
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
			// TransformDirection turns local (0, yVel, zVel) into world space: with zVel 10, an
			// object turned 90 degrees about Y sends the ball along world X.
			ball1.velocity=transform.TransformDirection(0, yVel, zVel);
			StartCoroutine(MakeBall1(pos[0]));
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
		// Checked before waiting; if die becomes 6 during the wait, the ball still appears, and
		// the check below then takes control away.
		if(DestroyBallExp4.die<6){
		yield return new WaitForSeconds(1);
		ball3=Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation) as Rigidbody;
		ball3.transform.parent=b3Parent;
		canControl3=true;
		}
		if(DestroyBallExp4.die==6)canControl3=false;
	}
	
	public IEnumerator DestroyBall(Rigidbody ball){
		yield return new WaitForSeconds(destroyTime);
		// Destroy gets the ball's GameObject, so the whole ball goes, not only its Rigidbody
		// component.
		Destroy(ball.gameObject);
	}
}
