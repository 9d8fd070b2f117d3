// Stand-in for the engine's standard-asset MeshCombineUtility: merges mesh instances into one mesh,
// each instance's vertices moved by its transform and its submesh's triangles re-indexed.
using System.Collections.Generic;
using UnityEngine;

public class MeshCombineUtility {

	public struct MeshInstance {
		public Mesh mesh;
		public int subMeshIndex;
		public Matrix4x4 transform;
	}

	// Triangles stay a plain list; generateStrips asks for nothing more here.
	public static Mesh Combine(MeshInstance[] combines, bool generateStrips) {
		List<Vector3> vertices = new List<Vector3>();
		List<int> triangles = new List<int>();
		foreach (MeshInstance combine in combines) {
			foreach (int index in combine.mesh.GetTriangles(combine.subMeshIndex))
				triangles.Add(index + vertices.Count);
			foreach (Vector3 vertex in combine.mesh.vertices)
				vertices.Add(combine.transform.MultiplyPoint(vertex));
		}
		Mesh mesh = new Mesh();
		mesh.vertices = vertices.ToArray();
		mesh.SetTriangles(triangles.ToArray(), 0);
		return mesh;
	}
}
