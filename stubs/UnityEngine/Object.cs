// Stand-in for the Unity engine's object model, written for the game's scripts: objects, components
// and transforms, with the engine's lifecycle run by EngineHost. Not the engine: nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// As in the engine, a destroyed object compares equal to null and tests false.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { bool liveA = a, liveB = b; return liveA && liveB ? ReferenceEquals(a, b) : liveA == liveB; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Destroying a component here destroys its whole GameObject, unlike Unity, where Destroy
		/// on a component removes only that component.
		/// </summary>
		public static void Destroy(Object o) { EngineHost.Destroy(o as GameObject ?? ((Component)o).gameObject); }
		public static void DontDestroyOnLoad(Object o) { (o as GameObject ?? ((Component)o).gameObject).kept = true; }
		public static T[] FindObjectsOfType<T>() where T : Behaviour {
			return GameObject.all.SelectMany(g => g.components).OfType<T>().Where(b => b.isActiveAndEnabled).ToArray();
		}
		public static T FindObjectOfType<T>() where T : Behaviour { return FindObjectsOfType<T>().FirstOrDefault(); }
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform();
			Attach(transform);
			all.Add(this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) {
			activeSelf = value;
			EngineHost.Refresh(this);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(c => type.IsInstanceOfType(c)); }
		public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			EngineHost.Refresh(this);
			return c;
		}

		void Attach(Component c) {
			c.gameObject = this;
			components.Add(c);
		}

		/// <summary>
		/// Names are matched whole here, unlike Unity's GameObject.Find, which treats a name
		/// containing '/' as a path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return all.Find(g => g.name == name && g.activeInHierarchy); }

		// Calls the named method, private ones too, on every script of this object.
		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= EngineHost.Call(c, methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		/// <summary>
		/// Only the getter is overridden, so setting a component's name stores into the base field
		/// that this getter never reads and has no visible effect, unlike Unity, where it renames
		/// the GameObject.
		/// </summary>
		public override string name { get { return gameObject.name; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }

		// This object's and its active children's, depth first, as the engine orders them.
		public T[] GetComponentsInChildren<T>() {
			return gameObject.components.OfType<T>().Concat(transform.children
				.Where(t => t.gameObject.activeSelf).SelectMany(t => t.GetComponentsInChildren<T>())).ToArray();
		}
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; EngineHost.Refresh(gameObject); } }
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, live, started;
		internal readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

		// Invoked methods wait in scaled time and run even while their object is inactive.
		public void Invoke(string methodName, float time) { invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time)); }
		public bool IsInvoking(string methodName) { return invokes.Exists(i => i.Key == methodName); }
		public void CancelInvoke(string methodName) { invokes.RemoveAll(i => i.Key == methodName); }
		public static void print(object message) { Debug.Log(message); }
	}

	// Local position, rotation and scale under the parent; world values are worked out from them.
	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// The local values are kept as they are, not the world ones.
		public Transform parent {
			get { return parentTransform; }
			// Unity's parent setter instead keeps the world position, rotation and scale and
			// recomputes the local values from them.
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}
		public Transform GetChild(int index) { return children[index]; }
		public int childCount { get { return children.Count; } }

		public Matrix4x4 localToWorldMatrix {
			get {
				N.Matrix4x4 local = N.Matrix4x4.CreateScale(localScale.n) * N.Matrix4x4.CreateFromQuaternion(localRotation.q) * N.Matrix4x4.CreateTranslation(localPosition.n);
				return new Matrix4x4(parent == null ? local : local * parent.localToWorldMatrix.m);
			}
		}
		public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }
		public Vector3 position {
			get { return localToWorldMatrix.MultiplyPoint(Vector3.zero); }
			set { localPosition = parent == null ? value : parent.worldToLocalMatrix.MultiplyPoint(value); }
		}
		public Quaternion rotation { get { return parent == null ? localRotation : parent.rotation * localRotation; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		// Turns the forward axis toward the target, keeping the world's up above.
		public void LookAt(Transform target) {
			N.Vector3 f = N.Vector3.Normalize((target.position - position).n);
			N.Vector3 r = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, f));
			N.Vector3 u = N.Vector3.Cross(f, r);
			N.Quaternion look = N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1));
			localRotation = new Quaternion(parent == null ? look : N.Quaternion.Inverse(parent.rotation.q) * look);
		}
	}
}
