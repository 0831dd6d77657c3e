// Stand-in for the Unity engine (4.x API): the scene's objects and components, with only the
// members that the game's scripts call. The engine itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string ownName;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		/// <summary>The object and its children go at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null) Engine.destroyed.Add(gameObject);
		}

		/// <summary>The object and its children outlive the next level load.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject;
			if (gameObject != null) Engine.kept.Add(gameObject);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return Engine.Objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.Objects.Add(this);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GUITexture guiTexture { get { return (GUITexture)GetComponent(typeof(GUITexture)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }

		public void SetActive(bool value) { activeSelf = value; }

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component[] GetComponents(Type type)
		{
			return components.Where(type.IsInstanceOfType).ToArray();
		}

		/// <summary>The first active object of that name, or null.</summary>
		public static GameObject Find(string name)
		{
			return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	/// <summary>Position and rotation are kept in the world's frame; a parent only groups its children.</summary>
	public class Transform : Component, IEnumerable
	{
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }
		public Transform parent { get; set; }

		/// <summary>Turns to face the target: yaw about y, pitch about x, looking down positive.</summary>
		public void LookAt(Transform target)
		{
			float x = target.position.x - position.x, drop = position.y - target.position.y, z = target.position.z - position.z;
			double degrees = 180 / Math.PI;
			rotation = new Quaternion(new Vector3(
				(float)(Math.Atan2(drop, Math.Sqrt(x * x + z * z)) * degrees), (float)(Math.Atan2(x, z) * degrees), 0));
		}

		public IEnumerator GetEnumerator()
		{
			return Engine.Objects.Where(o => o.transform.parent == this).Select(o => o.transform).ToList().GetEnumerator();
		}
	}
}
