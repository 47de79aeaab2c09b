/*
 * Holds a target transform and a ray; both methods are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class Ecoute_son : MonoBehaviour
{
	public Transform target;
	public Ray rayon_test;

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
