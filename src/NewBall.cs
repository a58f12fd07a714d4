/*
 * Runs the shooting scene with three shooters, each holding a ball instanced from the static
 * tempBasketBall and parented under a holder. Players 1 and 2 aim on button down and fire on
 * release, and player 3 fires when the first touch ends. A shot detaches the ball, enables gravity
 * and sets its velocity from yVel and zVel. Coroutines then respawn a ball, destroy the fired one,
 * and for player 3 move the shooter to a new rack every six shots.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class NewBall : MonoBehaviour {
	public object newball;
	public NewBall turnOffNewBall1;
	public NewBall2 turnOffNewBall2;
	public NewBall3 turnOffNewBall3;
	public NewBall4 turnOffNewBall4;
	public NewBall5 turnOffNewBall5;
	/// <summary>
	/// Shared prefab read by all three Instantiate calls, so it has to be assigned before Start
	/// runs.
	/// </summary>
	public static Rigidbody tempBasketBall;
	public DestroyBasketBall stopBall;
	/// <summary>
	/// Spawn points for players 1, 2 and 3 at indexes 0, 1 and 2.
	/// </summary>
	public Transform[] pos;
	private Rigidbody ball1;
	private Rigidbody ball2;
	public Rigidbody ball3;
	/// <summary>
	/// Cleared on firing and set again by the matching MakeBall coroutine, so no second shot
	/// happens until a new ball exists.
	/// </summary>
	public bool canControl1 = true;
	public bool canControl2 = true;
	public bool canControl3 = true;
	public int destroyTime = 3;
	public GameObject player1;
	public GameObject player2;
	public GameObject player3;
	public Transform b1Parent;
	public Transform b2Parent;
	public Transform b3Parent;
	
	public float yVel;
	public float zVel;
	
	public virtual void  Start (){
		// Every shooter gets a ball at start: players 1 and 2 at pos[0] and pos[1], player 3 at pos[2].
		ball1 = (Rigidbody)Instantiate(tempBasketBall, pos[0].position, pos[0].rotation);
		ball1.transform.parent = b1Parent;
		ball2 = (Rigidbody)Instantiate(tempBasketBall, pos[1].position, pos[1].rotation);
		ball2.transform.parent = b2Parent;
		ball3 = (Rigidbody)Instantiate(tempBasketBall, pos[2].position, pos[2].rotation);
		ball3.transform.parent = b3Parent;
	
	}
	
	
	public virtual void  Update (){
		if(canControl1 == true)
		{	
		if(Input.GetButtonDown("Player1")== true)
		{
			player1.animation.PlayQueued("aim");
		} 
		if(Input.GetButtonUp("Player1")== true)
			{ 
				player1.animation.PlayQueued("fire");
				ball1.transform.parent = null;
				ball1.useGravity = true;
				// TransformDirection turns the local (0, yVel, zVel) into world space, so the shot
				// follows this object's facing.
				ball1.velocity = transform.TransformDirection(0, yVel, zVel);
				// MakeBall1 yields before replacing ball1, so DestroyBall below still receives the
				// ball just fired.
				StartCoroutine(MakeBall1(pos[0]));
				StartCoroutine(DestroyBall(ball1));
				canControl1 = false;
				player1.animation.PlayQueued("idle");
			}
		}
			
		if(canControl2 == true)
		{	
		if(Input.GetButtonDown("Player2")== true)
		{
			player2.animation.PlayQueued("aim");
		} 
		if(Input.GetButtonUp("Player2")== true)
			{ 
				player2.animation.PlayQueued("fire");
				ball2.transform.parent = null;
				ball2.useGravity = true;
				ball2.velocity = transform.TransformDirection(0, yVel, zVel);
				StartCoroutine(MakeBall2(pos[1]));
				StartCoroutine(DestroyBall(ball2));
				canControl2 = false;
				player2.animation.PlayQueued("idle");
			}
		}
		
		if(Input.touchCount > 0)
		
			if(Input.GetTouch(0).phase == TouchPhase.Ended && canControl3 == true)
			{
				player3.animation.PlayQueued("fire");
				ball3.transform.parent = null;
				ball3.useGravity = true;
				ball3.velocity = transform.root.TransformDirection(0, yVel, zVel);
				// Post-increment destroys the rack ball at the old count and then advances die;
				// for example, die 5 destroys ball1[5] and becomes 6, which DestroyBallsOnRacks
				// then reads.
				Destroy(stopBall.ball1[DestroyBasketBall.die++]);
				StartCoroutine(MakeBall3(pos[2]));
				StartCoroutine(DestroyBall(ball3));
				canControl3 = false;
				player3.animation.PlayQueued("idle");
				StartCoroutine(DestroyBallsOnRacks());
			}
			
		
		if(Application.isLoadingLevel)
		{
			canControl3 = false;
			player3.active = false;
		} else
			player3.active = true;
	}
	
	public virtual IEnumerator MakeBall1 ( Transform  pos  ){
		yield return new WaitForSeconds(1f);
		ball1 = (Rigidbody)Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
		ball1.transform.parent = b1Parent;
		canControl1 = true;
	}
	
	public virtual IEnumerator MakeBall2 ( Transform  pos  ){
		yield return new WaitForSeconds(1f);
		ball2 = (Rigidbody)Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
		ball2.transform.parent = b2Parent;
		canControl2 = true;
	}
	
	/// <summary>
	/// Respawns only while die is under 30; at 30 canControl3 stays false and the scene change is
	/// left to DestroyBallsOnRacks.
	/// </summary>
	public virtual IEnumerator MakeBall3 ( Transform  pos  ){
		if(DestroyBasketBall.die < 30)
		{
		yield return new WaitForSeconds(3f);
		ball3 = (Rigidbody)Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
		ball3.transform.parent = b3Parent;
		canControl3 = true;
		}
		
	}
	
	public virtual IEnumerator DestroyBall ( Rigidbody  ball  ){
		yield return new WaitForSeconds(destroyTime);
		Destroy(ball.gameObject);
	}
	
	/// <summary>
	/// Runs once per touch shot: at die 6, 12, 18 and 24 it moves player 3's parent to a fixed spot
	/// after two seconds and adds a turn about y, so headings accumulate; at 30 it loads scene 3.
	/// </summary>
	public virtual IEnumerator DestroyBallsOnRacks (){
		if(DestroyBasketBall.die == 6)
		{
			yield return new WaitForSeconds(2f);
			player3.transform.parent.position = new Vector3(2.389827f, -0.9002376f, -9.00856f);
			player3.transform.parent.Rotate(new Vector3(0, 40.26207f, 0));
		}
		
		if(DestroyBasketBall.die == 12)
		{
			yield return new WaitForSeconds(2f);
			player3.transform.parent.position = new Vector3(0.9822643f, -0.9002376f, -6.599741f);
			player3.transform.parent.Rotate(new Vector3(0, 50f, 0));
		}
		
		if(DestroyBasketBall.die == 18)
		{
			yield return new WaitForSeconds(2f);
			player3.transform.parent.position = new Vector3(1.622287f, -0.9002376f, -4.210803f	);
			player3.transform.parent.Rotate(new Vector3(0, 40.0f, 0));
		}
		
		if(DestroyBasketBall.die == 24)
		{
			yield return new WaitForSeconds(2f);
			player3.transform.parent.position = new Vector3(4.971853f, -1.132429f, -3.164926f	);
			player3.transform.parent.Rotate(new Vector3(0, 50.0f, 0));
			
		}	
		
		if(DestroyBasketBall.die == 30)
		{
			yield return new WaitForSeconds(2f);
			Application.LoadLevel(3);
		}
	}
}
