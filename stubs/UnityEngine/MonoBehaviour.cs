// Stand-in for UnityEngine.MonoBehaviour (the Unity engine can't be had here): the messages, found by
// reflection as the engine finds them, private ones too, and Invoke.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal bool live;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static MethodInfo FindMethod(Type aType, string aName)
		{
			string tKey = aType.FullName + "." + aName;
			MethodInfo tMethod;
			if (!methods.TryGetValue(tKey, out tMethod))
			{
				for (Type tType = aType; tMethod == null && tType != typeof(MonoBehaviour); tType = tType.BaseType)
				{
					tMethod = tType.GetMethod(aName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
				}
				methods[tKey] = tMethod;
			}
			return tMethod;
		}

		internal void Send(string aName, params object[] anArguments)
		{
			MethodInfo tMethod = FindMethod(GetType(), aName);
			if (tMethod == null)
			{
				return;
			}
			try
			{
				tMethod.Invoke(this, anArguments);
			}
			catch (TargetInvocationException e)
			{
				// An exception from a message reaches the caller here; Unity logs it and carries
				// on.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		public void Invoke(string aMethodName, float aDelay)
		{
			Engine.invokeTimers.Add(new Engine.Timer { target = this, method = aMethodName, time = Time.time + aDelay });
		}
	}
}
