// Stand-in for the iTween and iTweenPath plug-ins: ScaleTo, MoveTo along a path (then the
// oncomplete message), PutOnPath and Stop, with straight-line interpolation; iTweenPath holds a
// named path's nodes for GetPath.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	Vector3 v3From, v3To;
	Vector3[] v3Path;
	float fTime, fDelay, fElapsed;
	string sOnComplete;
	bool bStopped;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	static float Number(Hashtable args, string key, float defaultValue)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : defaultValue;
	}

	/// <summary>
	/// Only time, delay, oncomplete and then x, y, z or path are read, so keys such as easetype are
	/// ignored and every tween runs at an even rate, where real iTween defaults to the eased
	/// easeOutExpo curve.
	/// </summary>
	static iTween Launch(GameObject target, Hashtable args)
	{
		Stop(target);
		iTween tween = target.AddComponent<iTween>();
		tween.fTime = Number(args, "time", 1f);
		tween.fDelay = Number(args, "delay", 0f);
		tween.sOnComplete = args["oncomplete"] as string;
		return tween;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Vector3 s = target.transform.localScale;
		iTween tween = Launch(target, args);
		tween.v3From = s;
		tween.v3To = new Vector3(Number(args, "x", s.x), Number(args, "y", s.y), Number(args, "z", s.z));
	}

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		ScaleTo(target, Hash("x", scale.x, "y", scale.y, "z", scale.z, "time", time));
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args).v3Path = (Vector3[])args["path"];
	}

	public static void PutOnPath(GameObject target, Vector3[] path, float percent)
	{
		target.transform.position = PointOnPath(path, percent);
	}

	static Vector3 PointOnPath(Vector3[] path, float percent)
	{
		if (path.Length == 1) return path[0];
		float f = Mathf.Clamp(percent, 0f, 1f) * (path.Length - 1);
		int i = Math.Min((int)f, path.Length - 2);
		return Vector3.Lerp(path[i], path[i + 1], f - i);
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			tween.bStopped = true;
			Destroy(tween);
		}
	}

	void Update()
	{
		if (bStopped) return;
		fElapsed += Time.deltaTime;
		float t = fTime > 0f ? Mathf.Clamp((fElapsed - fDelay) / fTime, 0f, 1f) : 1f;
		if (fElapsed < fDelay) return;
		if (v3Path != null) transform.position = PointOnPath(v3Path, t);
		else transform.localScale = Vector3.Lerp(v3From, v3To, t);
		if (t < 1f) return;
		bStopped = true;
		Destroy(this);
		if (sOnComplete != null) gameObject.SendMessage(sOnComplete);
	}
}

public class iTweenPath : MonoBehaviour
{
	static readonly Dictionary<string, iTweenPath> paths = new Dictionary<string, iTweenPath>();
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	void OnEnable() { paths[pathName] = this; }

	/// <summary>
	/// A name that no enabled path registered throws KeyNotFoundException here, where real iTween
	/// logs a message and returns null.
	/// </summary>
	public static Vector3[] GetPath(string requestedName)
	{
		return paths[requestedName].nodes.ToArray();
	}
}
