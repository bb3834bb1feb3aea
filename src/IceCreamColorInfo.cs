/*
 * Plain serializable record of four integer ids, with no logic.
 */
using System;

[Serializable]
public class IceCreamColorInfo
{
	public int iceCreamID;

	public int startID;

	public int endID;

	public int materialColorID;
}
