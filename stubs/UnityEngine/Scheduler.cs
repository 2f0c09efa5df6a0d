// Stand-in for the Unity engine: Scheduler, running coroutines and Invoke calls (internal).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Coroutines in start order and pending Invokes. A coroutine resumes after what it yielded:
	/// null (or any other value) the next frame, WaitForSeconds once Time.time reaches its end,
	/// WaitForFixedUpdate after the next physics step, a Coroutine or IEnumerator (run as a nested
	/// coroutine) or an AsyncOperation once done.
	/// </summary>
	internal static class Scheduler
	{
		private sealed class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double time;
		}

		private static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
		private static readonly List<Invocation> s_invokes = new List<Invocation>();

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
			{
				Debug.LogError("StartCoroutine: routine is null");
				return null;
			}
			if (owner.go != null && (owner.go.isAsset || !owner.go.activeInHierarchy))
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(owner, routine);
			s_coroutines.Add(c);
			Step(c);
			return c;
		}

		/// <summary>Runs the routine to its next yield.</summary>
		private static void Step(Coroutine c)
		{
			object current;
			try
			{
				if (!c.routine.MoveNext())
				{
					Finish(c);
					return;
				}
				current = c.routine.Current;
			}
			catch (System.Exception e)
			{
				Messages.Report(e);
				c.done = true;
				return;
			}
			if (current is IEnumerator nested)
			{
				current = Start(c.owner, nested);
			}
			c.wait = current;
			c.waitFrame = Time.frameCount;
			if (current is WaitForSeconds w)
			{
				c.resumeAt = Time.timeExact + w.seconds;
			}
		}

		/// <summary>Ends a coroutine; one waiting for it goes on at once, as in Unity.</summary>
		private static void Finish(Coroutine c)
		{
			c.done = true;
			foreach (Coroutine waiter in s_coroutines.ToArray())
			{
				if (waiter.wait == c && Live(waiter))
				{
					Step(waiter);
				}
			}
		}

		private static bool Ready(Coroutine c)
		{
			switch (c.wait)
			{
				case WaitForFixedUpdate _:
					return false;
				case WaitForSeconds _:
					return Time.timeExact >= c.resumeAt - 1e-6 && Time.frameCount > c.waitFrame;
				case Coroutine other:
					return other.done;
				case AsyncOperation op:
					return op.isDone;
				default:
					return Time.frameCount > c.waitFrame;
			}
		}

		private static bool Live(Coroutine c) { return !c.done && !c.owner.destroyed; }

		/// <summary>The frame's turn: resumes ready coroutines, then calls due Invokes.</summary>
		internal static void RunFrame()
		{
			foreach (Coroutine c in s_coroutines.ToArray())
			{
				if (Live(c) && Ready(c))
				{
					Step(c);
				}
			}
			s_coroutines.RemoveAll(c => !Live(c));
			foreach (Invocation i in s_invokes.ToArray())
			{
				if (i.owner.destroyed || !s_invokes.Contains(i) || Time.timeExact < i.time - 1e-6)
				{
					continue;
				}
				s_invokes.Remove(i);
				if (!Messages.Call(i.owner, i.method))
				{
					Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
				}
			}
			s_invokes.RemoveAll(i => i.owner.destroyed);
		}

		/// <summary>After a physics step: resumes coroutines waiting on WaitForFixedUpdate.</summary>
		internal static void RunFixed()
		{
			foreach (Coroutine c in s_coroutines.ToArray())
			{
				if (Live(c) && c.wait is WaitForFixedUpdate)
				{
					Step(c);
				}
			}
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine c in s_coroutines)
			{
				if (ReferenceEquals(c.owner, owner))
				{
					c.done = true;
				}
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time)
		{
			s_invokes.Add(new Invocation { owner = owner, method = method, time = Time.timeExact + time });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			s_invokes.RemoveAll(i => ReferenceEquals(i.owner, owner) && (method == null || i.method == method));
		}

		internal static void Clear()
		{
			s_coroutines.Clear();
			s_invokes.Clear();
		}
	}
}
