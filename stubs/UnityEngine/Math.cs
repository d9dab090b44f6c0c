// Stand-in for Unity 4's engine API (UnityEngine): the math value types the scripts use (Vector3, Vector4,
// Quaternion, Rect), Random and Space. Unity's conventions: left-handed, Euler angles in degrees applied z, x, then y.
using System;

namespace UnityEngine
{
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

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 down { get { return new Vector3(0f, -1f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }

		public float magnitude { get { return (float)Math.Sqrt((double)x * x + (double)y * y + (double)z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		// Degrees between the two directions; 0 when either is zero.
		public static float Angle(Vector3 from, Vector3 to)
		{
			double m = (double)from.magnitude * to.magnitude;
			if (m < 1e-15) return 0f;
			double c = Dot(from, to) / m;
			if (c > 1) c = 1;
			if (c < -1) c = -1;
			return (float)(Math.Acos(c) * 180.0 / Math.PI);
		}

		internal static Vector3 Sub(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		internal static Vector3 Scale(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		internal static double Dot(Vector3 a, Vector3 b)
		{
			return (double)a.x * b.x + (double)a.y * b.y + (double)a.z * b.z;
		}

		internal Vector3 Normalized()
		{
			float m = magnitude;
			return m > 1e-5f ? new Vector3(x / m, y / m, z / m) : zero;
		}

		public override string ToString()
		{
			return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")";
		}
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	// Kept in double precision inside, so eulerAngles read back what was written.
	public struct Quaternion
	{
		/// <summary>
		/// Components are internal doubles in this stub, whereas Unity's Quaternion exposes public
		/// float x, y, z and w, so scripts can't read or set them here.
		/// </summary>
		internal double x, y, z, w;

		internal Quaternion(double x, double y, double z, double w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		internal static Quaternion Identity { get { return new Quaternion(0, 0, 0, 1); } }

		const double Deg = Math.PI / 180.0;

		// Unity's order: about z, then x, then y (q = qy * qx * qz).
		public static Quaternion Euler(float x, float y, float z)
		{
			return EulerD(x, y, z);
		}

		static Quaternion EulerD(double x, double y, double z)
		{
			double hx = x * Deg / 2, hy = y * Deg / 2, hz = z * Deg / 2;
			Quaternion qx = new Quaternion(Math.Sin(hx), 0, 0, Math.Cos(hx));
			Quaternion qy = new Quaternion(0, Math.Sin(hy), 0, Math.Cos(hy));
			Quaternion qz = new Quaternion(0, 0, Math.Sin(hz), Math.Cos(hz));
			return Mul(Mul(qy, qx), qz);
		}

		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			double fx = fromDirection.x, fy = fromDirection.y, fz = fromDirection.z;
			double tx = toDirection.x, ty = toDirection.y, tz = toDirection.z;
			double fm = Math.Sqrt(fx * fx + fy * fy + fz * fz), tm = Math.Sqrt(tx * tx + ty * ty + tz * tz);
			if (fm < 1e-12 || tm < 1e-12) return Identity;
			fx /= fm; fy /= fm; fz /= fm; tx /= tm; ty /= tm; tz /= tm;
			double d = fx * tx + fy * ty + fz * tz;
			if (d < -0.999999)
			{
				// opposite: half a turn about any axis perpendicular to from
				double ax = 0, ay = -fz, az = fy;
				if (ay * ay + az * az < 1e-12) { ax = fz; ay = 0; az = -fx; }
				double am = Math.Sqrt(ax * ax + ay * ay + az * az);
				return new Quaternion(ax / am, ay / am, az / am, 0);
			}
			double cx = fy * tz - fz * ty, cy = fz * tx - fx * tz, cz = fx * ty - fy * tx;
			Quaternion q = new Quaternion(cx, cy, cz, 1 + d);
			return q.Norm();
		}

		public Vector3 eulerAngles
		{
			get
			{
				double sx = 2 * (w * x - y * z);
				double ex, ey, ez;
				if (sx > 0.999999 || sx < -0.999999)
				{
					ex = sx > 0 ? 90 : -90;
					ey = Math.Atan2(-2 * (x * z - w * y), 1 - 2 * (y * y + z * z)) / Deg;
					ez = 0;
				}
				else
				{
					ex = Math.Asin(sx) / Deg;
					ey = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y)) / Deg;
					ez = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z)) / Deg;
				}
				return new Vector3(Wrap(ex), Wrap(ey), Wrap(ez));
			}
			set
			{
				this = EulerD(value.x, value.y, value.z);
			}
		}

		static float Wrap(double a)
		{
			a = Math.Round(a, 9) % 360.0;
			if (a <= 0) a += 360.0;
			float f = (float)a;
			return f >= 360f ? 0f : f;
		}

		internal Quaternion Norm()
		{
			double m = Math.Sqrt(x * x + y * y + z * z + w * w);
			return m < 1e-15 ? Identity : new Quaternion(x / m, y / m, z / m, w / m);
		}

		internal Quaternion Inverse()
		{
			return new Quaternion(-x, -y, -z, w);
		}

		internal static Quaternion Mul(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		internal static Vector3 Rotate(Quaternion q, Vector3 v)
		{
			double vx = v.x, vy = v.y, vz = v.z;
			// t = 2 * cross(q.xyz, v); v' = v + w * t + cross(q.xyz, t)
			double tx = 2 * (q.y * vz - q.z * vy);
			double ty = 2 * (q.z * vx - q.x * vz);
			double tz = 2 * (q.x * vy - q.y * vx);
			return new Vector3(
				(float)(vx + q.w * tx + (q.y * tz - q.z * ty)),
				(float)(vy + q.w * ty + (q.z * tx - q.x * tz)),
				(float)(vz + q.w * tz + (q.x * ty - q.y * tx)));
		}
	}

	public struct Rect
	{
		/// <summary>
		/// The fields are internal in this stub, whereas Unity's Rect exposes x, y, width and
		/// height as public properties.
		/// </summary>
		internal float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	// Seeded differently at each start (and by StandIn.Engine.Reset), as Unity's is.
	public sealed class Random
	{
		internal static System.Random rng = new System.Random();

		// min included, max excluded.
		public static int Range(int min, int max)
		{
			return max <= min ? min : rng.Next(min, max);
		}
	}

	public enum Space
	{
		/// <summary>
		/// This stub defines only Self, with Unity's value of 1; Unity also defines World = 0.
		/// </summary>
		Self = 1
	}
}
