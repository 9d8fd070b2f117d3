using UnityEngine;
using System.Collections;

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildren : MonoBehaviour {
	
	/// This script combines all children meshes into a single mesh
	/// at Start (with some submesh optimizations).
	///
	/// This is useful as a performace optimization, since it
	/// reduces the number of objects that have to be drawn.
	
	/// Meshes that have already been baked somehow (ie, through a
	/// SkinnedMeshRenderer) won't be combined.
	
	
	public bool generateTriangleStrips = true;
	
	
	void Start () {
		// The result includes this object's own MeshFilter as well as its children's.
		MeshFilter[] filters = GetComponentsInChildren<MeshFilter>();
		// Child matrices are converted into this object's local space, so the combined vertices
		// line up under this transform.
		Matrix4x4 myTransform = transform.worldToLocalMatrix;
		Hashtable materialToMesh = new Hashtable();
		
		for (int i=0;i<filters.Length;i++)
		{
			MeshFilter filter = filters[i];
			Renderer curRenderer = filters[i].GetComponent<Renderer>();
			MeshCombineUtility.MeshInstance instance = new MeshCombineUtility.MeshInstance ();
			instance.mesh = filter.sharedMesh;
			// Children with no renderer, a disabled renderer or no mesh are left untouched and not
			// combined.
			if (curRenderer != null && curRenderer.enabled && instance.mesh != null) {
				instance.transform = myTransform * filter.transform.localToWorldMatrix;
				
				Material[] materials = curRenderer.sharedMaterials;
				for (int m=0;m<materials.Length;m++) {
					// Each material slot maps to its submesh. Extra slots reuse the last submesh,
					// e.g. three materials on a two-submesh mesh use submeshes 0, 1, 1.
					instance.subMeshIndex = System.Math.Min(m, instance.mesh.subMeshCount - 1);

					// Instances are grouped by shared material, and each group becomes one
					// combined mesh.
					ArrayList objects = (ArrayList)materialToMesh[materials[m]];
					if (objects != null) {
						objects.Add(instance);
					}
					else
					{
						objects = new ArrayList ();
						objects.Add(instance);
						materialToMesh.Add(materials[m], objects);
					}
				}
				
				// Hides the source so its geometry is not drawn twice; its GameObject stays
				// active.
				curRenderer.enabled = false;
			}
		}
		
		foreach (DictionaryEntry de in materialToMesh) {
			ArrayList elements = (ArrayList)de.Value;
			MeshCombineUtility.MeshInstance[] instances = (MeshCombineUtility.MeshInstance[])elements.ToArray(typeof(MeshCombineUtility.MeshInstance));
		
			// We have a maximum of one material, so just attach the mesh to our own game object
			if (materialToMesh.Count == 1)
			{
				// Make sure we have a mesh filter & renderer
				if (GetComponent(typeof(MeshFilter)) == null)
					gameObject.AddComponent(typeof(MeshFilter));
				
				if (!GetComponent("MeshRenderer"))
					gameObject.AddComponent<MeshRenderer>();
			
				// The combined mesh replaces whatever mesh this object's filter already had.
				MeshFilter filter = (MeshFilter)GetComponent(typeof(MeshFilter));
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
				GetComponent<Renderer>().material = (Material)de.Key;
				GetComponent<Renderer>().enabled = true;
			}
			// We have multiple materials to take care of, build one mesh / gameobject for each material
			// and parent it to this object
			else
			{
				// The identity local transform is required because the vertices are already in
				// this object's local space.
				GameObject go = new GameObject("Combined mesh");
				go.transform.parent = transform;
				go.transform.localScale = Vector3.one;
				go.transform.localRotation = Quaternion.identity;
				go.transform.localPosition = Vector3.zero;
				go.AddComponent(typeof(MeshFilter));
				go.AddComponent<MeshRenderer>();
				go.GetComponent<Renderer>().material = (Material)de.Key;
				MeshFilter filter = (MeshFilter)go.GetComponent(typeof(MeshFilter));
				filter.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
			}	
		}
	}
	
	
}
