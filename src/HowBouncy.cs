/*
 * At start, copies the bounciness field into this collider's physic material.
 */
using UnityEngine;

[System.Serializable]
public partial class HowBouncy : MonoBehaviour {
	public float bounciness = 0.5f;
	
	public virtual void  Start (){
		collider.material.bounciness = bounciness;
	}
}
