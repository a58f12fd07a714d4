/*
 * Draws the title screen: a PLAY button that loads scene 2, touch-control instructions in mySkin,
 * and a LOADING label while a level load is in progress.
 */
using UnityEngine;

[System.Serializable]
public partial class LevelSelect : MonoBehaviour {
	public GUIStyle mySkin;
	
	public virtual void  OnGUI (){
		if(GUI.Button(new Rect(100,210,100,50), "PLAY")) 
		{
			Application.LoadLevel(2);	
		}
		GUI.Label(new Rect(0,260,375,350), " \n Touch and hold the screen\n to rotate the player. Let go to shoot the ball.\n The last ball on each rack\n is worth 2 points if you score.", mySkin);
		
		if(Application.isLoadingLevel)
		{
			GUI.Label(new Rect(100,150,375,350), "LOADING...", mySkin);					
		}
	}
	
}
