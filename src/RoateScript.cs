/*
 * While a touch is moving, rotates this object about Y by the horizontal input axis scaled by
 * frame time. Each frame with a touch, it also rebuilds a camera ray and a sideways vector, and
 * Main caches the CharacterController.
 */
using UnityEngine;

[System.Serializable]
public class RoateScript : MonoBehaviour {
	public NewBall rotatePosition;
	private 	CharacterController	controller;
	private 	Vector3	moveDirection = Vector3.zero;
	private 	Vector3	forward = Vector3.zero;
	private 	Vector3	right = Vector3.zero;
	private 	RaycastHit hit;
	public 	GameObject	basketBallPlayer;
	public 	Ray	ray;
	public 	virtual 	void	 Start 	() {
		
	}
	
	public 	virtual 	void	Update	() {
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch(0);
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			forward = transform.forward;
			// The forward vector turned a quarter turn about Y and flattened: forward (0, 0, 1)
			// gives (1, 0, 0).
			right = new Vector3(forward.z, 0, -forward.x);
			if (touch.phase == TouchPhase.Moved) {
				var x = Input.GetAxis("Horizontal") * Time.deltaTime;
				// Dividing by 360 and then by 2 keeps the turn tiny: with axis 1 at 0.02 s per
				// frame, the result is 0.02 / 720 ≈ 0.000028 degrees per frame.
				transform.Rotate(0, x / 360 / 2, 0);
			}
		}    
	}
	public virtual void Main() {
		controller = (CharacterController) gameObject.GetComponent(typeof(CharacterController));
	}
}
