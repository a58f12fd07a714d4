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
		ShowLoading();
	}

	public virtual void ShowLoading()
	{
		// OnGUI calls this each pass; the label shows only while a level is loading.
		if (Application.isLoadingLevel)
			GUI.Label(new Rect(150f, 200f, 375f, 350f), "LOADING...");
	}

	public void Main()
	{
	}
}
