// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): a plain headless replacement, not Unity. Only what src/ calls, plus
// the host's AddComponent, name and tag setters.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name { get; set; }

		public static void Destroy(Object obj)
		{
			if (!(obj is null) && !obj.destroyed) Engine.destroyQueue.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone((GameObject)original, position);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).go;
			go.keep = true;
		}

		// A destroyed object equals null, as in Unity.
		public static bool operator ==(Object x, Object y)
		{
			bool xNull = x is null || x.destroyed, yNull = y is null || y.destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public override bool Equals(object other) { return other is Object o ? this == o : other is null && destroyed; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		internal void Check() { if (destroyed) throw new MissingReferenceException("The object of type " + GetType().Name + " has been destroyed but you are still trying to access it."); }
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly Transform tr;
		internal bool selfActive = true, keep, asset;
		internal readonly int order;

		public string tag { get; set; } = "Untagged";

		public GameObject(string name = "GameObject") : this(name, false) { }

		internal GameObject(string name, bool asset)
		{
			this.name = name;
			this.asset = asset;
			tr = new Transform();
			tr.go = this;
			components.Add(tr);
			order = Engine.nextOrder++;
			if (!asset) Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { Check(); return tr; } }
		public bool activeSelf { get { return selfActive; } }
		public bool activeInHierarchy { get { return selfActive && (tr.parent is null || tr.parent.go.activeInHierarchy); } }

		public T GetComponent<T>()
		{
			Check();
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		// The host's way to build a scene, as the editor does. Awake comes at the next frame, or at
		// once under Instantiate and SetActive, once the host has filled the fields.
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.go = this;
			components.Add(c);
			return c;
		}

		public void SetActive(bool value)
		{
			Check();
			if (selfActive == value) return;
			bool was = activeInHierarchy;
			selfActive = value;
			if (was && !activeInHierarchy) Engine.Deactivated(this);
			if (!was && activeInHierarchy) Engine.Awaken(this);
		}

		/// <summary>Calls the method on every script of the object, private ones too, as a scene's event wiring does.</summary>
		public void SendMessage(string methodName)
		{
			Check();
			Engine.SendAll(this, methodName);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.objects)
				if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { Check(); return go; } }
		public Transform transform { get { Check(); return go.tr; } }
		public T GetComponent<T>() { Check(); return go.GetComponent<T>(); }
		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal double resumeAt;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (!go.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because " + go.name + " is inactive");
				return c;
			}
			Engine.Resume(c);
			return c;
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, due = Engine.time + time, repeat = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.invokes.Add(new Engine.Call { owner = this, method = methodName, due = Engine.time + time, repeat = repeatRate });
		}

		public void CancelInvoke()
		{
			Engine.invokes.RemoveAll(c => c.owner == this);
		}
	}

	/// <summary>World position, scale and rotation; a child keeps its place relative to its parent.</summary>
	public class Transform : Component
	{
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local, localScaleValue = new Vector3(1, 1, 1), localEuler;

		internal Vector3 lossyScale
		{
			get
			{
				Vector3 p = parent is null ? new Vector3(1, 1, 1) : parent.lossyScale;
				return new Vector3(p.x * localScaleValue.x, p.y * localScaleValue.y, p.z * localScaleValue.z);
			}
		}

		public Vector3 position
		{
			get
			{
				if (parent is null) return local;
				Vector3 p = parent.position, s = parent.lossyScale;
				return new Vector3(p.x + s.x * local.x, p.y + s.y * local.y, p.z + s.z * local.z);
			}
			set
			{
				if (parent is null) { local = value; return; }
				Vector3 p = parent.position, s = parent.lossyScale;
				local = new Vector3(Div(value.x - p.x, s.x), Div(value.y - p.y, s.y), Div(value.z - p.z, s.z));
			}
		}

		public Vector3 localScale { get { return localScaleValue; } set { localScaleValue = value; } }
		public Vector3 localEulerAngles { get { return localEuler; } set { localEuler = value; } }

		public Vector3 eulerAngles
		{
			get { return parent is null ? localEuler : parent.eulerAngles + localEuler; }
			set { localEuler = parent is null ? value : value - parent.eulerAngles; }
		}

		public void SetParent(Transform p)
		{
			Vector3 world = position, scale = lossyScale, euler = eulerAngles;
			if (!(parent is null)) parent.children.Remove(this);
			parent = p;
			if (!(p is null)) p.children.Add(this);
			position = world;
			eulerAngles = euler;
			Vector3 s = p is null ? new Vector3(1, 1, 1) : p.lossyScale;
			localScaleValue = new Vector3(Div(scale.x, s.x), Div(scale.y, s.y), Div(scale.z, s.z));
		}

		public Transform GetChild(int index) { return children[index]; }

		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }
	}
}
