/*
 * Answers the modal dialogs that the code under test opens (detail forms, message boxes) while it
 * waits in ShowDialog: a WinForms timer, ticking inside every message loop, hands each new modal
 * form to the next answer in the queue. A modal form that no answer is left for is closed with
 * Cancel, so a test never hangs; every modal form seen is described in Seen (the message of a
 * message box, else the caption), and an answer that throws is rethrown by Dispose.
 *
 *   using (ModalDriver dialogs = new ModalDriver(f => Fill(f), ModalDriver.Answer(DialogResult.Yes)))
 *       Button(form, "addButton").PerformClick();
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
		/// Types text into the named box as a user does: the text, then its data bindings take it
		/// as they do when the box loses focus.
		/// </summary>
		public static void Type(Control form, string name, string text)
		{
			Control box = Find<Control>(form, name);
			box.Text = text;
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
				Seen.Add(message != null ? (string)message.GetValue(form) : form.Text);
				try
				{
					if (answers.Count > 0)
						answers.Dequeue()(form);
					else
						form.DialogResult = DialogResult.Cancel;
				}
				catch (Exception ex)
				{
					failure = failure ?? ex;
					if (!form.IsDisposed)
						form.DialogResult = DialogResult.Cancel;
				}
			}
		}

		public void Dispose()
		{
			timer.Dispose();
			if (failure != null)
				throw new InvalidOperationException("A dialog answer failed: " + failure.Message, failure);
		}
	}
}
