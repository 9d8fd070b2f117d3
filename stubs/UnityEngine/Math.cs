// Stand-ins for the Unity engine's math types that the game's scripts use, on System.Numerics.
// Matrices multiply as the engine's do: a * b applies b first.
using System;
using N = System.Numerics;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
		internal N.Vector3 n { get { return new N.Vector3(x, y, z); } }

		public static Vector3 zero { get { return new Vector3(); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return n.Length(); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.n + b.n); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.n - b.n); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.n * d); }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			return distance <= maxDistanceDelta ? target : current + toTarget * (maxDistanceDelta / distance);
		}

		// Degrees between the two, 0 to 180.
		public static float Angle(Vector3 from, Vector3 to) {
			float lengths = from.magnitude * to.magnitude;
			return lengths == 0 ? 0 : MathF.Acos(Math.Clamp(N.Vector3.Dot(from.n, to.n) / lengths, -1f, 1f)) * 180 / MathF.PI;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(N.Vector3.Cross(a.n, b.n)); }

		// A critically damped spring that reaches the target in about smoothTime.
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime) {
			// Unlike Unity's SmoothDamp, this stub has no maximum speed. It does not raise a zero
			// or tiny smoothTime to a small positive floor, so zero makes omega infinite. It also
			// does not stop the result from passing the target.
			float omega = 2 / smoothTime;
			float x = omega * Time.deltaTime;
			float decay = 1 / (1 + x + 0.48f * x * x + 0.235f * x * x * x);
			Vector3 change = current - target;
			Vector3 temp = (currentVelocity + change * omega) * Time.deltaTime;
			currentVelocity = (currentVelocity - temp * omega) * decay;
			return target + (change + temp) * decay;
		}
	}

	public struct Vector4 {
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Quaternion {
		internal N.Quaternion q;
		internal Quaternion(N.Quaternion q) { this.q = q; }

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		// Turns z degrees about z, then x about x, then y about y.
		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180));
		}

		public Vector3 eulerAngles {
			get {
				N.Matrix4x4 m = N.Matrix4x4.CreateFromQuaternion(q);
				return new Vector3(Degrees(MathF.Asin(Math.Clamp(-m.M32, -1f, 1f))), Degrees(MathF.Atan2(m.M31, m.M33)), Degrees(MathF.Atan2(m.M12, m.M22)));
			}
		}

		static float Degrees(float radians) { return (radians * 180 / MathF.PI + 360) % 360; }

		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.q * b.q); }
		public static Vector3 operator *(Quaternion rotation, Vector3 point) { return new Vector3(N.Vector3.Transform(point.n, rotation.q)); }
	}

	public struct Matrix4x4 {
		internal N.Matrix4x4 m;
		internal Matrix4x4(N.Matrix4x4 m) { this.m = m; }

		public Matrix4x4 inverse { get { N.Matrix4x4.Invert(m, out N.Matrix4x4 i); return new Matrix4x4(i); } }
		public Vector3 MultiplyPoint(Vector3 point) { return new Vector3(N.Vector3.Transform(point.n, m)); }
		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b) { return new Matrix4x4(b.m * a.m); }
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
	}
}
