/*
 * Answers the modal dialogs that the code under test opens (detail forms, message boxes) while it
 * waits in ShowDialog: a WinForms timer, ticking inside every message loop, hands each new modal
 * form to the next answer in the queue (run from the form's message queue, so that a dialog the
 * answer opens is answered in turn). A modal form that no answer is left for is closed with
 * Cancel, so a test never hangs; every modal form seen is described in Seen (the message of a
 * message box or of the program's MessageForm, else the caption), and an answer that throws is
 * rethrown by Dispose.
 *
 *   using (ModalDriver dialogs = new ModalDriver(f => Fill(f), ModalDriver.Answer(DialogResult.Yes)))
 *       ModalDriver.Click(form, "addButton");
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace LE.Tests
{
	public sealed class ModalDriver : IDisposable
	{
		private readonly Queue<Action<Form>> answers;
		private readonly HashSet<Form> known = new HashSet<Form>();
		private readonly Timer timer = new Timer { Interval = 20 };
		private Exception failure;

		/// <summary>
		/// What each modal form seen said, in order.
		/// </summary>
		public List<string> Seen { get; } = new List<string>();

		public ModalDriver(params Action<Form>[] answers)
		{
			this.answers = new Queue<Action<Form>>(answers);
			known.UnionWith(Application.OpenForms.Cast<Form>());
			timer.Tick += Tick;
			timer.Start();
		}

		/// <summary>
		/// Closes a message box (or any dialog) with the given result.
		/// </summary>
		public static Action<Form> Answer(DialogResult result)
		{
			return form => form.DialogResult = result;
		}

		/// <summary>
		/// The named control of a form, found as the form's own Controls.Find does.
		/// </summary>
		public static T Find<T>(Control form, string name) where T : Control
		{
			Control[] found = form.Controls.Find(name, true);
			if (found.Length == 0)
				throw new InvalidOperationException(form.GetType().Name + " has no control " + name);
			return (T)found[0];
		}

		/// <summary>
		/// Clicks the named button of a form.
		/// </summary>
		public static void Click(Control form, string name)
		{
			Find<Button>(form, name).PerformClick();
		}

		/// <summary>
		/// Types text into the named box (or the program's box control) as a user does: the text,
		/// then the data bindings of the box and its inner controls take it as on leaving the box.
		/// </summary>
		public static void Type(Control form, string name, string text)
		{
			Control box = Find<Control>(form, name);
			TextBoxBase inner = box as TextBoxBase ?? Inner(box);
			(inner ?? box).Text = text;
			WriteBindings(box);
		}

		private static TextBoxBase Inner(Control control)
		{
			foreach (Control child in control.Controls)
			{
				TextBoxBase box = child as TextBoxBase ?? Inner(child);
				if (box != null)
					return box;
			}
			return null;
		}

		private static void WriteBindings(Control control)
		{
			foreach (Binding binding in control.DataBindings)
				binding.WriteValue();
			foreach (Control child in control.Controls)
				WriteBindings(child);
		}

		/// <summary>
		/// Changes the named control as a user does (ticks a box, sets a number), then lets its data
		/// bindings take the change.
		/// </summary>
		public static void Set<T>(Control form, string name, Action<T> change) where T : Control
		{
			T control = Find<T>(form, name);
			change(control);
			WriteBindings(control);
		}

		/// <summary>
		/// Chooses an entry of the named combo box (or the program's ComboBoxControl) by its text,
		/// as a user does, and lets its data bindings take the choice.
		/// </summary>
		public static void Choose(Control form, string name, string item)
		{
			Control control = Find<Control>(form, name);
			ComboBox box = control is ComboBoxControl ? ((ComboBoxControl)control).Control : (ComboBox)control;
			box.SelectedIndex = box.FindStringExact(item);
			if (box.SelectedIndex == -1)
				throw new InvalidOperationException(name + " has no entry " + item);
			foreach (Binding binding in box.DataBindings)
				binding.WriteValue();
		}

		/// <summary>
		/// Calls a form's own private event handler, for events (such as a combo box's
		/// SelectionChangeCommitted) that only a user can raise.
		/// </summary>
		public static void Invoke(object target, string handler, params object[] arguments)
		{
			target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
		}

		private void Tick(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (!form.Modal || !form.Visible || !known.Add(form))
					continue;
				FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				PropertyInfo text = form.GetType().GetProperty("Message");
				Seen.Add(message != null ? (string)message.GetValue(form) : text != null ? (string)text.GetValue(form) : form.Text);
				// The answer runs from the form's message queue, not inside this tick, so that the
				// timer keeps ticking for a dialog the answer itself opens.
				Action<Form> answer = answers.Count > 0 ? answers.Dequeue() : Answer(DialogResult.Cancel);
				form.BeginInvoke((Action)(() =>
				{
					try
					{
						answer(form);
					}
					catch (Exception ex)
					{
						failure = failure ?? ex;
						if (!form.IsDisposed)
							form.DialogResult = DialogResult.Cancel;
					}
				}));
			}
		}

		public void Dispose()
		{
			timer.Dispose();
			if (failure != null)
				throw new InvalidOperationException("A dialog answer failed: " + failure.Message + " (dialogs seen: " + string.Join(" | ", Seen) + ")", failure);
		}
	}
}
