// Stand-in for NGUI's EventDelegate: a call to a method of a behaviour (by name, found by reflection) or to a callback, kept in the lists of NGUI's On Click / On Value Change events.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	[SerializeField] MonoBehaviour mTarget;
	[SerializeField] string mMethodName;

	// A callback whose target is not a behaviour (a closure, a static method) is kept as it is.
	Callback mCallback;

	public bool oneShot = false;

	public EventDelegate() { }

	public EventDelegate(Callback call) { Set(call); }

	// Also how the scene data builds its { "target", "method" } delegates.
	public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

	// A call to a behaviour is kept as target and method name, so that a copied object calls its copy.
	public void Set(Callback call)
	{
		mTarget = null;
		mMethodName = null;
		mCallback = null;
		if (call == null) return;
		MonoBehaviour mb = call.Target as MonoBehaviour;
		if (mb != null)
		{
			mTarget = mb;
			mMethodName = call.Method.Name;
		}
		else mCallback = call;
	}

	public void Set(MonoBehaviour target, string methodName)
	{
		mCallback = null;
		mTarget = target;
		mMethodName = methodName;
	}

	// Calls the method; parameters of a named method get their default values. False when there is nothing to call.
	public bool Execute()
	{
		if (mCallback != null)
		{
			mCallback();
			return true;
		}
		if (mTarget == null || string.IsNullOrEmpty(mMethodName)) return false;

		MethodInfo method = FindMethod(mTarget.GetType(), mMethodName);
		if (method == null)
		{
			Debug.LogError("Could not find method '" + mMethodName + "' on " + mTarget.GetType());
			return false;
		}
		ParameterInfo[] pars = method.GetParameters();
		object[] args = new object[pars.Length];
		for (int i = 0; i < pars.Length; ++i)
		{
			Type t = pars[i].ParameterType;
			if (pars[i].HasDefaultValue) args[i] = pars[i].DefaultValue;
			else args[i] = t.IsValueType ? Activator.CreateInstance(t) : null;
		}
		try
		{
			method.Invoke(method.IsStatic ? null : mTarget, args);
		}
		catch (TargetInvocationException e)
		{
			System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
		}
		return true;
	}

	// The method of that name with the fewest parameters, public or not, declared on the type or a base type.
	static MethodInfo FindMethod(Type type, string name)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public |
			BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type t = type; t != null; t = t.BaseType)
		{
			MethodInfo best = null;
			foreach (MethodInfo m in t.GetMethods(flags))
			{
				if (m.Name != name || m.IsGenericMethodDefinition) continue;
				if (best == null || m.GetParameters().Length < best.GetParameters().Length) best = m;
			}
			if (best != null) return best;
		}
		return null;
	}

	public override string ToString()
	{
		if (mCallback != null) return mCallback.Method.Name;
		if ((object)mTarget != null) return mTarget.GetType() + "/" + mMethodName;
		return null;
	}

	// Runs every delegate of the list; one-shot delegates are removed once run.
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		for (int i = 0; i < list.Count; )
		{
			EventDelegate del = list[i];
			if (del != null)
			{
				del.Execute();
				if (i >= list.Count) break;
				if (list[i] != del) continue;
				if (del.oneShot)
				{
					list.RemoveAt(i);
					continue;
				}
			}
			++i;
		}
	}

	public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
	{
		if (list == null || ev == null) return;
		for (int i = 0; i < list.Count; ++i)
		{
			EventDelegate d = list[i];
			if (d != null && d.Same(ev)) return;
		}
		EventDelegate copy = new EventDelegate();
		copy.mTarget = ev.mTarget;
		copy.mMethodName = ev.mMethodName;
		copy.mCallback = ev.mCallback;
		copy.oneShot = oneShot;
		list.Add(copy);
	}

	bool Same(EventDelegate other)
	{
		if (mCallback != null || other.mCallback != null) return mCallback == other.mCallback;
		return ReferenceEquals(mTarget, other.mTarget) && mMethodName == other.mMethodName;
	}
}
