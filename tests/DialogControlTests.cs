using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLib;
using DialogControl;
using Xunit;

namespace Tests
{
	public class DialogControlTests
	{
		static void WriteProject(string user)
		{
			TestProject.Create(
				"AI,TI-100,Temperature,21.5,0,0,SP-100\n" +
				"AO,SP-100,Setpoint,20\n" +
				"AI,PI-200,Pressure,3.2,2,2,\n" +
				"AI,LI-300,Level,1,0,1,NOSP\n" +
				"ST,BATCH,Batch name,B-7\n", user);
			TagLib.Load();
			SharedData.userInfo.Load();
		}

		/// <summary>
		/// Runs go with a form as owner; every window it opens is recorded as "Type|Caption" and
		/// handed to act, which must close it.
		/// </summary>
		internal static List<string> Run(Action<Form> go, Action<Form> act)
		{
			List<string> seen = new List<string>();
			bool pending = false;
			using (Form owner = new Form())
			{
				owner.Show();
				Timer timer = new Timer();
				timer.Interval = 100;
				timer.Tick += delegate
				{
					Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != owner && f.Visible);
					if (open == null || pending)
						return;
					pending = true;
					seen.Add(open.GetType().Name + "|" + open.Text);
					// Acted on outside the tick, so a message box it opens gets ticks too.
					owner.BeginInvoke(new MethodInvoker(delegate { pending = false; act(open); }));
				};
				timer.Start();
				go(owner);
				timer.Stop();
			}
			return seen;
		}

		static string Value(string tag)
		{
			return TagLib.arrayTag.Cast<TagClass>().First(t => t.tag == tag).value;
		}

		static void Close(Form form)
		{
			form.Close();
		}

		[Fact]
		public void GatekeepersRefuseProtectedTagsTagsWithoutRightAndUnknownSetpoints()
		{
			WriteProject("op,PI-200,LI-300\n");
			// Protected: refused even though the user holds the right.
			List<string> seen = Run(o => new ControlBoxAnalogInputGo().Go(o, "PI-200"), Close);
			Assert.Equal(1, seen.Count);
			Assert.EndsWith("|PI-200", seen[0]);
			Assert.DoesNotContain("ControlBoxAnalogInput", seen[0]);

			seen = Run(o => new ControlBoxAnalogInputGo().Go(o, "TI-100"), Close);
			Assert.Equal(new[] { "|Access denied" }, seen.Select(s => s.Substring(s.IndexOf('|'))).ToArray());

			seen = Run(o => new ControlBoxStringTagGo().Go(o, "BATCH"), Close);
			Assert.Equal(1, seen.Count);
			Assert.EndsWith("|Access denied", seen[0]);

			// Link type 1 whose setpoint tag does not exist.
			seen = Run(o => new ControlBoxAnalogInputGo().Go(o, "LI-300"), Close);
			Assert.Equal(1, seen.Count);
			Assert.DoesNotContain("ControlBoxAnalogInput", seen[0]);
			Assert.Equal("1", Value("LI-300"));
		}

		static void Enter(Form form, string text)
		{
			form.Controls["textBoxNewValue"].Text = text;
			((Button)form.Controls["buttonOK"]).PerformClick();
		}

		[Fact]
		public void PermittedTagsTakeTheEnteredValue()
		{
			WriteProject("op,*\n");
			// A non-numeric entry is refused with a message; the number then lands in the
			// setpoint tag of the link-type-0 AI.
			string[] inputs = { "abc", null, "42.5" };
			int step = 0;
			List<string> seen = Run(o => new ControlBoxAnalogInputGo().Go(o, "TI-100"), f =>
			{
				string input = inputs[step++];
				if (input == null)
					f.Close();
				else
					Enter(f, input);
			});
			Assert.Equal(3, seen.Count);
			Assert.Equal("ControlBoxAnalogInput|TI-100", seen[0]);
			Assert.DoesNotContain("ControlBoxAnalogInput", seen[1]);
			Assert.Equal("42.5", Value("SP-100"));
			Assert.Equal("21.5", Value("TI-100"));

			seen = Run(o => new ControlBoxStringTagGo().Go(o, "BATCH"), f => Enter(f, "B-8"));
			Assert.Equal(new[] { "ControlBoxStringTag|BATCH" }, seen);
			Assert.Equal("B-8", Value("BATCH"));
		}
	}
}
