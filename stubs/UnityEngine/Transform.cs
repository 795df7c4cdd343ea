// Engine stand-in: Transform, a pose (position, rotation, scale) in a parent's space.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Keeps a local pose and a child list per object, and derives the world pose by composing it
	/// with each parent's pose up the chain.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		Quaternion _localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Quaternion localRotation { get { return _localRotation; } set { _localRotation = value.Normalized(); } }

		public Transform parent
		{
			get { return _parent; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				SetParentLocal(value);
				position = p; rotation = r;
			}
		}
		internal void SetParentLocal(Transform value)
		{
			_parent?.children.Remove(this);
			_parent = value;
			_parent?.children.Add(this);
		}

		internal IEnumerable<Transform> Tree() { return new[] { this }.Concat(children.ToList().SelectMany(c => c.Tree())); }

		Vector3 lossyScale { get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return _parent == null ? localPosition : _parent.position + _parent.rotation * Vector3.Scale(_parent.lossyScale, localPosition); }
			set
			{
				if (_parent == null) { localPosition = value; return; }
				Vector3 s = _parent.lossyScale, p = Quaternion.Inverse(_parent.rotation) * (value - _parent.position);
				localPosition = new Vector3(p.x / s.x, p.y / s.y, p.z / s.z);
			}
		}
		public Quaternion rotation
		{
			get { return _parent == null ? localRotation : _parent.rotation * localRotation; }
			set { localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		/// <summary>
		/// Only a getter here; Unity's Transform.right can also be set, which turns the object.
		/// </summary>
		public Vector3 right { get { return rotation * Vector3.right; } }

		/// <summary>Turns by the given degrees around its own axes.</summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) { localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle); }

		internal override Component Copy()
		{
			return new Transform { localPosition = localPosition, _localRotation = _localRotation, localScale = localScale };
		}
	}
}
