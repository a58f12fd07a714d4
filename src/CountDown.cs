/*
 * Sets the GUI skin on each OnGUI pass: customSkin2 while countDown is zero, which is its default,
 * and customSkin otherwise.
 */
using UnityEngine;

[System.Serializable]
public partial class CountDown : MonoBehaviour {

	public int count = 60;
	public int countDown = 0;
	public int loadedLevel = 0;
	public GUISkin customSkin;
	public GUISkin customSkin2;
	public virtual void  Start (){
	}


	public virtual void Update (){

	}
	
	public virtual void  OnGUI (){
		GUI.skin = customSkin;
		if(countDown ==0)
			GUI.skin = customSkin2;
	}
}
