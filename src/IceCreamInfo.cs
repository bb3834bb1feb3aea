/*
 * Serializable record of a speed, a radius and a rotation stored as text.
 */
using System;

[Serializable]
public class IceCreamInfo
{
	public float speed;

	public float radius;

	public string rotation;
}
