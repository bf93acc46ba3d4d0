// Stand-in for the Unity engine's Transform and RectTransform: a parent chain of local positions
// and rotations; scale is kept but does not carry down to children.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (!ReferenceEquals(parentTransform, null))
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (!ReferenceEquals(value, null))
				{
					value.children.Add(this);
				}
				position = p;
				rotation = r;
			}
		}

		public Transform root
		{
			get { return ReferenceEquals(parentTransform, null) ? this : parentTransform.root; }
		}

		/// <summary>
		/// Only direct children are compared by name, and the first one attached that matches wins.
		/// A slash-separated path such as "Level1/Image1" therefore finds nothing here, whereas
		/// Unity's Find and FindChild also follow such paths down the hierarchy.
		/// </summary>
		public Transform FindChild(string name)
		{
			return children.Find(t => t.name == name);
		}

		public Quaternion rotation
		{
			get { return ReferenceEquals(parentTransform, null) ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = ReferenceEquals(parentTransform, null) ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 position
		{
			get { return ReferenceEquals(parentTransform, null) ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = ReferenceEquals(parentTransform, null) ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		public Vector3 right
		{
			get { return rotation * Vector3.right; }
		}

		public Vector3 up
		{
			get { return rotation * Vector3.up; }
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void LookAt(Transform target)
		{
			Vector3 f = (target.position - position).normalized;
			float pitch = -(float)System.Math.Asin(Mathf.Clamp(f.y, -1, 1)) * Mathf.Rad2Deg;
			float yaw = (float)System.Math.Atan2(f.x, f.z) * Mathf.Rad2Deg;
			rotation = Quaternion.Euler(pitch, yaw, 0);
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		/// <summary>
		/// The getter returns localPosition's x and y, and the setter keeps the old z, so anchors,
		/// pivot and sizeDelta play no part. In Unity, anchoredPosition is measured from the anchor
		/// reference point, and it matches localPosition only when that point lies at the parent's
		/// pivot.
		/// </summary>
		public Vector2 anchoredPosition
		{
			get { return localPosition; }
			set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}
	}
}
