/*
 * StartNewStage, when started in a frame where Player3 is released and the static die count is 6,
 * waits two seconds, loads scene 12 and then resets die to 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class DestroyballInter3 : MonoBehaviour {
	public GameObject[] ball1;
	public static int die = 0;
	public NewBallCustomInter deactivate;
	public float undoFunction = 1;

	public virtual void  Update (){
	}
		
		
		
	public virtual IEnumerator StartNewStage ()
	{
		if(Input.GetButtonUp("Player3")== true && DestroyballInter3.die == 6)
		{
			yield return new WaitForSeconds(2f);
			Application.LoadLevel(12);
			die = 0;
		}
		
	}
}
