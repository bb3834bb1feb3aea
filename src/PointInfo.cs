/*
 * Serializable record of a position and rotation as text, plus a material colour id.
 */
using System;

[Serializable]
public class PointInfo
{
	public string position;

	public string rotation;

	public int materialColorID;
}
