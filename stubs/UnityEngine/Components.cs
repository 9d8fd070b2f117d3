// Stand-ins for the Unity engine's built-in components that the game's scripts use. No rendering and
// no physics solver: a camera only maps points, a body only adds up the forces put on it.
using System.Collections.Generic;

namespace UnityEngine.UI { }
namespace UnityEngine.SceneManagement { }

namespace UnityEngine {

	// Orthographic, looking along +z without rotation.
	public class Camera : Behaviour {
		const float orthographicSize = 5, aspect = 16f / 9;

		public Vector3 WorldToViewportPoint(Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) / (2 * orthographicSize * aspect) + 0.5f, (position.y - c.y) / (2 * orthographicSize) + 0.5f, position.z - c.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position) {
			Vector3 c = transform.position;
			return new Vector3((position.x - 0.5f) * 2 * orthographicSize * aspect + c.x, (position.y - 0.5f) * 2 * orthographicSize + c.y, position.z + c.z);
		}
	}

	public class Rigidbody2D : Component {
		public bool isKinematic;
		// The force put on the body since the start, as no physics step uses it up here.
		public Vector2 totalForce;

		public void AddForceAtPosition(Vector2 force, Vector2 position) { totalForce = totalForce + force; }
	}

	public struct ContactPoint2D {
		public Vector2 point;
	}

	public class Collision2D {
		public ContactPoint2D[] contacts;
	}

	public class PolygonCollider2D : Component { }
	public class CircleCollider2D : Component { }

	public class AudioSource : Behaviour {
		public bool mute;
	}

	public class Material : Object { }

	public class Mesh : Object {
		readonly List<int[]> submeshes = new List<int[]>();
		public Vector3[] vertices = new Vector3[0];
		public int subMeshCount { get { return submeshes.Count; } }

		public int[] GetTriangles(int submesh) { return submeshes[submesh]; }
		public void SetTriangles(int[] triangles, int submesh) {
			while (submeshes.Count <= submesh)
				submeshes.Add(new int[0]);
			submeshes[submesh] = triangles;
		}
	}

	public class MeshFilter : Component {
		public Mesh sharedMesh;
		public Mesh mesh { set { sharedMesh = value; } }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material[] sharedMaterials = new Material[0];
		public Material material { get { return sharedMaterials[0]; } set { sharedMaterials = new[] { value }; } }
	}

	public class MeshRenderer : Renderer { }
}
