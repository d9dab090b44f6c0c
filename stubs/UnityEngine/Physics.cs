// Stand-in for Unity 4's engine API (UnityEngine): Rigidbody, Collider, BoxCollider, Collision, ContactPoint and their
// enums. Plain physics, stepped by StandIn.Engine each frame: a Rigidbody moves by its velocity (gravity while above
// y = 0, the floor), a BoxCollider is an axis-aligned box around its transform; overlapping boxes get trigger or
// collision messages. No collision response.
namespace UnityEngine
{
	public enum ForceMode
	{
		VelocityChange = 2
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		Vector3 m_Velocity;
		Vector3 m_AngularVelocity;
		RigidbodyConstraints m_Constraints;
		bool m_UseGravity = true;

		public Vector3 velocity
		{
			get { return m_Velocity; }
			set { m_Velocity = value; }
		}

		public Vector3 angularVelocity
		{
			get { return m_AngularVelocity; }
			set { m_AngularVelocity = value; }
		}

		public RigidbodyConstraints constraints
		{
			get { return m_Constraints; }
			set { m_Constraints = value; }
		}

		public bool useGravity
		{
			get { return m_UseGravity; }
			set { m_UseGravity = value; }
		}

		public void AddForce(Vector3 force, ForceMode mode)
		{
			m_Velocity = m_Velocity + force;
		}

		// The force along the body's own axes.
		public void AddRelativeForce(Vector3 force, ForceMode mode)
		{
			m_Velocity = m_Velocity + Quaternion.Rotate(transform.rotation, force);
		}

		internal void Step(float dt)
		{
			if (m_Constraints == RigidbodyConstraints.FreezeAll)
			{
				m_Velocity = Vector3.zero;
				m_AngularVelocity = Vector3.zero;
				return;
			}
			Vector3 p = transform.position;
			if (m_UseGravity && p.y > 0f) m_Velocity.y -= 9.81f * dt;
			if (m_Velocity.x == 0f && m_Velocity.y == 0f && m_Velocity.z == 0f) return;
			Vector3 n = p + m_Velocity * dt;
			if (m_UseGravity && p.y >= 0f && n.y < 0f)
			{
				n.y = 0f;
				if (m_Velocity.y < 0f) m_Velocity.y = 0f;
			}
			transform.position = n;
		}
	}

	public class Collider : Component
	{
		bool m_Enabled = true;
		bool m_IsTrigger;

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		public bool isTrigger
		{
			get { return m_IsTrigger; }
			set { m_IsTrigger = value; }
		}

		// The Rigidbody on this object or the nearest one above it (Unity's compound collider).
		internal Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; (object)t != null; t = t.m_Parent)
				{
					Rigidbody r = t.go.GetComponent<Rigidbody>();
					if ((object)r != null) return r;
				}
				return null;
			}
		}
	}

	// The box: the transform's position +- size * lossy scale / 2, axis-aligned.
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);

		internal void Bounds(out Vector3 center, out Vector3 half)
		{
			center = transform.position;
			Vector3 s = Vector3.Scale(size, transform.lossyScale);
			half = new Vector3(System.Math.Abs(s.x) / 2f, System.Math.Abs(s.y) / 2f, System.Math.Abs(s.z) / 2f);
		}
	}

	public class Collision
	{
		internal Transform m_Transform;
		internal ContactPoint[] m_Contacts = new ContactPoint[0];

		// The other body's transform (its Rigidbody's object when it has one).
		public Transform transform { get { return m_Transform; } }

		public ContactPoint[] contacts { get { return m_Contacts; } }
	}

	public struct ContactPoint
	{
		internal Vector3 m_Point;
		internal Vector3 m_Normal;
		internal Collider m_OtherCollider;

		public Vector3 point { get { return m_Point; } }
		public Vector3 normal { get { return m_Normal; } }
		public Collider otherCollider { get { return m_OtherCollider; } }
	}
}
