/*
 * Draws START and QUIT buttons. START fades out, loads scene 1 and zeroes the shared score and
 * each listed die counter, while QUIT exits the application.
 */
using UnityEngine;

[System.Serializable]
public class NewMainMenu : MonoBehaviour {
	public fadeInFadeOut fadeOut;
   	public 	virtual 	void	OnGUI	() {
		if (GUI.Button(new Rect(100,300,100,50), "START")) {
				fadeOut.fadeOut();
				Application.LoadLevel(1);
				fadeOut.fadeOut();
				// Static values survive scene loads, so without these resets a new game would
				// carry over the old score and die counts.
				Score.score = 0;
				DestroyBasketBall.die = 0;
				DestroyBasketBall2.die = 0;
				DestroyBasketBall3.die = 0;
				DestroyBasketBall4.die = 0;
				DestroyBasketBall5.die = 0;
				DestroyBallinter1.die = 0;
				DestroyBallInter2.die = 0;
				DestroyballInter3.die = 0;
				DestroyBallinter4.die = 0;
				DestroyBallinter5.die = 0;
				DestroyBallExp1.die = 0;
				DestroyBallExp2.die = 0;
				DestroyBallExp3.die = 0;
				DestroyBallExp4.die = 0;
				DestroyBallExp5.die = 0;
		}
		else if (GUI.Button(new Rect(100, 400, 100, 50), "QUIT")) {
			Application.Quit();	
		}
	}
	public virtual void Main() {}
}
