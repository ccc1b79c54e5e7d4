// Stand-in for the Unity engine (UnityEngine): value types, assets and static settings. Not Unity.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		/// <summary>
		/// Uses default float formatting, where Unity rounds each component to a fixed number of
		/// decimals.
		/// </summary>
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		static Quaternion axis(float ax, float ay, float az, float degrees)
		{
			double h = degrees * Math.PI / 360;
			float s = (float)Math.Sin(h);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(h));
		}

		// Degrees about z, then x, then y, as Unity turns them.
		public static Quaternion Euler(float x, float y, float z)
		{
			return axis(0, 1, 0, y) * axis(1, 0, 0, x) * axis(0, 0, 1, z);
		}

		// The shortest turn that takes direction from onto direction to.
		public static Quaternion FromToRotation(Vector3 from, Vector3 to)
		{
			double lf = Math.Sqrt(from.x * from.x + from.y * from.y + from.z * from.z), lt = Math.Sqrt(to.x * to.x + to.y * to.y + to.z * to.z);
			float d = (float)((from.x * to.x + from.y * to.y + from.z * to.z) / (lf * lt));
			if (d < -0.999999f) return Math.Abs(from.x) < 0.9f ? axis(1, 0, 0, 180) : axis(0, 1, 0, 180);
			Quaternion q = new Quaternion(from.y * to.z - from.z * to.y, from.z * to.x - from.x * to.z, from.x * to.y - from.y * to.x, (float)(lf * lt) * (1 + d));
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public class Texture : Object { }
	public class Texture2D : Texture
	{
		internal byte[] data;
	}
	public class Material : Object
	{
		public Texture mainTexture;
	}
	public class TextAsset : Object
	{
		public string text;
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class RenderSettings
	{
		public static bool fog;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}
}
