// Stand-in for Unity's Transform (not Unity's code): local position, rotation and scale under a parent
// chain, with world values worked out through it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentField;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Transform root { get { return parentField is null ? this : parentField.root; } }

		/// <summary>
		/// Scales are multiplied axis by axis with rotation ignored, and TransformPoint applies
		/// this scale before rotating, so under a rotated, non-uniformly scaled parent this stub
		/// differs from Unity, whose world matrix keeps the resulting skew.
		/// </summary>
		public Vector3 lossyScale { get { return parentField is null ? localScale : Vector3.Scale(parentField.lossyScale, localScale); } }

		public Quaternion rotation
		{
			get { return parentField is null ? localRotation : parentField.rotation * localRotation; }
			set { localRotation = parentField is null ? value : Quaternion.Inverse(parentField.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 position
		{
			get { return parentField is null ? localPosition : parentField.TransformPoint(localPosition); }
			set { localPosition = parentField is null ? value : parentField.InverseTransformPoint(value); }
		}

		/// <summary>Setting it keeps the world position, rotation and scale, as in Unity.</summary>
		public Transform parent
		{
			get { return parentField; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (!(parentField is null)) parentField.children.Remove(this);
				parentField = value;
				if (!(value is null)) value.children.Add(this);
				position = p;
				rotation = r;
				localScale = value is null ? s : Divide(s, value.lossyScale);
			}
		}

		public bool IsChildOf(Transform other)
		{
			return this == other || (!(parentField is null) && parentField.IsChildOf(other));
		}

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

		public Vector3 InverseTransformPoint(Vector3 p) { return Divide(Quaternion.Inverse(rotation) * (p - position), lossyScale); }

		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }

		public void Rotate(Vector3 axis, float angle) { localRotation = localRotation * Quaternion.AngleAxis(angle, axis); }

		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
		}
	}
}
