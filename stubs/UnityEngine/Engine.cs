// Stand-in for the Unity engine (4.x API): time, levels, sound, touches, and the frame loop that
// calls the scripts' messages. Sound and links are printed, not played or opened. Engine is not
// Unity's: it is what a host program needs to play the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		internal static float frameLength;
		static float scale = 1;

		public static float deltaTime { get { return frameLength * scale; } }
		public static float timeScale { get { return scale; } set { scale = value; } }
	}

	public static class Application
	{
		internal static string levelToLoad;

		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>The level loads at the end of the frame.</summary>
		public static void LoadLevel(string name)
		{
			Console.WriteLine("LoadLevel " + name);
			levelToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("Sound " + clip.name);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			PlayClipAtPoint(clip, position);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch[] touches { get; internal set; }
	}

	/// <summary>Not Unity's: the scene's objects, and the frame loop for the host program.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();

		/// <summary>
		/// One frame: Awake for behaviours whose object is active for the first time, Start before the
		/// first Update, then Update and LateUpdate for enabled behaviours on active objects; then the
		/// destroyed objects go and a requested level loads.
		/// </summary>
		public static void RunFrame(float seconds, Touch[] touches)
		{
			Time.frameLength = seconds;
			Input.touches = touches;
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => !b.awoken))
			{
				if (!behaviour.gameObject.activeInHierarchy) continue;
				behaviour.awoken = true;
				Send(behaviour, "Awake");
			}
			foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.awoken && !b.started))
			{
				if (!Runs(behaviour)) continue;
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			foreach (string message in new[] { "Update", "LateUpdate" })
				foreach (MonoBehaviour behaviour in Behaviours().Where(b => b.started))
					if (Runs(behaviour)) Send(behaviour, message);

			Remove(destroyed);
			destroyed.Clear();
			if (Application.levelToLoad != null)
			{
				Remove(Objects.Where(o => !Within(o, kept)));
				Application.loadedLevelName = Application.levelToLoad;
				Application.levelToLoad = null;
			}
		}

		/// <summary>OnApplicationQuit on every behaviour that has it.</summary>
		public static void Quit()
		{
			foreach (MonoBehaviour behaviour in Behaviours()) Send(behaviour, "OnApplicationQuit");
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
		}

		static bool Runs(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeInHierarchy && Objects.Contains(behaviour.gameObject);
		}

		static bool Within(GameObject gameObject, ICollection<GameObject> roots)
		{
			return roots.Contains(gameObject) || (gameObject.transform.parent != null && Within(gameObject.transform.parent.gameObject, roots));
		}

		/// <summary>Takes the objects out of the scene, with their children.</summary>
		static void Remove(IEnumerable<GameObject> gone)
		{
			HashSet<GameObject> roots = new HashSet<GameObject>(gone);
			Objects.RemoveAll(o => Within(o, roots));
		}

		/// <summary>Calls the message on the class or its bases, private ones too; an exception is printed.</summary>
		static void Send(MonoBehaviour behaviour, string message)
		{
			for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method == null) continue;
				try
				{
					method.Invoke(behaviour, null);
				}
				catch (TargetInvocationException e)
				{
					Console.WriteLine("exception in " + behaviour.GetType().Name + "." + message + ": " + e.InnerException.Message);
				}
				return;
			}
		}
	}
}
