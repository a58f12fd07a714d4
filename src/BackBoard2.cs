/*
 * Sweeps the object along its local x axis at speed units per second, reversing when world x goes
 * above 10 or below 4, and plays the rim clip on any collision.
 */
using UnityEngine;

[System.Serializable]
public partial class BackBoard2 : MonoBehaviour {
	public float speed = 3f;
	public bool goOtherDirection = false;
	public AudioClip rim;
	
	public virtual void  Update (){
	
		if(goOtherDirection == true)
			transform.Translate(new Vector3(-1, 0, 0) * Time.deltaTime * speed);
		else
			transform.Translate(new Vector3(1, 0, 0) * Time.deltaTime * speed);
		
		if(transform.position.x > 10)
		{
			goOtherDirection = true;
		} else if (transform.position.x < 4)
		{
			goOtherDirection = false;
		}
		
	}
	
	public virtual void  OnCollisionEnter (){
		audio.PlayOneShot(rim);
		audio.volume = 0.3f;
	}
}
