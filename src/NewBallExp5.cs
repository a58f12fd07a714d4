/*
 * Lets two players throw balls by holding and releasing a button, then replaces and later removes
 * each thrown ball. Start spawns a ball at pos[2] under b3Parent. In Update, releasing "Player1"
 * or "Player2" detaches that player's held ball, gives it gravity and a launch velocity, and
 * starts two coroutines. One spawns a replacement a second later; the other destroys the thrown
 * ball after destroyTime seconds. The canControl flags block a new aim or throw until the
 * replacement exists, and MakeBall3 reads the static die count on DestroyBallExp5 to decide
 * whether to spawn.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBallExp5 : MonoBehaviour {
	public 	object	newball;
	/// <summary>
	/// Being static, this one template is shared by every instance of the script, and each spawn
	/// clones it with Instantiate.
	/// </summary>
	public static Rigidbody tempBasketBall;
	public DestroyBallExp5 stopBall;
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
	public 	virtual 	void	 Start 	() {
			ball3				=	(Rigidbody) Instantiate(tempBasketBall, pos[2].position, pos[2].rotation);
			ball3.transform.parent	=	b3Parent;
		}

	public 	virtual 	void	Update	() {
			if (Input.GetButtonDown("Player1") && canControl1) {
				player1.animation.PlayQueued("aim");				
			}
			else if (Input.GetButtonUp("Player1") && canControl1) {
				player1.animation.PlayQueued("fire");
				ball1.transform.parent	=	null;
				ball1.useGravity		=	true;
				// TransformDirection turns the local (0, yVel, zVel) into world space using this
				// object's rotation; with yVel 5, zVel 10 and the object turned 180 degrees about
				// Y, the ball flies at (0, 5, -10).
				ball1.velocity			=	transform.TransformDirection(0, yVel, zVel);
				StartCoroutine(MakeBall1(pos[0]));
				// The coroutine captures the thrown ball now, so it still destroys that ball after
				// MakeBall1 has stored a new Rigidbody in ball1.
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
			canControl1		=	true;
		}
	
	public 	virtual 	IEnumerator	 MakeBall2 	(Transform pos ) {
			yield	return	new	WaitForSeconds(1);
			ball2			=	(Rigidbody) Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
			ball2.transform.parent	=	b2Parent;
			canControl2		=	true;
		}
	
	public 	virtual 	IEnumerator	 MakeBall3 	(Transform pos ) {
			// Below 6 a new ball spawns after one second and control returns; exactly 6 locks the
			// third slot; above 6 neither branch runs and the coroutine just ends.
			if (DestroyBallExp5.die < 6) {
				yield	return	new	WaitForSeconds(1);
				ball3			=	(Rigidbody) Instantiate(tempBasketBall, pos.transform.position, pos.transform.rotation);
				ball3.transform.parent	=	b3Parent;
				canControl3		=	true;
				}
			if (DestroyBallExp5.die == 6) {
				canControl3 = false;	
			}
		}
	
	public 	virtual 	IEnumerator	 DestroyBall 	(Rigidbody ball ) {
			yield	return	new	WaitForSeconds(destroyTime);
			Destroy(ball.gameObject);
		}
	public virtual void Main() {}
}
