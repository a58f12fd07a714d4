using UnityEngine;

[System.Serializable]
public partial class FrameRate : MonoBehaviour {
	public float updateInterval = 0.5f;
	private float accum;
	private int frames;
	private float timeleft;
	
	/// <summary>
	/// Without a GUIText component the readout cannot draw, so the script disables itself.
	/// </summary>
	public virtual void  Start (){
		if(!guiText)
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return ;
		}
		timeleft = updateInterval;
	}
	
	public virtual void  Update (){
	
		timeleft -= Time.deltaTime;
		// Sums the per-frame rate scaled by timeScale. The average over the interval is
		// accum/frames.
		accum += (Time.timeScale/Time.deltaTime);
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if (timeleft <= 0.0f)
		{
			// display two fractional digits (f2 format)
			guiText.text = "" + (accum/frames).ToString("f2");
			// All three values reset together so each interval averages only its own frames. For
			// example, 30 frames at 0.0166s each gives about 60.00.
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
