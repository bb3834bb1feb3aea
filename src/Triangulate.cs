using System.Collections.Generic;
using UnityEngine;

public class Triangulate
{
    // Given a list of 2d points in a given order, this will return
    // an array of indices into the initial points.
    // These indices can then be used to create 3 V3 points for a Tri
    // in the initial shape.

    // This is an n^2 algo and a rough implementation of the wiki
    // ear clipping algo described here
    // http://en.wikipedia.org/wiki/Polygon_triangulation
    // This does not deal with holes, and will not work with a non-planar
    // polygon.

    // Initial Shape
    static Vector3[] shape;
    public Triangulate()
    {
    }
    // Call this function to return an array of verts indices.
    // order will be in reverse order.
    public static int[] GetTriangles(Vector3[] _shape)
    {
        // Area and Snip read the static shape rather than a parameter, so it must be assigned
        // before either is called.
        shape = _shape;

        List<int> indicesList = new List<int>();

        // n must be > 2 as n = 2 would be a shape with no volume 
        int n = shape.Length;
        // Fewer than three points yield an empty array, not an error.
        if (n < 3)
            return indicesList.ToArray();


        // V is the indexed list of verts that are part
        // of the Polygon that we will return. We create this
        // as a new list of n indexes , where n = shape.Length
        int[] V = new int[n];

        // we want a counter-clockwise polygon in V 
        if (Area() > 0)
        {
            for (int i = 0; i < n; i++)
            {
                V[i] = i;
            }
        }
        else
        {
            for (int i = 0; i < n; i++)
            {
                // Reverses a clockwise input so V runs counter-clockwise, e.g. n = 4 gives V = 3,
                // 2, 1, 0.
                V[i] = (n - 1) - i;
            }
        }

        int nv = n;

        // Triangle with most verts there can be is 2n
        int count = 2 * nv;

        int m = 0;
        // Starting at nv - 1 makes the first candidate corner (nv - 1, 0, 1).
        int v = nv - 1;
        // start removing verts in order
        while (nv > 2)
        {
            // error check to protect against endless loops
            if ((count--) <= 0)
                return indicesList.ToArray();

            // crossover m back to first vert
            int u = v;

            if (nv <= u)
                u = 0;

            // next
            v = u + 1;

            if (nv <= v)
                v = 0;

            int w = v + 1;

            if (nv <= w)
                w = 0;

            if (Snip(u, v, w, nv, V))
            {
                // add the indices of this triangle's verts in the 
                // final tri list returned
                // Reversed order because it was easier/quicker 
                // to find the ear
                int a = V[u];
                int b = V[v];
                int c = V[w];
                indicesList.Add(a);
                indicesList.Add(b);
                indicesList.Add(c);

                ++m;

                // remove v
                int s = v;
                // Shifts the tail left to drop only the ear's middle vertex; u and w stay for
                // later ears.
                for (int t = v + 1; t < nv; t++)
                {
                    V[s] = V[t];
                    ++s;
                }

                --nv;

                // reset the count to avoid a test failing
                count = 2 * nv;
            }
        }

        // Reversing the whole list also flips each triangle's winding from counter-clockwise to
        // clockwise.
        indicesList.Reverse();

        return indicesList.ToArray();
    }

    // Signed area. If > 0 then we have a counter-clockwise rotation
    // otherwise we are clockwise
    static float Area()
    {
        // Shoelace formula over x and y only; z is ignored. The unit square
        // (0,0),(1,0),(1,1),(0,1) gives 1.
        int n = shape.Length;
        float A = 0.0f;

        int p = n - 1;

        for (int q = 0; q < n; p = q++)
        {
            Vector3 pval = shape[p];
            Vector3 qval = shape[q];

            A += pval.x * qval.y - qval.x * pval.y;
        }
        return (A * 0.5f);
    }

    // Point in Triangle Test, determines if P
    // lies inside the triangle A,B,C 
    static bool OverlapsPoint(Vector3 _t1, Vector3 _t2, Vector3 _t3, Vector3 _p)
    {
        float ax = _t3.x - _t2.x;
        float ay = _t3.y - _t2.y;

        float bx = _t1.x - _t3.x;
        float by = _t1.y - _t3.y;

        float cx = _t2.x - _t1.x;
        float cy = _t2.y - _t1.y;

        float apx = _p.x - _t1.x;
        float apy = _p.y - _t1.y;
        float bpx = _p.x - _t2.x;
        float bpy = _p.y - _t2.y;
        float cpx = _p.x - _t3.x;
        float cpy = _p.y - _t3.y;

        float aCROSSbp, cCROSSap, bCROSScp;

        aCROSSbp = ax * bpy - ay * bpx;
        cCROSSap = cx * apy - cy * apx;
        bCROSScp = bx * cpy - by * cpx;

        // The >= tests count points on an edge or vertex as inside, so a corner with another
        // vertex on its border is never snipped.
        return ((aCROSSbp >= 0.0f) && (bCROSScp >= 0.0f) && (cCROSSap >= 0.0f));
    }


    // Snip the next triangle available in V,
    // by removing it from V and adding it to the indices
    // to return
    static bool Snip(int u, int v, int w, int n, int[] V)
    {
        Vector3 p1 = shape[V[u]];
        Vector3 p2 = shape[V[v]];
        Vector3 p3 = shape[V[w]];


        // we need to get a precision threshold
        // so we use the one for floats in Mathf
        if (Mathf.Epsilon > (((p2.x - p1.x) * (p3.y - p1.y)) - ((p2.y - p1.y) * (p3.x - p1.x))))
            return false;

        // we need to check that all the other verts are 
        // outside of this triangle. If so we have a triangle 
        // ear or not
        for (int p = 0; p < n; p++)
        {
            if ((p == u) || (p == v) || (p == w))
                continue;

            Vector3 pValue = shape[V[p]];

            if (OverlapsPoint(p1, p2, p3, pValue))
                return false;
        }

        return true;
    }
}
