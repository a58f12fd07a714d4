/*
 * Declares a component with only an empty Main method and no fields.
 */
using System;
using UnityEngine;

[Serializable]
public class ShootBallBeg1Button : MonoBehaviour
{
	public void Main()
	{
	}
}
