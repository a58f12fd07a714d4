/*
 * Turns two buttons into ball throws and keeps the scene stocked with balls. Each frame, Update
 * checks for a press before a release: a press queues "aim", and a release queues "fire" and
 * "idle" around the launch. Launched balls live destroyTime seconds, and each player gets a new
 * ball one second after throwing and may act again only then. MakeBall3 refills the third position
 * while DestroyBallinter5.die is under 6.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBallInter5 : MonoBehaviour {
	public 	object	newball;
	public Rigidbody tempBasketBall;
	public DestroyBallinter5 stopBall;
	public Transform[] pos;
	public Rigidbody ball1;
	public Rigidbody ball2;
	public Rigidbody ball3;
	public bool canControl1 = true;
	public bool canControl2 = true;
	public bool canControl3 = true;
	public 	int	destroyTime = 4;
	public GameObject player1;
	public GameObject player2;
	public GameObject player3;
	public Transform b1Parent;
	public Transform b2Parent;
	public Transform b3Parent;
	public float yVel;
	public float zVel;
	/// <summary>
	/// Requires tempBasketBall to be set on this object before Start; pos must hold at least three
	/// transforms.
	/// </summary>
	public 	virtual 	void	 Start 	() {
			ball3				=	(Rigidbody) Instantiate(tempBasketBall, pos[2].position, pos[2].rotation);
			ball3.transform.parent	=	b3Parent;
		}

	
	public 	virtual 	void	Update	() {
			// Press and release share one if/else, so a frame that reports both runs only the aim
			// branch.
			if (Input.GetButtonDown("Player1") && canControl1) {
				player1.animation.PlayQueued("aim");				
			}
			else if (Input.GetButtonUp("Player1") && canControl1) {
				player1.animation.PlayQueued("fire");
				ball1.transform.parent	=	null;
				ball1.useGravity		=	true;
				// Example: yVel 4 and zVel 8 on an object facing world +X give a world velocity of
				// (8, 4, 0).
				ball1.velocity			=	transform.TransformDirection(0, yVel, zVel);
				StartCoroutine(MakeBall1(pos[0]));
				StartCoroutine(DestroyBall(ball1));
				canControl1 = false;
				player1.animation.PlayQueued("idle");				
			}			
			if (Input.GetButtonDown("Player2") && canControl2) {
				player2.animation.PlayQueued("aim");	
			}
			else if (Input.GetButtonUp("Player2") && canControl2) {
				player2.animation.PlayQueued("fire");
				ball2.transform.parent	=	null;
				ball2.useGravity		=	true;
				ball2.velocity			=	transform.TransformDirection(0, yVel, zVel);
				StartCoroutine(MakeBall2(pos[1]));
				StartCoroutine(DestroyBall(ball2));
				canControl2 = false;
				player2.animation.PlayQueued("idle");
			}			
					
	} 
		
	public 	virtual 	IEnumerator	 MakeBall1 	(Transform pos ) {
			yield	return	new	WaitForSeconds(1);
			ball1			=	(Rigidbody) Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
			ball1.transform.parent	=	b1Parent;
			// Control comes back only after ball1 holds the new, parented ball, so the next
			// release acts on it rather than on the thrown one.
			canControl1		=	true;
		}
	
	public 	virtual 	IEnumerator	 MakeBall2 	(Transform pos ) {
			yield	return	new	WaitForSeconds(1);
			ball2			=	(Rigidbody) Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
			ball2.transform.parent	=	b2Parent;
			canControl2		=	true;
		}
	
	public 	virtual 	IEnumerator	 MakeBall3 	(Transform pos ) {
			if (DestroyBallinter5.die < 6) {
				yield	return	new	WaitForSeconds(1);
				ball3			=	(Rigidbody) Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
				ball3.transform.parent	=	b3Parent;
				canControl3		=	true;
				}
			if (DestroyBallinter5.die == 6) {
				canControl3 = false;	
			}
		}
	
	public 	virtual 	IEnumerator	 DestroyBall 	(Rigidbody ball ) {
			yield	return	new	WaitForSeconds(destroyTime);
			Destroy(ball.gameObject);
		}
	public virtual void Main() {}
}
