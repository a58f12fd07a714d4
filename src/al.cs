/*
 * Draws the main menu in a group placed at a tenth of the screen width and 40% of the screen
 * height.
 */
using UnityEngine;


[System.Serializable]
public partial class al : MonoBehaviour {
	public Rect windowRect = new Rect(100, 200, 400, 300);
	public int width = 200;
	public GUISkin customSkin;
	
	public virtual void  OnGUI (){
		GUI.skin = customSkin;
		GUI.BeginGroup(new Rect(Screen.width / 10, Screen.height / 2.5f, width, 200));
		
		
		GUI.Box (new Rect (0,0,width,600), "Main Menu");
		
		GUI.Label(new Rect(200,50,400,200), "Use buttons 1, 2, and 3 to make each character shoot.");
		GUI.Label(new Rect(200,90,400,200), "The ball catches on fire for extra points!!");
		
		if(GUI.Button(new Rect(50, 50, 100, 50), "Start")) 
		{
			// Saves the previous run's score in lastScore before zeroing score for the new game.
			Score.lastScore = Score.score;
			Score.score = 0;
			Application.LoadLevel(1);	
		}
		if(GUI.Button(new Rect(50, 120, 100, 50), "How To Play")) 
		{
			// The group clips its contents, so the labels at x 200 stay hidden until the width
			// grows from 200 to 600.
			width = 600;	
		}
		
		GUI.EndGroup();
	}
}
