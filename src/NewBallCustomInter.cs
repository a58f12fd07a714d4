/*
 * Gives three players the same press-to-aim, release-to-throw control, but handles player 3
 * differently. For player 3, pressing the button already detaches ball3 from its parent and starts
 * a three-second timer that stops player3's animations. Releasing the button then only turns on
 * gravity and sets the velocity. Respawning ball3 depends on the static DestroyballInter3.die
 * count, so once it reaches 6 player 3 gets no new ball and stays unable to throw.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBallCustomInter : MonoBehaviour {
	public DestroyballInter3 stopBall;
	public object newball;
	/// <summary>
	/// The ball prefab, set on this object like pos. Start fails if it is unassigned.
	/// </summary>
	public Rigidbody tempBasketBall;
	public Transform[] pos;
	public Rigidbody ball1;
	public Rigidbody ball2;
	public Rigidbody ball3;
	public bool canControl1 = true;
	public bool canControl2 = true;
	/// <summary>
	/// Static, so every instance of this class reads and clears the same flag.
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
			// The ball leaves its holder on press rather than release, so it no longer follows
			// b3Parent while the player aims.
			ball3.transform.parent=null;
			StartCoroutine(StopAnimation());
		}else if(Input.GetButtonUp("Player3") && canControl3){
			player3.animation.PlayQueued("fire");
			ball3.useGravity=true;
			ball3.velocity=transform.TransformDirection(0, yVel, zVel);
			StartCoroutine(MakeBall3(pos[2]));
			// DestroyBall gets the thrown ball now, so that ball is removed destroyTime seconds
			// after release whether or not a replacement appears.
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
		// The count is read once, before the wait: if die is 6 or more the coroutine ends at once,
		// no ball is made and canControl3 stays false from the release.
		if(DestroyballInter3.die<6){
		yield return new WaitForSeconds(1);
		ball3=Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation) as Rigidbody;
		ball3.transform.parent=b3Parent;
		canControl3=true;
		}
	}
	
	public IEnumerator DestroyBall(Rigidbody ball){
		yield return new WaitForSeconds(destroyTime);
		Destroy(ball.gameObject);
	}
	public IEnumerator StopAnimation(){
		yield return new WaitForSeconds(3);
		// Stop with no clip name halts all animations on player3, three seconds after the press,
		// whatever has been queued since.
		player3.animation.Stop();
	}
}
