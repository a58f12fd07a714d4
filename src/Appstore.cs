/*
 * On the scene named SceneX, Start runs CheckStatus, which waits for a reply in the shared
 * GUIText; any reply but the expected string sets the static showerror flag and quits after four
 * seconds. On quit, finish and disconnect messages go out.
 */
using UnityEngine;

using System.Collections;

[System.Serializable]
public partial class Appstore : MonoBehaviour {
	public GUIText IntelObject;
	
	public static bool showerror = false;
	
	public virtual void Start () {
		IntelObject.text = string.Empty;
		showerror = false;
		if (Application.loadedLevelName == "SceneX")
		{
			StartCoroutine(CheckStatus());
		}
	}
	
	public virtual IEnumerator CheckStatus (){
		// Empty text means no reply yet, so it is cleared before the message is sent.
		IntelObject.text = string.Empty;
		IntelObject.SendMessage("UpdateStatus");
		
		while (IntelObject.text == string.Empty){
			yield return null;
		}
		
		if (IntelObject.text != "Authorized Application"){
			showerror = true;
			yield return new WaitForSeconds(4f);
			Application.Quit();
		} else {
			IntelObject.text = string.Empty;
		}
	}
	
	public virtual IEnumerator OnApplicationQuit (){
		
		if (Application.loadedLevelName == "Game")
			IntelObject.SendMessage("FinishEvent");
		
		IntelObject.SendMessage("DisconnectFromStore");
		yield return new WaitForSeconds(2f);
	}
	
}
