// Stand-in for Unity's UI and events (UnityEngine.UI, UnityEngine.Events): the members the
// scripts call, and persistent listeners that the host wires as a scene would.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public abstract class UnityEventBase
	{
		class Call
		{
			public Object target;
			public string method;
			public object[] args;
		}

		List<Call> calls = new List<Call>();
		List<UnityAction> listeners = new List<UnityAction>();

		/// <summary>A listener saved with the scene: the method by name on target, with its arguments.</summary>
		public void AddPersistentListener(Object target, string method, params object[] args)
		{
			calls.Add(new Call { target = target, method = method, args = args });
		}

		public void AddListener(UnityAction call) { listeners.Add(call); }

		public void Invoke()
		{
			foreach (Call c in calls.ToArray())
				if (c.target != null)
				{
					System.Reflection.MethodInfo m = Engine.Method(c.target.GetType(), c.method, c.args.Length);
					try
					{
						m.Invoke(c.target, c.args);
					}
					catch (System.Reflection.TargetInvocationException e)
					{
						Debug.LogException(e.InnerException);
					}
				}
			foreach (UnityAction a in listeners.ToArray())
				a();
		}

		internal UnityEventBase CopyWith(Func<Object, Object> remap)
		{
			UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType());
			copy.calls = calls.Select(c => new Call { target = remap(c.target), method = c.method, args = c.args }).ToList();
			return copy;
		}
	}

	public class UnityEvent : UnityEventBase { }
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class InputField : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public class ButtonClickedEvent : Events.UnityEvent { }

		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();
	}
}
