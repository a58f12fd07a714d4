using UnityEngine;

/// <summary>
/// Fades the screen to black once fadeOut is called: Update raises the alpha by fadeSpeed a second,
/// and OnGUI draws a black box of that alpha over the whole screen.
/// </summary>
[System.Serializable]
public class fadeInFadeOut : MonoBehaviour {
	public float fadeSpeed = 1f;
	private float alpha = 0f;
	private bool fading = false;
	
	public virtual void fadeOut () {
		fading = true;
	}
	
	public virtual void Update () {
		if(fading)
			alpha = System.Math.Min(1f, alpha + Time.deltaTime * fadeSpeed);
	}
	
	public virtual void OnGUI () {
		if(alpha > 0f)
		{
			GUI.backgroundColor = new Color(0, 0, 0, alpha);
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), "");
		}
	}
}
