/*
 * Draws an EXIT button whose click loads scene index 0.
 */
using UnityEngine;

[System.Serializable]
public partial class ExitButton : MonoBehaviour {

	
	public virtual void  OnGUI (){
		if(GUI.Button(new Rect(100,300,100,50), "EXIT")) 
		{
			Application.LoadLevel(0);	
		}
	
	
	}
}
