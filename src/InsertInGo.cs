/*
 * Component holding start and end positions and a speed, with no behaviour.
 */
using UnityEngine;

public class InsertInGo : MonoBehaviour
{
	public Vector3 startPos;

	public Vector3 endPos;

	public float speed;
}
