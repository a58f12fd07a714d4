/*
 * Each frame starts another coroutine; five seconds later each one loads scene index 1 while
 * turnoffSplash stays true.
 */
using System;
using UnityEngine;

[Serializable]
public class Splash : MonoBehaviour
{
	public bool turnoffSplash;

	public Splash()
	{
		turnoffSplash = true;
	}

	public virtual void Update()
	{
		StartCoroutine_Auto(WaitButton());
	}

	public virtual System.Collections.IEnumerator WaitButton()
	{
		if (turnoffSplash)
		{
			yield return new WaitForSeconds(5f);
			Application.LoadLevel(1);
		}
	}

	public void Main()
	{
	}
}
