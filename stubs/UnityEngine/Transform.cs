// Stand-in for the Unity engine (not Unity's code): positions, rotations and the parent-child tree.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			// There is no scale, so world and local positions differ only by the parent's position
			// and rotation.
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set
			{
				Quaternion q = value.Normalized();
				localRotation = parent == null ? q : Quaternion.Inverse(parent.rotation) * q;
			}
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }

		/// <summary>
		/// Only a direct child's exact name matches; Unity's Transform.Find also takes
		/// slash-separated paths.
		/// </summary>
		public Transform Find(string name) { return children.Find(c => c.name == name); }

		public void Translate(float x, float y, float z) { position += rotation * new Vector3(x, y, z); }

		public void Rotate(float x, float y, float z) { rotation = rotation * Quaternion.Euler(x, y, z); }

		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			double toDegrees = 180 / Math.PI;
			rotation = Quaternion.Euler((float)(Math.Atan2(-d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * toDegrees), (float)(Math.Atan2(d.x, d.z) * toDegrees), 0);
		}

		public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }

		public Vector3 InverseTransformPoint(Vector3 point) { return Quaternion.Inverse(rotation) * (point - position); }
	}
}
