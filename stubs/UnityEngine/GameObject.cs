// Stand-in for UnityEngine.GameObject (the Unity engine can't be had here): components, activity, Find.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		internal bool template;
		bool active = true;

		public GameObject(string aName)
		{
			name = aName;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.roots.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				if (!active || destroyed)
				{
					return false;
				}
				return transform.parent == null ? !template : transform.parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool aValue)
		{
			active = aValue;
			Engine.Refresh(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T tComponent = new T();
			tComponent.gameObject = this;
			components.Add(tComponent);
			Engine.Refresh(this);
			return tComponent;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component tComponent in components)
			{
				if (tComponent is T)
				{
					return (T)tComponent;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T[] tFound = GetComponentsInChildren<T>();
			return tFound.Length > 0 ? tFound[0] : null;
		}

		/// <summary>
		/// This includes components on inactive children, unlike Unity, whose call without
		/// includeInactive skips them.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> tFound = new List<T>();
			foreach (GameObject tObject in Engine.Tree(this))
			{
				foreach (Component tComponent in tObject.components)
				{
					if (tComponent is T)
					{
						tFound.Add((T)tComponent);
					}
				}
			}
			return tFound.ToArray();
		}

		/// <summary>
		/// The first active object of the scene with this name, parents before children.
		/// </summary>
		public static GameObject Find(string aName)
		{
			// This compares whole names only, unlike Unity, which also takes a path with slashes.
			foreach (GameObject tObject in Engine.Scene())
			{
				if (tObject.name == aName && tObject.activeInHierarchy)
				{
					return tObject;
				}
			}
			return null;
		}

		internal GameObject Clone(Transform aParent)
		{
			GameObject tClone = new GameObject(name);
			tClone.active = active;
			tClone.transform.SetParent(aParent, false);
			tClone.transform.localPosition = transform.localPosition;
			tClone.transform.localRotation = transform.localRotation;
			tClone.transform.localScale = transform.localScale;
			foreach (Component tComponent in components)
			{
				if (tComponent != transform)
				{
					Component tCopy = (Component)System.Activator.CreateInstance(tComponent.GetType());
					CopyFields(tComponent, tCopy);
					tCopy.gameObject = tClone;
					Behaviour tBehaviour = tComponent as Behaviour;
					if (tBehaviour != null)
					{
						((Behaviour)tCopy).isEnabled = tBehaviour.isEnabled;
					}
					tClone.components.Add(tCopy);
				}
			}
			foreach (Transform tChild in transform.children)
			{
				tChild.gameObject.Clone(tClone.transform);
			}
			return tClone;
		}

		internal void DestroyNow()
		{
			active = false;
			Engine.Refresh(this);
			foreach (GameObject tObject in Engine.Tree(this))
			{
				tObject.destroyed = true;
				foreach (Component tComponent in tObject.components)
				{
					tComponent.destroyed = true;
				}
			}
			transform.SetParent(null, false);
			Engine.roots.Remove(this);
		}
	}
}
