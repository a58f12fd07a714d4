/*
 * StartNewStage, when started in a frame where Player3 is released and the static die count is 6,
 * waits two seconds and then loads scene 15.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class DestroyBallExp1 : MonoBehaviour {
	public GameObject[] ball1;
	public static int die = 0;
	public NewBall3 deactivate;
	
	public virtual void  Update (){
	}
		
		
		
	public virtual IEnumerator StartNewStage ()
	{
		if(Input.GetButtonUp("Player3")== true && DestroyBallExp1.die == 6)
		{
			yield return new WaitForSeconds(2f);
			Application.LoadLevel(15);
		}
		
	}
}
