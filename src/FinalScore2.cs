/*
 * Component with an empty Update, so it does no per-frame work.
 */
using UnityEngine;

[System.Serializable]
public partial class FinalScore2 : MonoBehaviour {

	
	public virtual void  Update (){
	
	}
}
