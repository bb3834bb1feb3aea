/*
 * Serializable record naming an insert, with its transform as strings and a fly speed.
 */
using System;

[Serializable]
public class InsertInIceCream
{
	public string insertName;

	public string startPosition;

	public string endPosition;

	public string rotation;

	public string scale;

	public float flySpeed;
}
