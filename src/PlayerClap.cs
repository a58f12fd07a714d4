/*
 * Cross-fades this object's animation to "clap" on every frame once the shared score is 1 or more.
 */
using UnityEngine;

[System.Serializable]
public class PlayerClap : MonoBehaviour {
	public 	virtual 	void	Update	() {
			if (Score.score >=1 ) {
				animation.CrossFade("clap");	
			}
		}
	public virtual void Main() {}
}
