/*
 * Answers the modal windows that the code under test opens, as a user would, so that a test can
 * drive a command that shows dialogs (ShowDialog, MessageBox.Show) without blocking.
 *
 * Use:
 *   using (ModalAnswers answers = new ModalAnswers()
 *       .On<ReportExportDetailForm>(form => { ...set its controls...; click OK })
 *       .OnMessage(DialogResult.Yes))
 *   {
 *       ...run the command...
 *   }
 *   Assert.Empty(answers.Unexpected);
 *
 * The answers are given in order, each to the next modal window that shows up while the timer
 * runs (it ticks inside the modal loops). A modal window that no answer expects is closed with
 * Cancel and its text (a message box's message, or a form's title) kept in Unexpected, as is an
 * answer that throws (its window is closed too); the texts of the message boxes answered are kept
 * in Messages.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace LE.Tests
{
	public sealed class ModalAnswers : IDisposable
	{
		private readonly Timer timer = new Timer { Interval = 50 };
		private readonly Queue<KeyValuePair<Type, Action<Form>>> answers = new Queue<KeyValuePair<Type, Action<Form>>>();
		private readonly HashSet<Form> answered = new HashSet<Form>();

		public List<string> Messages { get; private set; }
		public List<string> Unexpected { get; private set; }

		public ModalAnswers()
		{
			Messages = new List<string>();
			Unexpected = new List<string>();
			timer.Tick += Tick;
			timer.Start();
		}

		/// <summary>
		/// Answers the next modal window, which must be a T, with the action.
		/// </summary>
		public ModalAnswers On<T>(Action<T> answer) where T : Form
		{
			answers.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), form => answer((T)form)));
			return this;
		}

		/// <summary>
		/// Answers the next modal window, which must be a message box, with the button of result.
		/// </summary>
		public ModalAnswers OnMessage(DialogResult result)
		{
			answers.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(MessageBox), form =>
			{
				Messages.Add(TextOf(form));
				form.DialogResult = result;
			}));
			return this;
		}

		public int Pending
		{
			get { return answers.Count; }
		}

		private void Tick(object sender, EventArgs e)
		{
			Form modal = null;
			foreach (Form form in Application.OpenForms)
				if (form.Visible && form.Modal && !answered.Contains(form))
					modal = form;
			if (modal == null)
				return;
			answered.Add(modal);

			bool isMessageBox = modal.GetType().DeclaringType == typeof(MessageBox);
			if (answers.Count > 0 && (isMessageBox ? answers.Peek().Key == typeof(MessageBox) : answers.Peek().Key.IsInstanceOfType(modal)))
			{
				// Run from the window's own loop, not inside this tick: the answer may open the
				// next modal window, and a timer does not tick again while its handler runs.
				Action<Form> answer = answers.Dequeue().Value;
				modal.BeginInvoke((Action)delegate
				{
					try
					{
						answer(modal);
					}
					catch (Exception exception)
					{
						Unexpected.Add(exception.ToString());
						if (!modal.IsDisposed)
							modal.DialogResult = DialogResult.Cancel;
					}
				});
				return;
			}
			Unexpected.Add(TextOf(modal));
			modal.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// A message box's message (Mono's message box form keeps it in a field), else the title.
		/// </summary>
		private static string TextOf(Form form)
		{
			FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return text != null ? (string)text.GetValue(form) : form.Text;
		}

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}
	}
}
