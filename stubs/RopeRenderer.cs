// Stand-in for the rope renderer that draws an ice-cream rope through the child points of its
// object. Nothing is drawn or rebuilt here: the fields just hold what they are given.
using UnityEngine;

public class RopeRenderer : MonoBehaviour
{
    public float Radius;
    public Material Material;
    public int EdgeCount;
    public int EdgeDetail;
    public float EdgeIndent;
    public int StrandCount;
    public float StrandOffset;
    public float StrandTwist;
}
