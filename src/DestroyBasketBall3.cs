/*
 * Tracks removed rack balls in the static die counter. A qualifying Player3 release bumps die,
 * destroys that rack ball and starts StartNewStage, which loads scene 6 two seconds later if die
 * is 6 and Player3 was released that frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class DestroyBasketBall3 : MonoBehaviour {
	public GameObject[] ball1;
	public static int die = 0;
	public NewBall deactivate;

	public virtual void  Update (){
		if(Input.GetButtonUp("Player3")== true && DestroyBasketBall3.die > ball1.Length)
		{
			die = die +1;
			Destroy(ball1[die-1]);
			StartCoroutine(StartNewStage());
		}
		
	}
	
	public virtual IEnumerator StartNewStage ()
	{
		if(Input.GetButtonUp("Player3")== true && DestroyBasketBall3.die == 6)
		{
			yield return new WaitForSeconds(2f);
			Application.LoadLevel(6);
		}
		
	}
}
