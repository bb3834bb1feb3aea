/*
 * Serializable record naming a tangLi item, with position, rotation and scale as strings.
 */
using System;

[Serializable]
public class TangLiInfo
{
	public string tangLiName;

	public string position;

	public string rotation;

	public string scale;
}
