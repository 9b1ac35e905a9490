// Stand-in for Unity's legacy mesh-combining asset: MeshCombineUtility.Combine.
using System.Collections.Generic;
using UnityEngine;

public class MeshCombineUtility
{
    public struct MeshInstance
    {
        public Mesh mesh;
        public int subMeshIndex;
        public Matrix4x4 transform;
    }

    // One mesh with every instance's vertices moved by its matrix and the triangles of its sub-mesh,
    // renumbered to the combined vertices. The stand-in's meshes hold triangle lists, so generateStrips
    // changes nothing.
    public static Mesh Combine(MeshInstance[] instances, bool generateStrips)
    {
        List<Vector3> vertices = new List<Vector3>();
        List<int> triangles = new List<int>();
        foreach (MeshInstance instance in instances)
        {
            int offset = vertices.Count;
            foreach (Vector3 vertex in instance.mesh.vertices)
                vertices.Add(instance.transform.MultiplyPoint(vertex));
            foreach (int index in instance.mesh.GetTriangles(instance.subMeshIndex))
                triangles.Add(index + offset);
        }
        Mesh combined = new Mesh();
        combined.vertices = vertices.ToArray();
        combined.SetTriangles(triangles.ToArray(), 0);
        return combined;
    }
}
