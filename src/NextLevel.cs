/*
 * Shows a round summary box with the total score, a button that loads the scene named by the
 * static nextLevel, and a quit button that also opens a web page.
 */
using UnityEngine;

[System.Serializable]
public class NextLevel : MonoBehaviour {
	public static string nextLevel;
    public GUISkin customSkin;

	public 	virtual 	void	OnGUI	() {
            GUI.skin = customSkin;
            // The group starts at a tenth of the screen width and at height divided by 2.5; on
            // 800x600 that is (80, 240), and the inner rects are offsets from it.
            GUI.BeginGroup(new Rect(Screen.width / 10, Screen.height / 2.5f, 200,200)); 
					GUI.Box(new Rect(0,0,200,200), "Round Over"); 
		            GUI.Label(new Rect(40,40,200,50), "Your total score is " + Score.score);
		            if(GUI.Button(new Rect(50,80,100,50), nextLevel)) {
					   Application.LoadLevel(nextLevel);
					} 
					if (GUI.Button(new Rect(50,140,100,50), "Quit")) {
					   Application.Quit ();
					   Application.OpenURL("http://www.courtgames.example");
					}
						GUI.EndGroup();
					
				}
	public virtual void Main() {}
}
