using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Demo;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Demo.Tests
{
	/// <summary>
	/// Starts fmMain as the program does, with the card stand-in's environment set, and drives it
	/// as a user does: clicks on its buttons, answers to its dialogs, and what the card was sent.
	/// </summary>
	public class MainWindow : IDisposable
	{
		public readonly fmMain Main;
		private readonly StringWriter sent = new StringWriter();
		private readonly TextWriter console = Console.Out;

		public MainWindow(string slot = null, string limitX = null, string limitY = null)
		{
			Environment.SetEnvironmentVariable("I8091_SLOT", slot);
			Environment.SetEnvironmentVariable("I8091_LIMIT_X", limitX);
			Environment.SetEnvironmentVariable("I8091_LIMIT_Y", limitY);
			// A new process starts with fmMain's statics at their initial values.
			typeof(fmMain).TypeInitializer.Invoke(null, null);
			Console.SetOut(sent);
			Main = new fmMain();
			Main.Show();
		}

		/// <summary>The lines the card was sent since the last call.</summary>
		public string[] Sent()
		{
			string[] lines = sent.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			sent.GetStringBuilder().Clear();
			return lines;
		}

		public static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public T Get<T>(string name)
		{
			return Get<T>(Main, name);
		}

		/// <summary>
		/// Clicks a button of the main window; the modal window it opens is handed to answer,
		/// which sets its controls and closes it.
		/// </summary>
		public void Click(string button, Action<Form> answer = null)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form != Main && form.Visible)
					{
						timer.Stop();
						answer(form);
						return;
					}
				}
			};
			if (answer != null)
				timer.Start();
			Get<Button>(button).PerformClick();
			timer.Dispose();
		}

		/// <summary>Sets a dialog's controls, then clicks its OK or Cancel button.</summary>
		public void Click(string button, Action<Form> settings, string dialogButton)
		{
			Click(button, dialog =>
			{
				settings(dialog);
				Get<Button>(dialog, dialogButton).PerformClick();
			});
		}

		public void Dispose()
		{
			Console.SetOut(console);
			Main.Dispose();
		}
	}
}
