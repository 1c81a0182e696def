using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>Reaches into the object under test: its private fields and methods, and a dialog once it shows.</summary>
	static class TestForms
	{
		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(target);
		}

		/// <summary>Calls a method by name; what it throws comes out as it is.</summary>
		public static object Call(object target, string name, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException ex) { throw ex.InnerException; }
		}

		/// <summary>Runs act on the first shown form of type T from a timer, so a modal dialog gets closed.</summary>
		public static void WhenShown<T>(Action<T> act) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f is T && f.Visible)
					{
						timer.Stop();
						act((T)f);
						return;
					}
				}
			};
			timer.Start();
		}
	}
}
