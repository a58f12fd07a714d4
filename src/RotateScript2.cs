using System;
using UnityEngine;

/// <summary>
/// Rotates this object about its vertical axis while the first touch is moving.
/// </summary>
[Serializable]
public class RotateScript2 : MonoBehaviour
{
	public NewBall rotatePosition;

	private CharacterController controller;

	private Vector3 moveDirection;

	private Vector3 forward;

	private Vector3 right;

	private RaycastHit hit;

	public GameObject basketBallPlayer;

	public Ray ray;

	public RotateScript2()
	{
		moveDirection = Vector3.zero;
		forward = Vector3.zero;
		right = Vector3.zero;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Input.GetTouch(0) throws when no finger is down, so the rest runs only while a touch exists.
		if (Input.touchCount == 0) return;
		Touch touch = Input.GetTouch(0);
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		forward = transform.forward;
		// Perpendicular to forward in the horizontal plane; e.g. forward (0,0,1) gives right
		// (1,0,0).
		right = new Vector3(forward.z, 0f, 0f - forward.x);

		if (touch.phase == TouchPhase.Moved)
		{
			float x = Input.GetAxis("Horizontal") * Time.deltaTime;
			// The axis value is scaled by frame time and divided by 720, so a full axis for one
			// second turns about 0.0014 degrees.
			transform.Rotate(0f, x / 360f / 2f, 0f);
		}
	}

	public void Main()
	{
		controller = (CharacterController)gameObject.GetComponent(typeof(CharacterController));
	}
}
