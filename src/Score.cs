using System;
using UnityEngine;

/// <summary>
/// Static score and lastScore are shared by every scene and script, and OnGUI draws both.
/// </summary>
[Serializable]
public class Score : MonoBehaviour
{
	public static int score;

	public static int lastScore;

	public GUISkin customSkin;

	public virtual void OnGUI()
	{
		GUI.skin = customSkin;
		GUI.Label(new Rect(30f, 420f, 300f, 30f), "Score: " + score);
		GUI.Label(new Rect(10f, 450f, 300f, 30f), "Last Score: " + lastScore);
	}

	public virtual void ShowLoading()
	{
		// Reads only the loading flag, so it shows nothing unless something calls it during a
		// level load.
		if (Application.isLoadingLevel)
			GUI.Label(new Rect(150f, 200f, 375f, 350f), "LOADING...");
	}

	public void Main()
	{
	}
}
