// Stand-in for the Unity engine's player loop (UnityEngine is not served by any registry): it calls
// the scripts by name as the engine does, delivers their messages, runs their coroutines and steps
// the plain physics in Physics.cs. The host drives it with Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator body;

			public double wakeAt;
		}

		public static readonly List<GameObject> objects = new List<GameObject>();

		internal static readonly List<Routine> routines = new List<Routine>();

		static readonly HashSet<Component> started = new HashSet<Component>();

		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>Drops every object, coroutine and queued input; saved PlayerPrefs stay, as between two starts of the game.</summary>
		public static void Clear()
		{
			objects.Clear();
			routines.Clear();
			started.Clear();
			Input.queuedTouches.Clear();
			Input.queuedFire1 = 0;
			Input.acceleration = Vector3.zero;
			Input.NextFrame();
			Application.quitting = false;
			Time.time = 0;
		}

		/// <summary>One frame: Start where due, FixedUpdate, physics, Update, coroutines, LateUpdate.</summary>
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Input.NextFrame();
			foreach (Component c in ActiveComponents())
			{
				if (started.Add(c))
				{
					Call(c, "Start");
				}
			}
			Call("FixedUpdate");
			foreach (Rigidbody body in ActiveComponents().OfType<Rigidbody>())
			{
				body.Simulate(deltaTime);
			}
			Call("Update");
			foreach (Routine r in routines.ToList())
			{
				if (routines.Contains(r) && Time.time + 1e-6 >= r.wakeAt)
				{
					routines.Remove(r);
					Advance(r);
				}
			}
			Call("LateUpdate");
		}

		internal static List<Component> ActiveComponents() => objects.Where(o => o.activeSelf).SelectMany(o => o.components).ToList();

		static void Call(string methodName)
		{
			foreach (Component c in ActiveComponents())
			{
				if (c.gameObject.activeSelf)
				{
					Call(c, methodName);
				}
			}
		}

		static void Call(Component c, string methodName)
		{
			MethodInfo m = c.GetType().GetMethod(methodName, Any, null, Type.EmptyTypes, null);
			m?.Invoke(c, null);
		}

		/// <summary>A message: the named method on each component of the object, with the argument where it takes one.</summary>
		public static void Send(GameObject target, string methodName, params object[] args)
		{
			foreach (Component c in target.components.ToList())
			{
				Invoke(c, methodName, args);
			}
		}

		/// <summary>Calls the named method, whatever its access, converting a text argument to its parameter's type; a
		/// method that returns IEnumerator runs as a coroutine. False when the target has no such method.</summary>
		public static bool Invoke(object target, string methodName, object[] args)
		{
			MethodInfo[] found = target.GetType().GetMethods(Any).Where(m => m.Name == methodName).ToArray();
			MethodInfo method = found.FirstOrDefault(m => m.GetParameters().Length == args.Length)
				?? found.FirstOrDefault(m => m.GetParameters().Length == 0);
			if (method == null)
			{
				return false;
			}
			ParameterInfo[] ps = method.GetParameters();
			object[] values = ps.Select((p, i) => args[i] is string s && p.ParameterType != typeof(string)
				? Convert.ChangeType(s, p.ParameterType, CultureInfo.InvariantCulture) : args[i]).ToArray();
			object result = method.Invoke(target, values);
			if (result is IEnumerator routine && target is MonoBehaviour owner)
			{
				owner.StartCoroutine(routine);
			}
			return true;
		}

		/// <summary>Runs the coroutine to its next yield and schedules its wake-up; it ends with its object's activity.</summary>
		internal static void Advance(Routine r)
		{
			if (!r.owner.gameObject.activeSelf || !r.body.MoveNext() || !r.owner.gameObject.activeSelf)
			{
				return;
			}
			r.wakeAt = Time.time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 1e-5);
			routines.Add(r);
		}
	}
}
