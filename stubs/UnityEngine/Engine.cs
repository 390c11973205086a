// Not part of the Unity API: the stand-in engine's scene and frame loop, driven by the console host
// (levels, frames, the application's pause message). The Unity engine itself can't be had here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public class Timer
		{
			public Object target;
			public string method;
			public float time;
		}

		public static List<Action> levels = new List<Action>();
		public static int loadedLevel = -1;
		internal static int pendingLevel = -1;
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<Timer> invokeTimers = new List<Timer>();
		internal static List<Timer> destroyTimers = new List<Timer>();
		static bool loading;

		public static List<GameObject> Tree(GameObject aRoot)
		{
			List<GameObject> tObjects = new List<GameObject>();
			tObjects.Add(aRoot);
			foreach (Transform tChild in aRoot.transform.children.ToArray())
			{
				tObjects.AddRange(Tree(tChild.gameObject));
			}
			return tObjects;
		}

		/// <summary>
		/// Every object of the scene, parents before children; prefab templates are not in it.
		/// </summary>
		public static List<GameObject> Scene()
		{
			List<GameObject> tObjects = new List<GameObject>();
			foreach (GameObject tRoot in roots.ToArray())
			{
				tObjects.AddRange(Tree(tRoot));
			}
			return tObjects;
		}

		/// <summary>
		/// Sends Awake, OnEnable and OnDisable where the active and enabled flags ask for them.
		/// </summary>
		internal static void Refresh(GameObject aRoot)
		{
			if (loading)
			{
				return;
			}
			foreach (GameObject tObject in Tree(aRoot))
			{
				foreach (Component tComponent in tObject.components.ToArray())
				{
					MonoBehaviour tBehaviour = tComponent as MonoBehaviour;
					if (tBehaviour == null)
					{
						continue;
					}
					if (tObject.activeInHierarchy && !tBehaviour.awoken)
					{
						tBehaviour.awoken = true;
						tBehaviour.Send("Awake");
					}
					bool tLive = tObject.activeInHierarchy && tBehaviour.isEnabled;
					if (tLive != tBehaviour.live)
					{
						tBehaviour.live = tLive;
						tBehaviour.Send(tLive ? "OnEnable" : "OnDisable");
					}
				}
			}
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> tLive = new List<MonoBehaviour>();
			foreach (GameObject tObject in Scene())
			{
				foreach (Component tComponent in tObject.components)
				{
					MonoBehaviour tBehaviour = tComponent as MonoBehaviour;
					if (tBehaviour != null && tBehaviour.live)
					{
						tLive.Add(tBehaviour);
					}
				}
			}
			return tLive;
		}

		/// <summary>
		/// One frame: Start where it is due, Update, LateUpdate, the timers, then a level asked for.
		/// </summary>
		public static void Step(float aDelta)
		{
			Time.deltaTime = aDelta * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += aDelta;
			List<MonoBehaviour> tLive = Live();
			foreach (MonoBehaviour tBehaviour in tLive)
			{
				if (!tBehaviour.started && tBehaviour.live)
				{
					tBehaviour.started = true;
					tBehaviour.Send("Start");
				}
			}
			foreach (string tMessage in new string[] { "Update", "LateUpdate" })
			{
				foreach (MonoBehaviour tBehaviour in tLive)
				{
					if (tBehaviour.live)
					{
						tBehaviour.Send(tMessage);
					}
				}
			}
			foreach (Timer tTimer in invokeTimers.ToArray())
			{
				if (tTimer.time <= Time.time && invokeTimers.Remove(tTimer) && tTimer.target != null)
				{
					((MonoBehaviour)tTimer.target).Send(tTimer.method);
				}
			}
			foreach (Timer tTimer in destroyTimers.ToArray())
			{
				if (tTimer.time <= Time.time && destroyTimers.Remove(tTimer))
				{
					Object.Destroy(tTimer.target);
				}
			}
			Input.EndFrame();
			if (pendingLevel >= 0)
			{
				LoadLevel(pendingLevel);
			}
		}

		/// <summary>
		/// Destroys the scene but what is kept on load, builds the level the host registered, then
		/// wakes it, so the scene's fields are set before Awake as in the engine.
		/// </summary>
		public static void LoadLevel(int aLevel)
		{
			pendingLevel = -1;
			foreach (GameObject tRoot in roots.ToArray())
			{
				if (!tRoot.keepOnLoad)
				{
					Object.Destroy(tRoot);
				}
			}
			loadedLevel = aLevel;
			loading = true;
			levels[aLevel]();
			loading = false;
			foreach (GameObject tRoot in roots.ToArray())
			{
				Refresh(tRoot);
			}
		}

		/// <summary>
		/// OnApplicationPause goes to every component of the scene whose class declares it.
		/// </summary>
		public static void SendPause(bool aPaused)
		{
			foreach (GameObject tObject in Scene())
			{
				foreach (Component tComponent in tObject.components.ToArray())
				{
					MonoBehaviour tBehaviour = tComponent as MonoBehaviour;
					if (tBehaviour != null)
					{
						tBehaviour.Send("OnApplicationPause", aPaused);
					}
				}
			}
		}
	}
}
