/*
 * On every GUI pass, shows Score.score in the custom skin and copies it into Score.lastScore.
 */
using UnityEngine;


[System.Serializable]
public partial class FinalScore : MonoBehaviour {
	public static Score finalScore;
	public static Score finalLastScore;
	
	public GUISkin customSkin;
	
	public virtual void  OnGUI (){
		GUI.skin = customSkin;
		GUI.Label(new Rect(130,150,100,50), "Score: " + Score.score);
		Score.lastScore = Score.score;
	}
	
	
	
	
}
