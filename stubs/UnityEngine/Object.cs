// Stand-in for UnityEngine.Object (the Unity engine can't be had here): names, cloning, destroying.
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static Object Instantiate(Object anOriginal)
		{
			GameObject tObject = anOriginal as GameObject;
			if (tObject == null)
			{
				Object tCopy = (Object)anOriginal.MemberwiseClone();
				tCopy.name = anOriginal.name + "(Clone)";
				return tCopy;
			}
			GameObject tClone = tObject.Clone(null);
			tClone.name = tObject.name + "(Clone)";
			Engine.Refresh(tClone);
			return tClone;
		}

		/// <summary>
		/// Copies the public fields, as the engine copies what a scene serializes.
		/// </summary>
		internal static void CopyFields(object aFrom, object aTo)
		{
			foreach (FieldInfo tField in aFrom.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				tField.SetValue(aTo, tField.GetValue(aFrom));
			}
		}

		public static void Destroy(Object anObject)
		{
			Destroy(anObject, 0f);
		}

		public static void Destroy(Object anObject, float aDelay)
		{
			if (anObject == null)
			{
				return;
			}
			if (aDelay > 0f)
			{
				Engine.destroyTimers.Add(new Engine.Timer { target = anObject, time = Time.time + aDelay });
				return;
			}
			// With no delay, this destroys at once, where Unity waits until the end of the frame.
			// A component is only marked destroyed and stays in its object's list, where Unity
			// removes it.
			GameObject tObject = anObject as GameObject;
			if (tObject != null)
			{
				tObject.DestroyNow();
			}
			anObject.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object anObject)
		{
			GameObject tObject = anObject as GameObject ?? ((Component)anObject).gameObject;
			tObject.keepOnLoad = true;
		}

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool tANull = ReferenceEquals(a, null) || a.destroyed;
			bool tBNull = ReferenceEquals(b, null) || b.destroyed;
			return tANull || tBNull ? tANull && tBNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object anOther)
		{
			return base.Equals(anOther);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
