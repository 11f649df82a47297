// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with the lifecycle calls, messages, Find and Instantiate that the game's scripts use.
// The frame loop that calls them is Engine (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		static int iNextId;
		internal readonly int iId = ++iNextId;
		internal bool bDestroyed;

		public virtual string name { get; internal set; }

		public static implicit operator bool(Object obj) { return !(obj is null) && !obj.bDestroyed; }

		/// <summary>
		/// Only a GameObject can be copied here, so passing a component throws
		/// InvalidCastException, where Unity copies the component's whole object and returns the
		/// copied component.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Copy((GameObject)original, position, rotation);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)(Object)Engine.Copy((GameObject)(Object)original, position, rotation);
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj) Engine.destroyQueue.Add(obj);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal readonly List<Component> components = new List<Component>();
		internal bool bActive = true;
		internal bool bInScene;

		public Transform transform { get; }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			bInScene = true;
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get { return bActive; } }

		internal bool activeInHierarchy
		{
			get { return bActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool bLive { get { return bInScene && !bDestroyed && activeInHierarchy; } }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t && !c.bDestroyed) return t;
			return null;
		}

		internal T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().Where(c => !c.bDestroyed).ToArray();
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type && !c.bDestroyed);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			if (bLive && !Engine.bLoading) Engine.Wake(c);
			return c;
		}

		public void SetActive(bool value)
		{
			if (bActive == value) return;
			bool bBefore = activeInHierarchy;
			bActive = value;
			if (bInScene && !Engine.bLoading && bBefore != activeInHierarchy) Engine.Propagate(this, value);
		}

		/// <summary>Calls the method on every script of this object that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool bReceived = false;
			foreach (Component c in components.ToArray())
				bReceived |= Engine.Call(c, methodName, value, true);
			if (!bReceived) Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
		}

		/// <summary>Active objects only; "A/B/C" names a path of children under an object named A.</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			foreach (GameObject go in Engine.scene)
			{
				if (go.name != parts[0] || !go.bLive) continue;
				Transform t = go.transform;
				for (int i = 1; i < parts.Length && t != null; i++)
					t = t.children.FirstOrDefault(c => c.name == parts[i] && c.gameObject.activeInHierarchy);
				if (t != null) return t.gameObject;
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined just gives null in this stub, unlike Unity, which throws a
		/// UnityException.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.scene.FirstOrDefault(go => go.tag == tag && go.bLive);
		}
	}

	public class Component : Object
	{
		internal bool bAwoken, bStarted;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public override string name { get { return gameObject.name; } internal set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool bEnabled = true;

		public bool enabled
		{
			get { return bEnabled; }
			set
			{
				if (bEnabled == value) return;
				bEnabled = value;
				if (gameObject.bLive && !Engine.bLoading && bAwoken) Engine.Call(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}
	}

	public sealed class Transform : Component
	{
		Vector3 v3LocalPosition;
		Vector3 v3LocalEuler;
		Vector3 v3LocalScale = Vector3.one;
		Transform tParent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return v3LocalPosition; } set { v3LocalPosition = value; } }

		public Vector3 localScale { get { return v3LocalScale; } set { v3LocalScale = value; } }

		public Vector3 localEulerAngles { get { return Quaternion.Normalize(v3LocalEuler); } set { v3LocalEuler = value; } }

		internal Vector3 lossyScale { get { return tParent == null ? v3LocalScale : Vector3.Scale(tParent.lossyScale, v3LocalScale); } }

		public Vector3 position
		{
			get { return tParent == null ? v3LocalPosition : tParent.position + tParent.rotation * Vector3.Scale(tParent.lossyScale, v3LocalPosition); }
			set
			{
				if (tParent == null) { v3LocalPosition = value; return; }
				Vector3 v = Quaternion.Inverse(tParent.rotation) * (value - tParent.position);
				Vector3 s = tParent.lossyScale;
				v3LocalPosition = new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get { return tParent == null ? Quaternion.Euler(v3LocalEuler) : tParent.rotation * Quaternion.Euler(v3LocalEuler); }
			internal set { v3LocalEuler = tParent == null ? value.eulerAngles : (Quaternion.Inverse(tParent.rotation) * value).eulerAngles; }
		}

		public Vector3 eulerAngles
		{
			get { return tParent == null ? localEulerAngles : rotation.eulerAngles; }
			set { if (tParent == null) v3LocalEuler = value; else rotation = Quaternion.Euler(value); }
		}

		public Vector3 up { get { return rotation * Vector3.up; } }

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return tParent; }
			set
			{
				if (value == tParent) return;
				Vector3 v3Pos = position;
				Quaternion qRot = rotation;
				tParent?.children.Remove(this);
				tParent = value;
				tParent?.children.Add(this);
				position = v3Pos;
				rotation = qRot;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) { return children[index]; }

		/// <summary>A path of child names; inactive children count.</summary>
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null) return null;
			}
			return t;
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal int iFrame;
		internal float fResumeAt;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float fSeconds;
		public WaitForSeconds(float seconds) { fSeconds = seconds; }
	}

	public sealed class WaitForEndOfFrame { }

	/// <summary>
	/// The attribute does nothing in this stub: AddComponent adds no required component, unlike
	/// Unity, which adds any that is missing.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}
