// Stand-in for Unity's maths types: vectors, quaternions (Unity's Z, X, Y Euler order), Rect and Mathf.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 forward
		{
			get { return new Vector3(0, 0, 1); }
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator *(float d, Vector3 a)
		{
			return a * d;
		}

		internal N.Vector3 ToNumerics()
		{
			return new N.Vector3(x, y, z);
		}

		internal static Vector3 From(N.Vector3 v)
		{
			return new Vector3(v.X, v.Y, v.Z);
		}

		/// <summary>
		/// Unity prints each component with a fixed count of decimals. Here trailing zeros drop, so
		/// a vector prints as (1, 0.5, 0).
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Vector4
	{
		public static Vector4 zero
		{
			get { return new Vector4(); }
		}
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		Quaternion(N.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(N.Quaternion.Identity); }
		}

		const float ToRadians = (float)(Math.PI / 180);

		// Rotates z degrees around z, then x around x, then y around y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * ToRadians, x * ToRadians, z * ToRadians));
		}

		internal static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.ToNumerics()), angle * ToRadians));
		}

		// The Euler angles, each in [0, 360), that Euler turns back into this rotation.
		internal Vector3 eulerAngles
		{
			get
			{
				N.Quaternion r = N.Quaternion.Normalize(q);
				double m12 = 2 * (r.Y * r.Z - r.W * r.X);
				double m02 = 2 * (r.X * r.Z + r.W * r.Y), m22 = 1 - 2 * (r.X * r.X + r.Y * r.Y);
				double m10 = 2 * (r.X * r.Y + r.W * r.Z), m11 = 1 - 2 * (r.X * r.X + r.Z * r.Z);
				double x = Math.Asin(Math.Clamp(-m12, -1, 1));
				double y = Math.Atan2(m02, m22), z = Math.Atan2(m10, m11);
				return new Vector3(Degrees(x), Degrees(y), Degrees(z));
			}
		}

		static float Degrees(double radians)
		{
			// Unity's eulerAngles is not rounded; here each angle is rounded to four decimals. So
			// -0.00001 becomes -0, adding 0.0 turns that -0 into 0, and -10 becomes 350.
			double d = Math.Round(radians * 180 / Math.PI, 4) % 360;
			return (float)(d < 0 ? d + 360 : d + 0.0);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(N.Quaternion.Concatenate(b.q, a.q));
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			return Vector3.From(N.Vector3.Transform(point.ToNumerics(), rotation.q));
		}

		/// <summary>
		/// Unity prints a quaternion's four components; this stub prints its Euler angles instead.
		/// </summary>
		public override string ToString()
		{
			return eulerAngles.ToString();
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0:0.##} {1:0.##} {2:0.##} {3:0.##}", x, y, width, height);
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * Math.Clamp(t, 0, 1);
		}
	}
}
