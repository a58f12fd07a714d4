/*
 * While the linked ThroughHoop count is 3, shifts this object a fixed step each frame, with the z
 * step scaled by Speed.
 */
using UnityEngine;

[System.Serializable]
public partial class ChangeLaunchPosition : MonoBehaviour {
	public Transform ChangeLaunch;
	public int Speed = 2;
	public ThroughHoop changePosition;

	public virtual void  Update (){
		if(changePosition.count == 3)
			transform.Translate(-0.03f,0,-0.002f*Speed);
		
	}
}
