// The store plug-in's stand-in (stubs/Store), not the store's own plug-in, which can't be had.
// It sits on Appstore's IntelObject and answers that the application is not paid for; only a test's
// own call (Authorize, seen by the tests alone) makes it answer "Authorized Application".
using System.Collections.Generic;
using UnityEngine;

public class StoreHandler : MonoBehaviour {
	private bool authorized;
	// Host side: the store messages that reached the handler, in order.
	public List<string> received = new List<string>();

	internal void Authorize () { authorized = true; }

	// Writes the store's reply into the GUIText on this object.
	public void UpdateStatus () {
		guiText.text = authorized ? "Authorized Application" : "Unpaid Application";
	}

	public void FinishEvent () { received.Add("FinishEvent"); }
	public void DisconnectFromStore () { received.Add("DisconnectFromStore"); }
}
