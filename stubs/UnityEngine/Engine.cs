// Stand-in for Unity's player loop, which the host drives: it loads the scene the host built, runs
// frames of 1/60 s (Start, fixed steps with physics, Update, coroutines, LateUpdate, end-of-frame
// coroutines, destroys) and copies prefabs for Instantiate. Script errors are logged, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const float fFrameTime = 1f / 60f;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static bool bLoading, bInFixed;
		internal static int iFrame;
		internal static float fTime, fRealTime, fFrameDelta, fTimeScale = 1f, fAccumulator;

		/// <summary>Every script error logged since the last Reset.</summary>
		public static readonly List<Exception> errors = new List<Exception>();

		/// <summary>Empties the scene and clears time, input and physics, for a new scene.</summary>
		public static void Reset()
		{
			scene.Clear();
			destroyQueue.Clear();
			routines.Clear();
			errors.Clear();
			iFrame = 0;
			fTime = fRealTime = fFrameDelta = fAccumulator = 0f;
			fTimeScale = 1f;
			bLoading = true;
			Input.Clear();
			Physics.Clear();
		}

		/// <summary>Takes the object and its children out of the scene: a prefab for Instantiate.</summary>
		public static void MakePrefab(GameObject go)
		{
			go.bInScene = false;
			scene.Remove(go);
			foreach (Transform child in go.transform.children) MakePrefab(child.gameObject);
		}

		/// <summary>Ends the building of the scene: Awake and OnEnable on everything active.</summary>
		public static void Load()
		{
			bLoading = false;
			foreach (GameObject go in scene.ToArray())
				if (go.transform.parent == null && go.bLive) Propagate(go, true);
		}

		public static void Frame()
		{
			iFrame++;
			fFrameDelta = fFrameTime * fTimeScale;
			fTime += fFrameDelta;
			fRealTime += fFrameTime;
			foreach (Component c in Live())
			{
				if (c.bStarted || !Enabled(c)) continue;
				c.bStarted = true;
				Call(c, "Start");
			}
			fAccumulator += fFrameDelta;
			while (fAccumulator >= Time.fixedDeltaTime - 1e-5f)
			{
				fAccumulator -= Time.fixedDeltaTime;
				bInFixed = true;
				CallAll("FixedUpdate");
				Physics.Step();
				bInFixed = false;
			}
			CallAll("Update");
			foreach (Coroutine r in routines.ToArray())
			{
				if (r.iFrame >= iFrame || r.wait is WaitForEndOfFrame) continue;
				if (r.wait is WaitForSeconds && fTime < r.fResumeAt) continue;
				Step(r);
			}
			CallAll("LateUpdate");
			foreach (Coroutine r in routines.Where(r => r.wait is WaitForEndOfFrame).ToArray())
				Step(r);
			foreach (Object obj in destroyQueue.ToArray()) Remove(obj);
			destroyQueue.Clear();
			Input.EndFrame();
		}

		/// <summary>
		/// Neither OnDisable nor OnDestroy is called on what is removed here, unlike Unity, which
		/// calls OnDisable and then OnDestroy on a destroyed script that was active.
		/// </summary>
		static void Remove(Object obj)
		{
			if (obj.bDestroyed) return;
			if (obj is GameObject go)
			{
				go.transform.parent = null;
				foreach (GameObject g in Tree(go))
				{
					g.bDestroyed = true;
					scene.Remove(g);
					g.components.ForEach(c => c.bDestroyed = true);
				}
				routines.RemoveAll(r => r.owner.bDestroyed);
			}
			else if (obj is Component c)
			{
				c.bDestroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				foreach (GameObject g in Tree(child.gameObject)) yield return g;
		}

		static bool Enabled(Component c)
		{
			return !c.bDestroyed && (!(c is Behaviour b) || b.enabled) && c.gameObject.bLive;
		}

		static Component[] Live()
		{
			return scene.Where(go => go.bLive).SelectMany(go => go.components).ToArray();
		}

		static void CallAll(string method)
		{
			foreach (Component c in Live())
				if (c.bStarted && Enabled(c)) Call(c, method);
		}

		/// <summary>First activation: Awake, then OnEnable when enabled.</summary>
		internal static void Wake(Component c)
		{
			if (!c.bAwoken)
			{
				c.bAwoken = true;
				Call(c, "Awake");
			}
			if (c is Behaviour b && b.enabled && c.gameObject.bLive) Call(c, "OnEnable");
		}

		/// <summary>The object's active state in the hierarchy has changed; its scripts and children hear of it.</summary>
		internal static void Propagate(GameObject go, bool bActive)
		{
			if (!bActive) routines.RemoveAll(r => r.owner.gameObject == go);
			foreach (Component c in go.components.ToArray())
			{
				if (go.activeInHierarchy != bActive || c.bDestroyed) return;
				if (bActive) Wake(c);
				else if (c is Behaviour b && b.enabled) Call(c, "OnDisable");
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.bActive && go.activeInHierarchy == bActive) Propagate(child.gameObject, bActive);
		}

		/// <summary>Calls a script method, public or not, with no argument or one; false when there is none.</summary>
		internal static bool Call(Component c, string method, object arg = null, bool bArg = false)
		{
			Type type = c.GetType();
			if (!methods.TryGetValue((type, method), out MethodInfo mi))
			{
				for (Type t = type; t != null && mi == null; t = t.BaseType)
					mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == method && m.GetParameters().Length <= 1);
				methods[(type, method)] = mi;
			}
			if (mi == null) return false;
			ParameterInfo[] ps = mi.GetParameters();
			if (ps.Length == 1 && arg is string s && ps[0].ParameterType != typeof(string))
				arg = Convert.ChangeType(s, ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
			try
			{
				// A Start or other message method written to return IEnumerator only creates its
				// iterator here, so its body never runs, whereas Unity runs an IEnumerator Start
				// as a coroutine.
				mi.Invoke(c, ps.Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException);
			}
			return true;
		}

		static void Log(Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine("Error: " + string.Join("\n", e.ToString().Split('\n').Take(2)));
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine r = new Coroutine { owner = owner, routine = routine };
			routines.Add(r);
			Step(r);
			return r;
		}

		static void Step(Coroutine r)
		{
			if (!routines.Contains(r)) return;
			bool bMore;
			try
			{
				bMore = r.routine.MoveNext();
			}
			catch (Exception e)
			{
				Log(e);
				bMore = false;
			}
			if (!bMore)
			{
				routines.Remove(r);
				return;
			}
			r.wait = r.routine.Current;
			r.iFrame = iFrame;
			if (r.wait is WaitForSeconds w) r.fResumeAt = fTime + w.fSeconds;
		}

		/// <summary>Instantiate: copies the tree, its components and fields, pointing references inside the tree at the copies.</summary>
		internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = CopyTree(original, map, null);
			copy.name = original.name + "(Clone)";
			foreach (KeyValuePair<object, object> pair in map.ToArray())
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (GameObject go in Tree(copy))
			{
				go.bInScene = true;
				scene.Add(go);
			}
			if (!bLoading && copy.bLive) Propagate(copy, true);
			return copy;
		}

		static GameObject CopyTree(GameObject original, Dictionary<object, object> map, Transform tParent)
		{
			GameObject copy = new GameObject(original.name) { tag = original.tag, layer = original.layer, bActive = original.bActive };
			scene.Remove(copy);
			copy.bInScene = false;
			copy.transform.parent = tParent;
			map[original] = copy;
			map[original.transform] = copy.transform;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components)
			{
				if (c is Transform || c.bDestroyed) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.gameObject = copy;
				copy.components.Add(cc);
				map[c] = cc;
			}
			foreach (Transform child in original.transform.children)
				CopyTree(child.gameObject, map, copy.transform);
			return copy;
		}

		/// <summary>
		/// Every instance field is copied, private and non-serialized ones too, and a List or other
		/// reference that is not an array is shared with the original, not cloned, whereas Unity's
		/// Instantiate copies only serialized fields and gives the clone its own lists.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value is Object && map.TryGetValue(value, out object mapped)) return mapped;
			if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				Array b = (Array)a.Clone();
				for (int i = 0; i < b.Length; i++) b.SetValue(Remap(a.GetValue(i), map), i);
				return b;
			}
			return value;
		}
	}
}
