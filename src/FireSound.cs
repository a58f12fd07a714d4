/*
 * Component whose Start is empty, so it does nothing at startup.
 */
using UnityEngine;

[System.Serializable]
public partial class FireSound : MonoBehaviour {
	
	public virtual void  Start (){
	
	}
}
