/*
 * StartNewStage, when started in a frame where Player3 is released and the static die count is 6,
 * waits three seconds and then loads scene 13.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class DestroyBallinter4 : MonoBehaviour {
	public GameObject[] ball1;
	public static int die = 0;
	public NewBallCustomInter deactivate;
	
	public virtual void  Update (){
	}
		
		
		
	public virtual IEnumerator StartNewStage ()
	{
		if(Input.GetButtonUp("Player3")== true && DestroyBallinter4.die == 6)
		{
			yield return new WaitForSeconds(3f);
			Application.LoadLevel(13);
		}
		
	}
}
