/*
 * Declares a component whose Update and Main bodies do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Score2 : MonoBehaviour
{
	public virtual void Update()
	{
	}

	public void Main()
	{
	}
}
