// Stand-in for the Unity player around the scripts (not part of Unity's API): the host part builds
// a scene's objects, feeds taps, clicks and keys, and steps frames; this runs the scripts as the
// player would (Awake, Start, FixedUpdate with physics, Update, coroutines, OnGUI, mouse events,
// destruction and level loads at the end of the frame). Time steps are fixed, so runs repeat.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Builds the objects of a level when it loads, by level name (scenes themselves are not written).</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		public static readonly List<string> Output = new List<string>();
		public static readonly List<string> URLs = new List<string>();
		public static int Quits;
		public static bool Echo = true;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		private static readonly List<Coroutine> routines = new List<Coroutine>();
		private static readonly List<Touch> nextTouches = new List<Touch>();
		private static readonly List<KeyCode> nextKeys = new List<KeyCode>();
		private static readonly HashSet<(Rigidbody, Rigidbody)> touching = new HashSet<(Rigidbody, Rigidbody)>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		private static Vector2? nextClick;
		private static Vector2? nextHover;
		private static GUITexture hovered;
		private static double fixedTime;
		internal static Vector2? click;
		internal static string levelToLoad;
		internal static double time;
		private static int frame;

		/// <summary>Clears the scene, saved preferences, input, time and records, as on a fresh install.</summary>
		public static void Reset()
		{
			objects.Clear();
			destroyQueue.Clear();
			routines.Clear();
			nextTouches.Clear();
			nextKeys.Clear();
			touching.Clear();
			Input.touches.Clear();
			Input.keysDown.Clear();
			PlayerPrefs.DeleteAll();
			Resources.loaded.Clear();
			Scenes.Clear();
			Output.Clear();
			URLs.Clear();
			AdunionUnityIns.Instance.Calls.Clear();
			Quits = 0;
			nextClick = nextHover = click = null;
			hovered = null;
			levelToLoad = null;
			time = fixedTime = 0;
			frame = 0;
			Time.timeScale = 1;
			// Every reset fixes the screen at 800 by 480 pixels and the platform at Android,
			// whatever machine runs it.
			Screen.width = 800;
			Screen.height = 480;
			Application.platform = RuntimePlatform.Android;
			Application.loadedLevelName = "";
		}

		/// <summary>The objects now in the scene (active, not destroyed).</summary>
		public static IEnumerable<GameObject> Objects()
		{
			return objects.Where(o => o.live).ToList();
		}

		/// <summary>An object outside the scene that only Instantiate copies.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name, true);
		}

		/// <summary>Loads a level now, as the player does at start (the level's builder makes its objects).</summary>
		public static void Load(string level)
		{
			levelToLoad = level;
			LoadPendingLevel();
		}

		/// <summary>Sets the touch that the next frame reads (one finger).</summary>
		public static void Touch(TouchPhase phase, float x, float y)
		{
			nextTouches.Add(new Touch { position = new Vector2(x, y), phase = phase });
		}

		/// <summary>A finger down on one frame and up on the next, at one point.</summary>
		public static void Tap(float x, float y)
		{
			Touch(TouchPhase.Began, x, y);
			Frame();
			Touch(TouchPhase.Ended, x, y);
			Frame();
		}

		/// <summary>A mouse click on the next frame (screen pixels, y from the bottom).</summary>
		public static void Click(float x, float y)
		{
			nextClick = new Vector2(x, y);
			nextHover = nextClick;
			Frame();
		}

		public static void Hover(float x, float y)
		{
			nextHover = new Vector2(x, y);
			Frame();
		}

		/// <summary>A key pressed and released on the next frame.</summary>
		public static void Key(KeyCode key)
		{
			nextKeys.Add(key);
			Frame();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; i++)
				Frame();
		}

		public static void Seconds(float seconds)
		{
			double end = time + seconds - 1e-6;
			while (time < end)
				Frame();
		}

		public static void Frame()
		{
			frame++;
			time += Time.deltaTime;
			Input.touches.Clear();
			Input.touches.AddRange(nextTouches);
			nextTouches.Clear();
			Input.keysDown.Clear();
			Input.keysDown.UnionWith(nextKeys);
			nextKeys.Clear();
			click = nextClick;
			nextClick = null;

			AwakeAll(Behaviours());
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && b.enabled && b.gameObject.live)
				{
					b.started = true;
					Run(b, "Start");
				}

			while (fixedTime + Time.fixedDeltaTime <= time + 1e-9)
			{
				fixedTime += Time.fixedDeltaTime;
				Call("FixedUpdate");
				Physics();
				Resume(r => r.waiting is WaitForFixedUpdate);
			}

			MouseEvents();
			Call("Update");
			Resume(r => r.waiting == null && r.lastStep < frame
				|| r.waiting is WaitForSeconds && time >= r.resumeAt - 1e-9
				|| r.waiting is Coroutine c && c.done);
			Call("OnGUI");
			click = null;

			foreach (Object o in destroyQueue.ToList())
				Remove(o);
			destroyQueue.Clear();
			LoadPendingLevel();
		}

		public static void Print(string line)
		{
			Output.Add(line);
			if (Echo)
				Console.WriteLine(line);
		}

		private static void LoadPendingLevel()
		{
			if (levelToLoad == null)
				return;
			string level = levelToLoad;
			levelToLoad = null;
			foreach (GameObject go in objects.ToList())
				if (!go.keepOnLoad)
					Remove(go);
			hovered = null;
			Application.loadedLevelName = level;
			if (Scenes.TryGetValue(level, out Action build))
				build();
		}

		private static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());
		}

		private static void AwakeAll(IEnumerable<MonoBehaviour> behaviours)
		{
			foreach (MonoBehaviour b in behaviours)
				if (!b.awoken && b.gameObject.live)
				{
					b.awoken = true;
					Run(b, "Awake");
				}
		}

		private static void Call(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && b.enabled && b.gameObject.live)
					Run(b, message);
		}

		private static void Run(MonoBehaviour b, string message)
		{
			MethodInfo m = Method(b.GetType(), message, 0);
			if (m != null)
				Invoke(b, m, null);
		}

		private static MethodInfo Method(Type type, string name, int parameters)
		{
			if (!methods.TryGetValue((type, name + parameters), out MethodInfo m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
						.FirstOrDefault(mi => mi.Name == name && mi.GetParameters().Length == parameters);
				methods[(type, name + parameters)] = m;
			}
			return m;
		}

		private static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			object result;
			try
			{
				result = m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			if (result is IEnumerator routine)
				StartRoutine(b, routine);
		}

		/// <summary>SendMessage; an engine event (collision, mouse) goes only to enabled scripts and needs no receiver.</summary>
		internal static void Send(GameObject target, string message, object[] args, bool engineEvent = false)
		{
			if (!target.live)
				return;
			bool received = false;
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
			{
				// Disabled scripts get no engine events here, whereas Unity still sends collision
				// events to disabled scripts.
				if (engineEvent && !b.enabled)
					continue;
				MethodInfo m = Method(b.GetType(), message, 1) ?? Method(b.GetType(), message, 0);
				if (m == null)
					continue;
				received = true;
				object[] pass = null;
				if (m.GetParameters().Length == 1)
				{
					Type p = m.GetParameters()[0].ParameterType;
					object value = args == null ? null : args[0];
					if (value == null)
						value = p.IsValueType ? Activator.CreateInstance(p) : null;
					else if (!p.IsInstanceOfType(value))
						value = Convert.ChangeType(value, p);
					pass = new[] { value };
				}
				Invoke(b, m, pass);
			}
			if (!received && !engineEvent)
				Debug.LogError("SendMessage " + message + " has no receiver! (" + target.name + ")");
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			routines.Add(c);
			Step(c);
			return c;
		}

		private static void Step(Coroutine c)
		{
			c.lastStep = frame;
			if (!c.routine.MoveNext())
			{
				c.done = true;
				routines.Remove(c);
				return;
			}
			c.waiting = c.routine.Current;
			if (c.waiting is WaitForSeconds w)
				c.resumeAt = time + w.seconds;
		}

		private static void Resume(Func<Coroutine, bool> ready)
		{
			foreach (Coroutine c in routines.ToList())
			{
				if (c.done)
					continue;
				if (c.owner.destroyed || !c.owner.gameObject.live)
				{
					c.done = true;
					routines.Remove(c);
				}
				else if (ready(c))
					Step(c);
			}
		}

		private static void Physics()
		{
			List<Rigidbody> bodies = objects.Where(o => o.live).SelectMany(o => o.components.OfType<Rigidbody>()).ToList();
			foreach (Rigidbody body in bodies)
				body.Step(Time.fixedDeltaTime);
			for (int i = 0; i < bodies.Count; i++)
				for (int j = i + 1; j < bodies.Count; j++)
				{
					Rigidbody a = bodies[i], b = bodies[j];
					Vector3 d = a.transform.position - b.transform.position;
					// Unity needs colliders and uses their shapes, but here every pair of live
					// Rigidbodies is tested as spheres of diameter localScale.x; each new overlap
					// sends OnCollisionEnter to both, and nothing pushes them apart.
					float reach = (a.transform.localScale.x + b.transform.localScale.x) / 2;
					bool overlap = d.x * d.x + d.y * d.y + d.z * d.z < reach * reach;
					if (!overlap)
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						Send(a.gameObject, "OnCollisionEnter", new object[] { new Collision { gameObject = b.gameObject } }, true);
						Send(b.gameObject, "OnCollisionEnter", new object[] { new Collision { gameObject = a.gameObject } }, true);
					}
				}
		}

		private const int IgnoreRaycast = 2;

		/// <summary>Hover and clicks go to the topmost GUITexture under the mouse (highest z), as in Unity not on the Ignore Raycast layer.</summary>
		private static void MouseEvents()
		{
			if (nextHover.HasValue)
			{
				Input.mousePosition = nextHover.Value;
				nextHover = null;
				GUITexture over = objects.Where(o => o.live && o.layer != IgnoreRaycast)
					.Select(o => o.guiTexture)
					.Where(g => g != null && g.enabled && g.HitTest(Input.mousePosition))
					.OrderBy(g => g.transform.position.z)
					.LastOrDefault();
				if (over != hovered)
				{
					if (hovered)
						Send(hovered.gameObject, "OnMouseExit", null, true);
					hovered = over;
					if (over)
						Send(over.gameObject, "OnMouseEnter", null, true);
				}
			}
			if (click.HasValue && hovered && hovered.HitTest(click.Value))
				Send(hovered.gameObject, "OnMouseDown", null, true);
		}

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)", false, false) { layer = source.layer, active = source.active };
			foreach (Component c in source.components)
			{
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.owner = copy;
				copy.components.Add(n);
			}
			for (int i = 0; i < source.components.Count; i++)
				CopyFields(source, copy, source.components[i], copy.components[i]);
			if (position.HasValue)
				copy.transform.position = position.Value;
			if (rotation.HasValue)
				copy.transform.rotation = rotation.Value;
			AwakeAll(copy.components.OfType<MonoBehaviour>().ToList());
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		private static void CopyFields(GameObject source, GameObject copy, Component from, Component to)
		{
			bool script = from is MonoBehaviour;
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					// Private script fields are never copied, even with SerializeField, which
					// Unity's Instantiate does copy.
					if (f.IsInitOnly || script && !f.IsPublic)
						continue;
					object v = f.GetValue(from);
					if (v is GameObject g && g == source)
						v = copy;
					else if (v is Component c && c.gameObject == source)
						v = copy.components[source.components.IndexOf(c)];
					else if (v is Material m)
						v = CopyMaterial(m);
					else if (v is Material[] ms)
						v = ms.Select(CopyMaterial).ToArray();
					f.SetValue(to, v);
				}
		}

		private static Material CopyMaterial(Material m)
		{
			return new Material { name = m.name, color = m.color, mainTexture = m.mainTexture, mainTextureOffset = m.mainTextureOffset };
		}

		private static void Remove(Object o)
		{
			if (o is GameObject go)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
				objects.Remove(go);
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}
	}
}
