/*
 * Sweeps the object along its local z axis at speed units per second, reversing when world z goes
 * above -4 or below -8, and plays the rim clip on any collision.
 */
using UnityEngine;

[System.Serializable]
public partial class BackBoardAnim : MonoBehaviour {
	public float speed = 3f;
	public bool goOtherDirection = false;
	public AudioClip rim;
	
	public virtual void  Update (){
	
		if(goOtherDirection == true)
			transform.Translate(new Vector3(0, 0, -1) * Time.deltaTime * speed);
		else
			transform.Translate(new Vector3(0, 0, 1) * Time.deltaTime * speed);
		
		if(transform.position.z > (-4))
		{
			goOtherDirection = true;
		} else if (transform.position.z < (-8))
		{
			goOtherDirection = false;
		}
		
	}
	
	public virtual void  OnCollisionEnter (){
		audio.PlayOneShot(rim);
		audio.volume = 0.3f;
	}
}
