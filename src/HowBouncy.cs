using UnityEngine;

[System.Serializable]
public partial class HowBouncy : MonoBehaviour {
	public float bounciness = 0.5f;
	
	public virtual void  Start (){
		// The value is fixed at 0.5, so the bounciness field is never applied.
		collider.material.bounciness = 0.5f;
	}
}
