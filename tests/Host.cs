// The host's part in the tests: builds a scene's objects as the editor would and plays them
// with taps, drags and frames.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class H
{
	/// <summary>A fresh engine with the camera and the game's sounds of the first scene.</summary>
	public static ControllerSound Boot()
	{
		Engine.Reset();
		Debug.quiet = true;
		// The ads' static state as a new process has it.
		typeof(MyAdsManager).GetField("numAdsShow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, 0);
		MyAdsManager.interstitial = new GoogleMobileAd.InterstitialAd("");
		MyAdsManager.banner = null;
		MyAdsManager.idMoreGame = MyAdsManager.sceneToLaod = null;
		Camera();
		GameObject go = new GameObject("ControllerSound");
		ControllerSound s = go.AddComponent<ControllerSound>();
		s.amthanh = new AudioSource[11];
		for (int i = 0; i < 11; i++) s.amthanh[i] = go.AddComponent<AudioSource>();
		s.tiengCuoi = go.AddComponent<AudioSource>();
		s.tiengBeCuoi = go.AddComponent<AudioSource>();
		s.tiengBeKhoc = go.AddComponent<AudioSource>();
		Engine.Step();
		return s;
	}

	public static void Camera()
	{
		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		UnityEngine.Object.DontDestroyOnLoad(cam);
	}

	/// <summary>
	/// An object at (x, y) with a sprite, an animator and a sound; kinds adds "c" an enabled
	/// collider, "d" a disabled one, "p" particles.
	/// </summary>
	public static GameObject O(string name, float x = 0, float y = 0, string kinds = "")
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<Animator>();
		go.AddComponent<AudioSource>();
		if (kinds.Contains("c") || kinds.Contains("d")) go.AddComponent<Collider2D>().enabled = kinds.Contains("c");
		if (kinds.Contains("p")) go.AddComponent<ParticleSystem>();
		return go;
	}

	static int spot;

	/// <summary>
	/// Adds the script and, as a scene would hold them, fills each GameObject, Transform and Sprite
	/// field left empty with its own object, far from the others, with a disabled collider.
	/// Empty arrays stay empty.
	/// </summary>
	public static T W<T>(this GameObject go) where T : MonoBehaviour, new()
	{
		T s = go.AddComponent<T>();
		foreach (System.Reflection.FieldInfo f in typeof(T).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
		{
			if (f.GetValue(s) != null || !f.IsPublic && f.GetCustomAttributes(typeof(SerializeField), false).Length == 0) continue;
			Vector2 at = new Vector2(1000 + 10 * spot++, 1000);
			if (f.FieldType == typeof(GameObject)) f.SetValue(s, O(f.Name, at.x, at.y, "d"));
			else if (f.FieldType == typeof(Transform)) f.SetValue(s, O(f.Name, at.x, at.y).transform);
			else if (f.FieldType == typeof(Sprite)) f.SetValue(s, new Sprite(f.Name));
			else if (f.FieldType == typeof(GameObject[])) f.SetValue(s, new GameObject[0]);
		}
		return s;
	}

	/// <summary>The fairy, with her animations.</summary>
	public static GameObject Tien()
	{
		GameObject tien = O("Tien", -50, 0);
		tien.S<ControllerAniTien>();
		return tien;
	}

	public static Sprite[] Sprites(int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++) sprites[i] = new Sprite("sprite" + i);
		return sprites;
	}

	/// <summary>Objects named after the prefix at (x + 2i, y), each a child of parent when one is given.</summary>
	public static GameObject[] Row(string prefix, int count, float x, float y, string kinds = "d", GameObject parent = null)
	{
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			row[i] = O(prefix + i, x + 2 * i, y, kinds);
			if (parent != null) row[i].transform.SetParent(parent.transform);
		}
		return row;
	}

	/// <summary>
	/// Makes box the tool's work box, a child 1 to its right, and lays count spots to clean,
	/// tagged tag (and, when one, named tag), at (20 + 3i, the tool's y).
	/// </summary>
	public static GameObject WorkBox(GameObject tool, GameObject box, string tag, float alpha, int count)
	{
		Vector3 p = tool.transform.position;
		tool.Child(box, 1).transform.position = new Vector3(p.x + 1, p.y, 1);
		box.GetComponent<Collider2D>().size = new Vector2(0.5f, 0.5f);
		box.GetComponent<Collider2D>().enabled = true;
		box.SetActive(false);
		for (int i = 0; i < count; i++)
		{
			GameObject spot = O(tag + i, 20 + 3 * i, p.y, "c");
			spot.tag = tag;
			if (count == 1) spot.name = tag;
			spot.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
		}
		return box;
	}

	/// <summary>Drags the tool so that its work box sweeps each spot of WorkBox in turn.</summary>
	public static void Sweep(GameObject tool, int count)
	{
		float y = tool.transform.position.y;
		for (int i = 0; i < count; i++)
		{
			Drag(tool, new Vector2(19 + 3 * i, y), 105);
			Engine.Run(0.3f);
		}
	}

	public static T S<T>(this GameObject go) where T : Component, new() { return go.AddComponent<T>(); }
	public static Vector2 P(this GameObject go) { return go.transform.position; }
	public static bool On(this GameObject go) { return go.GetComponent<Collider2D>().enabled; }

	public static void Tap(GameObject go) { Tap(go.transform.position); }

	public static void Tap(Vector2 at)
	{
		Engine.Press(at);
		Engine.Step();
		Engine.Release();
		Engine.Step();
	}

	/// <summary>Presses on go, moves it in a few frames to the point, holds for some frames, lets go.</summary>
	public static void Drag(GameObject go, Vector2 to, int hold = 2)
	{
		Vector2 from = go.transform.position;
		Engine.Press(from);
		Engine.Step();
		for (int i = 1; i <= 4; i++)
		{
			Engine.Move(new Vector2(from.x + (to.x - from.x) * i / 4, from.y + (to.y - from.y) * i / 4));
			Engine.Step();
		}
		Engine.Step(hold);
		Engine.Release();
		Engine.Step();
	}

	public static void Drag(GameObject go, GameObject onto, int hold = 2) { Drag(go, onto.P(), hold); }

	public static GameObject Child(this GameObject parent, GameObject child, float z = 0)
	{
		child.transform.SetParent(parent.transform);
		Vector3 p = child.transform.position;
		child.transform.position = new Vector3(p.x, p.y, z);
		return child;
	}

	public static void NoErrors() { Assert.Empty(Engine.errors); }
}
