// Stand-in for UnityEngine.Transform (the Unity engine can't be had here): the hierarchy, with positions and
// rotations composed through the parents; scale is kept but not composed.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		internal List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value, true); }
		}

		internal void SetParent(Transform aParent, bool aKeepWorld)
		{
			Vector3 tPosition = position;
			Quaternion tRotation = rotation;
			if (parentTransform != null)
			{
				parentTransform.children.Remove(this);
			}
			else
			{
				Engine.roots.Remove(gameObject);
			}
			parentTransform = aParent;
			if (aParent != null)
			{
				aParent.children.Add(this);
			}
			else
			{
				Engine.roots.Add(gameObject);
			}
			if (aKeepWorld)
			{
				position = tPosition;
				rotation = tRotation;
			}
		}

		public Vector3 position
		{
			// Unity also scales the local position by the parent's scale here; this stub leaves
			// scale out, so under a parent not scaled by 1 the world position differs from
			// Unity's.
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		public Transform FindChild(string aName)
		{
			foreach (Transform tChild in children)
			{
				if (tChild.name == aName)
				{
					return tChild;
				}
			}
			return null;
		}

		public void Rotate(float anX, float aY, float aZ)
		{
			localRotation = localRotation * Quaternion.Euler(anX, aY, aZ);
		}

		public void Rotate(Vector3 anAngles)
		{
			Rotate(anAngles.x, anAngles.y, anAngles.z);
		}

		public void LookAt(Vector3 aTarget)
		{
			rotation = Quaternion.LookRotation(aTarget - position);
		}
	}
}
