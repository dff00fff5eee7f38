/*
 * Drives the program's windows from a test. While a FormDriver lives, events that the code under test
 * posts back to the window thread (a BackgroundWorker's progress and completion) run on the test's
 * thread as they would on the program's, and a timer, which also runs inside the message loop of a
 * modal dialog, answers every modal dialog that opens, from the dialog's own message queue (so that a
 * dialog the answer opens is answered in turn): the test's answer function gets the dialog and gives the
 * DialogResult to close it with (None when it has answered it itself, e.g. with Click; null when the
 * dialog is not ready yet, to be asked again at the next tick). Given actions instead, the driver hands
 * each dialog the next one in turn (Pending counts those left); a dialog with none left fails.
 * Seen lists the dialogs as they open, by their text (a message box's or MessageForm's message, else the
 * caption). An exception thrown while answering is added to Seen and thrown again by Pump or Dispose, and
 * a dialog still open 5 s after its answer, or not ready 5 s after it opened, is cancelled, so that a test
 * fails instead of waiting.
 *
 *   using (FormDriver driver = new FormDriver(dialog => DialogResult.OK))
 *   using (SomeForm form = new SomeForm(...))
 *   {
 *       form.Show();
 *       FormDriver.Click(form, "nextButton");
 *       driver.Pump(() => ...);   // lets the form's events run until the condition holds
 *   }
 *   using (new FormDriver(f => Fill(f), FormDriver.Answer(DialogResult.Yes)))
 *       FormDriver.Click(form, "addButton");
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
		private readonly Dictionary<Form, DateTime> answered = new Dictionary<Form, DateTime>();
		private readonly Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
		private readonly HashSet<Form> answering = new HashSet<Form>();
		private Func<Form, DialogResult?> answer;
		private Exception failure;

		public List<string> Seen { get; } = new List<string>();

		public int Pending { get; private set; }

		public FormDriver(Func<Form, DialogResult?> answer)
		{
			this.answer = answer;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			timer.Tick += (sender, e) =>
			{
				foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answering.Contains(f)).ToList())
				{
					if (!opened.ContainsKey(dialog))
					{
						opened.Add(dialog, DateTime.Now);
						Seen.Add(TextOf(dialog));
					}
					else if (answered.ContainsKey(dialog) && DateTime.Now < answered[dialog].AddSeconds(5))
						continue;
					// The timer does not tick while its handler runs, so the answer runs after it.
					answering.Add(dialog);
					dialog.BeginInvoke((Action)(() => Answer(dialog)));
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Answers the dialogs in the order they open, each with the next action.
		/// </summary>
		public FormDriver(params Action<Form>[] answers) : this(dialog => null)
		{
			Pending = answers.Length;
			answer = dialog =>
			{
				if (Pending == 0)
					throw new InvalidOperationException("No answer is left for the dialog \"" + TextOf(dialog) + "\".");
				answers[answers.Length - Pending--](dialog);
				return DialogResult.None;
			};
		}

		private void Answer(Form dialog)
		{
			try
			{
				if (answered.ContainsKey(dialog))
					throw new TimeoutException("The dialog \"" + TextOf(dialog) + "\" stayed open after its answer.");
				DialogResult? result = answer(dialog);
				if (result == null && DateTime.Now > opened[dialog].AddSeconds(5))
					throw new TimeoutException("The dialog \"" + TextOf(dialog) + "\" was not ready for its answer.");
				if (result != null)
					answered.Add(dialog, DateTime.Now);
				if (result != null && result != DialogResult.None)
					dialog.DialogResult = result.Value;
			}
			catch (Exception exception)
			{
				Fail(dialog, exception);
			}
			answering.Remove(dialog);
		}

		private void Fail(Form dialog, Exception exception)
		{
			answered[dialog] = DateTime.Now;
			failure = failure ?? exception;
			Seen.Add(exception.ToString());
			if (!dialog.IsDisposed)
				dialog.DialogResult = DialogResult.Cancel;
		}

		private void ThrowFailure()
		{
			Exception thrown = failure;
			failure = null;
			if (thrown != null)
				throw new InvalidOperationException("Answering a dialog failed; dialogs seen: " + string.Join(" | ", Seen), thrown);
		}

		/// <summary>
		/// Lets the window events run until the condition holds; a TimeoutException after the seconds given.
		/// </summary>
		public void Pump(Func<bool> condition, int seconds = 15)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!condition())
			{
				ThrowFailure();
				if (DateTime.Now > end)
					throw new TimeoutException("The condition did not hold within " + seconds + " s; dialogs seen: " + string.Join(" | ", Seen));
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Closes a dialog with the given result, as its button would.
		/// </summary>
		public static Action<Form> Answer(DialogResult result)
		{
			return form => form.DialogResult = result;
		}

		/// <summary>
		/// A message box's message or the program's MessageForm's, else the form's caption.
		/// </summary>
		public static string TextOf(Form form)
		{
			FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			if (message != null)
				return (string)message.GetValue(form);
			return form is MessageForm ? ((MessageForm)form).Message : form.Text;
		}

		/// <summary>
		/// Writes the values of a control and its inner controls to the data they are bound to, as leaving them does.
		/// </summary>
		public static void Write(Control control)
		{
			foreach (Binding binding in control.DataBindings)
				binding.WriteValue();
			foreach (Control child in control.Controls)
				Write(child);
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
		/// The control of this name on the form (at any depth).
		/// </summary>
		public static T Find<T>(Control form, string name) where T : Control
		{
			Control[] found = form.Controls.Find(name, true);
			if (found.Length == 0)
				throw new InvalidOperationException(form.GetType().Name + " has no control " + name);
			return (T)found[0];
		}

		/// <summary>
		/// The controls of the form at every depth.
		/// </summary>
		public static IEnumerable<Control> AllControls(Control form)
		{
			foreach (Control control in form.Controls)
			{
				yield return control;
				foreach (Control child in AllControls(control))
					yield return child;
			}
		}

		/// <summary>
		/// Clicks the button of this name on the form (at any depth), which takes the focus as a mouse click
		/// does (so that the control left hands its value on).
		/// </summary>
		public static void Click(Control form, string name)
		{
			Button button = Find<Button>(form, name);
			button.Focus();
			button.PerformClick();
		}

		/// <summary>
		/// Types text into the named box (or the program's box control) as a user does, and writes it to the data it is bound to.
		/// </summary>
		public static void Type(Control form, string name, string text)
		{
			Control box = Find<Control>(form, name);
			(box as TextBoxBase ?? AllControls(box).OfType<TextBoxBase>().FirstOrDefault() ?? box).Text = text;
			Write(box);
		}

		/// <summary>
		/// Changes the named control as a user does (ticks a box, sets a number) and writes the change to its data.
		/// </summary>
		public static void Set<T>(Control form, string name, Action<T> change) where T : Control
		{
			T control = Find<T>(form, name);
			change(control);
			Write(control);
		}

		/// <summary>
		/// Chooses an entry of the named combo box (or the program's ComboBoxControl) by its text, as a user does.
		/// </summary>
		public static void Choose(Control form, string name, string item)
		{
			Control control = Find<Control>(form, name);
			ComboBox box = control is ComboBoxControl ? ((ComboBoxControl)control).Control : (ComboBox)control;
			box.SelectedIndex = box.FindStringExact(item);
			if (box.SelectedIndex == -1)
				throw new InvalidOperationException(name + " has no entry " + item);
			Write(box);
		}

		/// <summary>
		/// Runs a private event handler of the program's object, for events (a double-click, a combo box's
		/// SelectionChangeCommitted) that only a user raises.
		/// </summary>
		public static void Invoke(object target, string handler, params object[] arguments)
		{
			target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
		}

		public void Dispose()
		{
			timer.Dispose();
			SynchronizationContext.SetSynchronizationContext(previousContext);
			ThrowFailure();
		}
	}
}
