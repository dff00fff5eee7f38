/*
 * Drives the program's windows from a test. While a FormDriver lives, events that the code under test
 * posts back to the window thread (a BackgroundWorker's progress and completion) run on the test's
 * thread as they would on the program's, and a timer, which also runs inside the message loop of a
 * modal dialog, answers every modal dialog that opens: the test's answer function gets the dialog and
 * gives the DialogResult to close it with (None when it has answered it itself, e.g. with Click).
 * Seen lists the dialogs answered, by their text (a message box's message, else the caption); an exception
 * thrown while answering is added to Seen and thrown again by Pump.
 *
 *   using (FormDriver driver = new FormDriver(dialog => DialogResult.OK))
 *   using (SomeForm form = new SomeForm(...))
 *   {
 *       form.Show();
 *       FormDriver.Click(form, "nextButton");
 *       driver.Pump(() => ...);   // lets the form's events run until the condition holds
 *   }
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace LE.Tests
{
	public sealed class FormDriver : IDisposable
	{
		private readonly SynchronizationContext previousContext = SynchronizationContext.Current;
		private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
		private readonly HashSet<Form> answered = new HashSet<Form>();
		private readonly Func<Form, DialogResult> answer;
		private Exception failure;

		public List<string> Seen { get; } = new List<string>();

		public FormDriver(Func<Form, DialogResult> answer)
		{
			this.answer = answer;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			timer.Tick += (sender, e) =>
			{
				foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
				{
					answered.Add(dialog);
					Seen.Add(TextOf(dialog));
					try
					{
						DialogResult result = this.answer(dialog);
						if (result != DialogResult.None)
							dialog.DialogResult = result;
					}
					catch (Exception exception)
					{
						failure = exception;
						Seen.Add(exception.ToString());
						dialog.DialogResult = DialogResult.Cancel;
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Lets the window events run until the condition holds; a TimeoutException after the seconds given.
		/// </summary>
		public void Pump(Func<bool> condition, int seconds = 15)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				if (failure != null)
					throw new InvalidOperationException("Answering a dialog failed", failure);
				if (DateTime.Now > end)
					throw new TimeoutException("The condition did not hold within " + seconds + " s; dialogs seen: " + string.Join(" | ", Seen));
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// A message box's message, else the form's caption.
		/// </summary>
		public static string TextOf(Form form)
		{
			FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return message != null ? (string)message.GetValue(form) : form.Text;
		}

		/// <summary>
		/// A private field of the program's object, such as a control of a form.
		/// </summary>
		public static T Get<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>
		/// Clicks the button of this name on the form (at any depth).
		/// </summary>
		public static void Click(Control form, string name)
		{
			((Button)form.Controls.Find(name, true).Single()).PerformClick();
		}

		/// <summary>
		/// Runs a private event handler of the form, such as a grid's double-click, where no control raises it.
		/// </summary>
		public static void Raise(Form form, string handler)
		{
			form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
		}

		public void Dispose()
		{
			timer.Dispose();
			SynchronizationContext.SetSynchronizationContext(previousContext);
		}
	}
}
