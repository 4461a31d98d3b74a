using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for a test: a fresh engine world, a fresh save file, and the game's static
/// fields back at the values they had before any test ran.
/// </summary>
public abstract class GameTest : IDisposable
{
	private static Dictionary<FieldInfo, object> initial;
	private readonly string prefs;

	protected GameTest()
	{
		if (initial == null)
			initial = Snapshot();
		foreach (KeyValuePair<FieldInfo, object> f in initial)
			f.Key.SetValue(null, Copy(f.Value));
		prefs = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".prefs");
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
		PlayerPrefs.Reload();
		World.Reset();
		Steamworks.Achieved.Clear();
	}

	public void Dispose()
	{
		World.Reset();
		if (File.Exists(prefs))
			File.Delete(prefs);
	}

	private static Dictionary<FieldInfo, object> Snapshot()
	{
		Dictionary<FieldInfo, object> values = new Dictionary<FieldInfo, object>();
		foreach (Type t in typeof(Player).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly && !t.ContainsGenericParameters)
					values[f] = Copy(f.GetValue(null));
		return values;
	}

	private static object Copy(object value)
	{
		Array a = value as Array;
		return a == null ? value : a.Clone();
	}

	/// <summary>A new object in the scene with the given components, as a level holds it.</summary>
	protected static GameObject Make(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type c in components)
			go.AddComponent(c);
		return go;
	}

	/// <summary>The player as a level holds it: tagged "Player", at the given place.</summary>
	protected static GameObject PlayerAt(Vector3 at, params Type[] components)
	{
		GameObject ply = Make("Player", components);
		ply.tag = "Player";
		ply.transform.position = at;
		return ply;
	}

	/// <summary>A new object with the given components, placed on the parent's origin.</summary>
	protected static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject child = Make(name, components);
		child.transform.parent = parent.transform;
		child.transform.localPosition = Vector3.zero;
		return child;
	}

	/// <summary>A player's bullet at the given place: a box tagged "bullet".</summary>
	protected static GameObject Bullet(Vector3 at)
	{
		GameObject bullet = Make("Bullet", typeof(BoxCollider));
		bullet.tag = "bullet";
		bullet.transform.position = at;
		return bullet;
	}

	/// <summary>Blank placeholder textures, name0 to name(count - 1).</summary>
	protected static Texture[] Art(string name, int count)
	{
		Texture[] t = new Texture[count];
		for (int i = 0; i < count; i++)
			t[i] = new Texture2D(1, 1) { name = name + i };
		return t;
	}

	/// <summary>How many active objects bear the name.</summary>
	protected static int Count(string name)
	{
		int n = 0;
		foreach (Transform t in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
			if (t.name == name)
				n++;
		return n;
	}

	/// <summary>A prefab: outside the scene until it is instantiated.</summary>
	protected static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = Make(name, components);
		World.MakePrefab(go);
		return go;
	}
}
